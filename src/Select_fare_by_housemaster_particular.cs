/*
 * Shows a housemaster's purchase details since their latest repayment as a Crystal report. Typing
 * a name runs the lookup, which stores two fields: the housemaster id and the latest Encash time.
 * The submit button then reads both fields to fill four tables of a DataSet1: purchase rows after
 * that time, every shopper with their housemaster's name, every balance diagnosis, and the Encash
 * row at that time. It then binds the report to that data and shows it. The name must be entered
 * before the button is pressed; otherwise the id stays 0.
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
    /// <summary>
    /// 详细账单查询：户主上次还款之后的账单明细，以超市名称为标题的报表。
    /// </summary>
    public class Select_fare_by_housemaster_particular : Form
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

        /// <summary>
        /// 填写的姓名对应的户主；不是户主时为 0。
        /// </summary>
        int housemaster_id;

        /// <summary>
        /// 户主最近一次还款的时间；没有还过钱时为最小时间，列出全部明细。
        /// </summary>
        DateTime last_encash_time;

        public Select_fare_by_housemaster_particular()
        {
            InitializeComponent();
        }

        private void Select_fare_by_housemaster_particular_Load(object sender, EventArgs e)
        {
            clsIme.SetIme(this);
        }

        /// <summary>
        /// Runs on every keystroke with its own connection, so the two fields always reflect the
        /// latest text that matched or missed.
        /// </summary>
        private void textBox_select_fare_housemaster_name_TextChanged(object sender, EventArgs e)
        {
            OleDbConnection conn = ConnClass.DataConn();
            conn.Open();
            OleDbCommand cmd = new OleDbCommand("select id from housemaster where name=?", conn);
            cmd.Parameters.AddWithValue("@name", textBox_select_fare_housemaster_name.Text);
            // ExecuteScalar gives the first column of the first row, or null when no housemaster
            // has this exact, untrimmed name; with duplicate names the first returned row wins.
            object id = cmd.ExecuteScalar();
            if (id != null)
            {
                label2.Text = "这个户主存在！";
                housemaster_id = Convert.ToInt32(id);
                // 时间最晚的一条是最近一次还款。
                OleDbCommand cmd1 = new OleDbCommand("select time from Encash where housemaster_id=" + housemaster_id + " order by time desc,id desc", conn);
                object time = cmd1.ExecuteScalar();
                // With no repayment, MinValue makes the later "time>?" filter match all of this
                // housemaster's purchase rows.
                last_encash_time = time == null ? DateTime.MinValue : Convert.ToDateTime(time.ToString());
            }
            else
            {
                label2.Text = "请填入正确的户主姓名!";
                // last_encash_time is left as it was, so it keeps the value from the last name
                // that matched.
                housemaster_id = 0;
            }
            conn.Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            OleDbConnection conn = ConnClass.DataConn();
            conn.Open();
            DataSet1 ds1 = new DataSet1();
            OleDbDataAdapter adp = new OleDbDataAdapter("select id,suffer_id,medicine_unit,medicine_name,amount,medicine_price as price,time,balance_id from balance_particular where housemaster_id="
                + housemaster_id + " and time>?", conn);
            // Strictly later, so a purchase stamped exactly at the repayment time is left out of
            // the report.
            adp.SelectCommand.Parameters.Add("@time", OleDbType.Date).Value = last_encash_time;
            adp.Fill(ds1, "balance");
            // Unfiltered by housemaster; the report looks up shopper and housemaster names from
            // this table by id.
            new OleDbDataAdapter("select suffer.id,suffer.name,housemaster.name as housemaster_name from suffer inner join housemaster on suffer.housemaster_id=housemaster.id", conn).Fill(ds1, "suffer");
            new OleDbDataAdapter("select id,diognose from balance", conn).Fill(ds1, "balance_all");
            // Matches the repayment row that set last_encash_time; with no repayment there are no
            // Encash rows for this housemaster, so this table stays empty.
            adp = new OleDbDataAdapter("select paid,owe from Encash where housemaster_id=" + housemaster_id + " and time=?", conn);
            adp.SelectCommand.Parameters.Add("@time", OleDbType.Date).Value = last_encash_time;
            adp.Fill(ds1, "encash");
            conn.Close();

            CrystalReport_particular r1 = new CrystalReport_particular();
            // The .rpt file must sit beside the executable, even though a typed report class is
            // constructed.
            r1.Load(Application.StartupPath + "\\CrystalReport_particular.rpt");
            TextObject t1 = (TextObject)r1.Section2.ReportObjects["text8"];
            // The title text object is replaced at run time with the configured store name plus a
            // fixed suffix.
            t1.Text = CVariables.超市名称 + "购物欠款详单";
            r1.SetDataSource(ds1);
            crystalReportViewer1.ReportSource = r1;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Clearing fires TextChanged, which looks up an empty name and normally resets
            // housemaster_id to 0.
            textBox_select_fare_housemaster_name.Text = "";
        }

        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.menuStrip1 = new MenuStrip();
            this.退出ToolStripMenuItem = new ToolStripMenuItem();
            this.button2 = new Button();
            this.button1 = new Button();
            this.label2 = new Label();
            this.textBox_select_fare_housemaster_name = new TextBox();
            this.label1 = new Label();
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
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
            this.label1.Text = "户主姓名";
            // 
            // crystalReportViewer1
            // 
            this.crystalReportViewer1.ActiveViewIndex = 0;
            this.crystalReportViewer1.BorderStyle = BorderStyle.FixedSingle;
            this.crystalReportViewer1.DisplayGroupTree = false;
            this.crystalReportViewer1.Location = new Point(0, 63);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.Size = new Size(839, 687);
            this.crystalReportViewer1.TabIndex = 3;
            // 
            // Select_fare_by_housemaster_particular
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
            this.Name = "Select_fare_by_housemaster_particular";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "详细账单查询";
            this.Load += new EventHandler(this.Select_fare_by_housemaster_particular_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
