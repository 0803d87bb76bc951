/*
 * Reports a household head's purchases made before that head's latest repayment. Each change to
 * the name box looks the head up by exact name and stores the head's id and latest Encash time in
 * two fields. button1_Click reads those fields to query purchase lines dated before that time,
 * together with patients, diagnoses and the Encash rows at that time, into a DataSet1. It then
 * binds that set to a report loaded from a .rpt file. Until the name box changes, the id is 0 and
 * the time is DateTime.MinValue, so the purchase query returns no rows.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using CrystalDecisions.CrystalReports.Engine;
using Clinic.BaseClass;

namespace Clinic
{
    public class Select_fare_by_housemaster_old_particular : Form
    {
        private IContainer components;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem 退出ToolStripMenuItem;
        private Button button2;
        private Button button1;
        private Label label2;
        private TextBox textBox_select_fare_housemaster_name;
        private Label label1;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        private CrystalReport_particular CrystalReport_particular1;
        private CrystalReport_old_particular CrystalReport_old_particular1;

        /// <summary>
        /// The head that the typed name matches, or 0 when it matches none; button1_Click reports on
        /// it.
        /// </summary>
        int housemaster_id;

        /// <summary>
        /// The head's latest Encash time; DateTime.MinValue when there is no head or no Encash row,
        /// so that no purchase comes before it.
        /// </summary>
        DateTime last_encash_time;

        public Select_fare_by_housemaster_old_particular()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AcceptButton is button1, so pressing Enter in the name box submits the report.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Select_fare_by_housemaster_old_particular));
            this.menuStrip1 = new MenuStrip();
            this.退出ToolStripMenuItem = new ToolStripMenuItem();
            this.button2 = new Button();
            this.button1 = new Button();
            this.label2 = new Label();
            this.textBox_select_fare_housemaster_name = new TextBox();
            this.label1 = new Label();
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.CrystalReport_old_particular1 = new CrystalReport_old_particular();
            this.CrystalReport_particular1 = new CrystalReport_particular();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.退出ToolStripMenuItem});
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(839, 25);
            this.menuStrip1.TabIndex = 27;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Size = new Size(44, 21);
            this.退出ToolStripMenuItem.Text = "退出";
            this.退出ToolStripMenuItem.Click += new EventHandler(this.退出ToolStripMenuItem_Click);
            // 
            // button2
            // 
            this.button2.Location = new Point(461, 34);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 2;
            this.button2.Text = "重新填写";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new Point(361, 33);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "确定提交";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.Red;
            this.label2.Location = new Point(200, 37);
            this.label2.Name = "label2";
            this.label2.Size = new Size(125, 12);
            this.label2.TabIndex = 23;
            this.label2.Text = "请填入正确的户主姓名";
            // 
            // textBox_select_fare_housemaster_name
            // 
            this.textBox_select_fare_housemaster_name.Location = new Point(83, 34);
            this.textBox_select_fare_housemaster_name.Name = "textBox_select_fare_housemaster_name";
            this.textBox_select_fare_housemaster_name.Size = new Size(100, 21);
            this.textBox_select_fare_housemaster_name.TabIndex = 0;
            this.textBox_select_fare_housemaster_name.TextChanged += new EventHandler(this.textBox_select_fare_housemaster_name_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(11, 37);
            this.label1.Name = "label1";
            this.label1.Size = new Size(53, 12);
            this.label1.TabIndex = 21;
            this.label1.Text = "户主姓名";
            // 
            // crystalReportViewer1
            // 
            this.crystalReportViewer1.ActiveViewIndex = 0;
            this.crystalReportViewer1.BorderStyle = BorderStyle.FixedSingle;
            this.crystalReportViewer1.DisplayGroupTree = false;
            this.crystalReportViewer1.Location = new Point(0, 63);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.ReportSource = this.CrystalReport_old_particular1;
            this.crystalReportViewer1.Size = new Size(839, 740);
            this.crystalReportViewer1.TabIndex = 26;
            // 
            // Select_fare_by_housemaster_old_particular
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(839, 750);
            this.Controls.Add(this.crystalReportViewer1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox_select_fare_housemaster_name);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "Select_fare_by_housemaster_old_particular";
            this.Text = "按照户主陈账查询界面";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Runs on every keystroke, opening a connection and issuing up to four queries each time,
        /// so the fields always follow the current text.
        /// </summary>
        private void textBox_select_fare_housemaster_name_TextChanged(object sender, EventArgs e)
        {
            OleDbConnection conn = ConnClass.DataConn();
            conn.Open();

            string thissql1 = "select count(*) from housemaster where name=?";
            OleDbCommand thiscmd1 = new OleDbCommand(thissql1, conn);
            thiscmd1.Parameters.AddWithValue("@name", textBox_select_fare_housemaster_name.Text);

            int a = Convert.ToInt32(thiscmd1.ExecuteScalar());

            if (a > 0)
            {    //识别户主

                label2.Text = "这个户主存在！";

                string thissql2 = "select id from housemaster where name=?";
                OleDbDataAdapter adp = new OleDbDataAdapter(thissql2, conn);
                adp.SelectCommand.Parameters.AddWithValue("@name", textBox_select_fare_housemaster_name.Text);
                DataSet ds1 = new DataSet();
                adp.Fill(ds1);

                // When several heads share the name, the id from the first returned row is used.
                housemaster_id = Convert.ToInt32(ds1.Tables[0].Rows[0][0].ToString());

                string thissql3 = "select count(*) from Encash where housemaster_id=" + housemaster_id;
                OleDbCommand thiscmd2 = new OleDbCommand(thissql3, conn);
                int c = Convert.ToInt32(thiscmd2.ExecuteScalar());
                if (c > 0)
                {    //识别encash表

                    // Sorted by time descending, so Rows[0] is the latest repayment.
                    string thissql4 = "select time from Encash where housemaster_id=" + housemaster_id + " order by time desc,id desc";
                    OleDbDataAdapter adp2 = new OleDbDataAdapter(thissql4, conn);
                    DataSet ds2 = new DataSet();
                    adp2.Fill(ds2);

                    last_encash_time = Convert.ToDateTime(ds2.Tables[0].Rows[0][0].ToString());
                }
                else
                {
                    // new DateTime() equals DateTime.MinValue, so the time<? test in button1_Click
                    // matches no purchases.
                    last_encash_time = new DateTime();
                    // Shown each time the text changes to the name of such a head.
                    MessageBox.Show("这个户主还没有还过钱！");
                }

            }
            else
            {
                label2.Text = "请填入正确的户主姓名!";
                housemaster_id = 0;
                last_encash_time = new DateTime();
            }

            conn.Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            OleDbConnection conn = ConnClass.DataConn();
            conn.Open();

            // time<? keeps purchases strictly before the latest repayment, and medicine_price is
            // aliased to price for the report.
            string thissql1 = "select id,suffer_id,medicine_unit,medicine_name,amount,medicine_price as price,time,balance_id from balance_particular where housemaster_id="
+ housemaster_id + " and time<?";

            // Not filtered by head: every patient joined to its head's name is loaded, and the
            // report matches them to purchase lines through suffer_id.
            string thissql2 = "select suffer.id,suffer.name,housemaster.name as housemaster_name"
                + " from suffer inner join housemaster on suffer.housemaster_id=housemaster.id ";

            string thissql3 = "select id,diognose from balance";

            // Equality with the latest time returns every Encash row stamped at that exact moment,
            // not just one.
            string thissql4 = "select paid,owe from Encash where time=?";

            DataSet1 ds1 = new DataSet1();
            OleDbDataAdapter adp2 = new OleDbDataAdapter(thissql1, conn);
            // A typed Date parameter passes the DateTime value to the provider as a date rather
            // than as text.
            adp2.SelectCommand.Parameters.Add("@time", OleDbType.Date).Value = last_encash_time;
            adp2.Fill(ds1, "balance");

            adp2 = new OleDbDataAdapter(thissql2, conn);
            adp2.Fill(ds1, "suffer");

            adp2 = new OleDbDataAdapter(thissql3, conn);
            adp2.Fill(ds1, "balance_all");

            adp2 = new OleDbDataAdapter(thissql4, conn);
            adp2.SelectCommand.Parameters.Add("@time", OleDbType.Date).Value = last_encash_time;
            adp2.Fill(ds1, "encash");

            conn.Close();

            CrystalReport_old_particular r1 = new CrystalReport_old_particular();
            // Load reads the report definition from the file next to the executable, so that file
            // must ship with the program.
            r1.Load(Application.StartupPath + "\\CrystalReport_old_particular.rpt");
            TextObject t1 = (TextObject)r1.Section2.ReportObjects["text8"];
            t1.Text = CVariables.超市名称 + "陈账购物欠款详单";
            // SetDataSource comes after Load and after the title change, so the report that was
            // just loaded is the one bound to the data.
            r1.SetDataSource(ds1);
            crystalReportViewer1.ReportSource = r1;

        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Clearing the box raises TextChanged, so the lookup runs again on the empty name and
            // the two fields follow its result.
            textBox_select_fare_housemaster_name.Text = "";
        }

        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
