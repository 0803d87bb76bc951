/*
 * Records a repayment for a householder. Every change to the name box runs a lookup. A match
 * stores the id in housemaster_id, enables both group boxes, and shows the latest repayment and
 * the current balance; no match disables the boxes and resets the labels. Submitting reads the
 * balance again by the stored id, subtracts the amount paid, inserts an Encash row with the time,
 * amount paid and amount owed, and sets the balance to the amount owed. Afterwards the name is
 * cleared and the boxes are disabled, so a new lookup must come before the next repayment.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using Clinic.BaseClass;

namespace Clinic
{
    /// <summary>
    /// 还款信息录入：结一次账，记下还款时间、已付与尚欠，户主余额改为尚欠。
    /// </summary>
    public class Encash_insert : Form
    {
        private IContainer components;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem 退出ToolStripMenuItem;
        private Label label1;
        private TextBox textBox_housemaster_name;
        private Label label2;
        private GroupBox groupBox_encash;
        private Label label3;
        private Label label_last_time;
        private Label label4;
        private Label label_last_paid;
        private Label label5;
        private Label label_last_owe;
        private Label label6;
        private Label label_fare;
        private GroupBox groupBox_insert_fare;
        private Label label7;
        private TextBox textBox_money;
        private Button button1;

        /// <summary>
        /// This is the id of the last householder found. Only a successful lookup sets it, and
        /// button1_Click reads it.
        /// </summary>
        private int housemaster_id;

        public Encash_insert()
        {
            InitializeComponent();
        }

        private void Encash_insert_Load(object sender, EventArgs e)
        {
            clsIme.SetIme(this);
        }

        /// <summary>
        /// 按户主姓名找出上次还款和现在的欠款。
        /// </summary>
        private void textBox_housemaster_name_TextChanged(object sender, EventArgs e)
        {
            // An empty box skips the lookup, leaving the labels, the group boxes and
            // housemaster_id as they were.
            if (textBox_housemaster_name.Text != "")
            {
                OleDbConnection conn = ConnClass.DataConn();
                conn.Open();
                // The name must match exactly; if several rows share it, the first row returned is
                // used.
                OleDbDataAdapter odda = new OleDbDataAdapter("select id,balance from housemaster where name=?", conn);
                odda.SelectCommand.Parameters.AddWithValue("@name", textBox_housemaster_name.Text);
                DataSet ds = new DataSet();
                odda.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    housemaster_id = Convert.ToInt32(ds.Tables[0].Rows[0][0].ToString());
                    double housemaster_balance = Convert.ToDouble(ds.Tables[0].Rows[0][1].ToString());
                    label2.Text = "存在！";
                    groupBox_encash.Enabled = true;
                    groupBox_insert_fare.Enabled = true;

                    // 时间最晚的一条是最近一次还款。
                    OleDbDataAdapter odda1 = new OleDbDataAdapter("select time,paid,owe from Encash where housemaster_id=" + housemaster_id + " order by time desc,id desc", conn);
                    DataSet ds1 = new DataSet();
                    odda1.Fill(ds1);
                    // Sorting by time and then by id, both descending, puts the latest repayment
                    // first, and id breaks ties between rows with the same time. With no repayment
                    // yet, the three last-repayment labels keep what they showed before.
                    if (ds1.Tables[0].Rows.Count > 0)
                    {
                        label_last_time.Text = ds1.Tables[0].Rows[0][0].ToString();
                        label_last_paid.Text = ds1.Tables[0].Rows[0][1].ToString();
                        label_last_owe.Text = ds1.Tables[0].Rows[0][2].ToString();
                    }
                    // The current debt shown is housemaster.balance as stored, not a sum built
                    // from Encash.
                    label_fare.Text = housemaster_balance.ToString();
                }
                else
                {
                    label2.Text = "不存在！";
                    groupBox_encash.Enabled = false;
                    groupBox_insert_fare.Enabled = false;
                    // These are the same zero texts the designer sets at startup.
                    label_last_time.Text = "0000-00-00 00:00:00";
                    label_last_paid.Text = "0000";
                    label_last_owe.Text = "0000";
                    label_fare.Text = "0000";
                }
                conn.Close();
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            double paid;
            // A value such as "abc" stops here before any database work. A negative number still
            // parses and goes on.
            if (!double.TryParse(textBox_money.Text, out paid))
            {
                MessageBox.Show("还款金额必须是数字！");
                return;
            }
            OleDbConnection conn = ConnClass.DataConn();
            conn.Open();
            // 按现在的余额算，别的窗口在查找之后记的账也算在内。
            OleDbCommand cmd0 = new OleDbCommand("select balance from housemaster where id=?", conn);
            cmd0.Parameters.AddWithValue("@id", housemaster_id);
            // For example, a balance of 120 and a payment of 50 give owe 70. A payment of 150
            // gives owe -30, which is stored as it is.
            double owe = Convert.ToDouble(cmd0.ExecuteScalar()) - paid;
            OleDbCommand cmd = new OleDbCommand("insert into Encash([housemaster_id],[time],[paid],[owe]) values(?,?,?,?)", conn);
            cmd.Parameters.AddWithValue("@housemaster_id", housemaster_id);
            cmd.Parameters.Add("@time", OleDbType.Date).Value = DateTime.Now;
            cmd.Parameters.AddWithValue("@paid", paid);
            cmd.Parameters.AddWithValue("@owe", owe);
            cmd.ExecuteNonQuery();
            // The new balance is the owe value just inserted, so the latest Encash row and
            // housemaster.balance agree.
            OleDbCommand cmd1 = new OleDbCommand("update housemaster set balance=? where id=?", conn);
            cmd1.Parameters.AddWithValue("@balance", owe);
            cmd1.Parameters.AddWithValue("@id", housemaster_id);
            cmd1.ExecuteNonQuery();
            conn.Close();

            MessageBox.Show(textBox_housemaster_name.Text + " 还款 " + paid + " 元，尚欠 " + owe + " 元！");
            // Clearing the name fires TextChanged, which does nothing for empty text, so the group
            // boxes are disabled explicitly just after.
            textBox_housemaster_name.Text = "";
            textBox_money.Text = "0";
            groupBox_encash.Enabled = false;
            groupBox_insert_fare.Enabled = false;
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
            this.label1 = new Label();
            this.textBox_housemaster_name = new TextBox();
            this.label2 = new Label();
            this.groupBox_encash = new GroupBox();
            this.label3 = new Label();
            this.label_last_time = new Label();
            this.label4 = new Label();
            this.label_last_paid = new Label();
            this.label5 = new Label();
            this.label_last_owe = new Label();
            this.label6 = new Label();
            this.label_fare = new Label();
            this.groupBox_insert_fare = new GroupBox();
            this.label7 = new Label();
            this.textBox_money = new TextBox();
            this.button1 = new Button();
            this.menuStrip1.SuspendLayout();
            this.groupBox_encash.SuspendLayout();
            this.groupBox_insert_fare.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.退出ToolStripMenuItem});
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(375, 25);
            this.menuStrip1.TabIndex = 0;
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Size = new Size(44, 21);
            this.退出ToolStripMenuItem.Text = "退出";
            this.退出ToolStripMenuItem.Click += new EventHandler(this.退出ToolStripMenuItem_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(10, 43);
            this.label1.Name = "label1";
            this.label1.Text = "户主姓名";
            // 
            // textBox_housemaster_name
            // 
            this.textBox_housemaster_name.Location = new Point(70, 40);
            this.textBox_housemaster_name.Name = "textBox_housemaster_name";
            this.textBox_housemaster_name.Size = new Size(100, 21);
            this.textBox_housemaster_name.TabIndex = 1;
            this.textBox_housemaster_name.TextChanged += new EventHandler(this.textBox_housemaster_name_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.Red;
            this.label2.Location = new Point(180, 44);
            this.label2.Name = "label2";
            this.label2.Text = "请填写户主";
            // 
            // groupBox_encash
            // 
            this.groupBox_encash.Controls.Add(this.label3);
            this.groupBox_encash.Controls.Add(this.label_last_time);
            this.groupBox_encash.Controls.Add(this.label4);
            this.groupBox_encash.Controls.Add(this.label_last_paid);
            this.groupBox_encash.Controls.Add(this.label5);
            this.groupBox_encash.Controls.Add(this.label_last_owe);
            this.groupBox_encash.Controls.Add(this.label6);
            this.groupBox_encash.Controls.Add(this.label_fare);
            this.groupBox_encash.Enabled = false;
            this.groupBox_encash.Location = new Point(13, 75);
            this.groupBox_encash.Name = "groupBox_encash";
            this.groupBox_encash.Size = new Size(350, 100);
            this.groupBox_encash.TabStop = false;
            this.groupBox_encash.Text = "账目信息";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(20, 22);
            this.label3.Name = "label3";
            this.label3.Text = "上次结账时间";
            // 
            // label_last_time
            // 
            this.label_last_time.AutoSize = true;
            this.label_last_time.ForeColor = Color.Red;
            this.label_last_time.Location = new Point(120, 22);
            this.label_last_time.Name = "label_last_time";
            this.label_last_time.Text = "0000-00-00 00:00:00";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(20, 46);
            this.label4.Name = "label4";
            this.label4.Text = "上次缴纳金额";
            // 
            // label_last_paid
            // 
            this.label_last_paid.AutoSize = true;
            this.label_last_paid.ForeColor = Color.Red;
            this.label_last_paid.Location = new Point(120, 46);
            this.label_last_paid.Name = "label_last_paid";
            this.label_last_paid.Text = "0000";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(190, 46);
            this.label5.Name = "label5";
            this.label5.Text = "上次欠款";
            // 
            // label_last_owe
            // 
            this.label_last_owe.AutoSize = true;
            this.label_last_owe.ForeColor = Color.Red;
            this.label_last_owe.Location = new Point(260, 46);
            this.label_last_owe.Name = "label_last_owe";
            this.label_last_owe.Text = "0000";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(20, 70);
            this.label6.Name = "label6";
            this.label6.Text = "现在欠款";
            // 
            // label_fare
            // 
            this.label_fare.AutoSize = true;
            this.label_fare.ForeColor = Color.Red;
            this.label_fare.Location = new Point(120, 70);
            this.label_fare.Name = "label_fare";
            this.label_fare.Text = "0000";
            // 
            // groupBox_insert_fare
            // 
            this.groupBox_insert_fare.Controls.Add(this.label7);
            this.groupBox_insert_fare.Controls.Add(this.textBox_money);
            this.groupBox_insert_fare.Controls.Add(this.button1);
            this.groupBox_insert_fare.Enabled = false;
            this.groupBox_insert_fare.Location = new Point(13, 185);
            this.groupBox_insert_fare.Name = "groupBox_insert_fare";
            this.groupBox_insert_fare.Size = new Size(350, 53);
            this.groupBox_insert_fare.TabStop = false;
            this.groupBox_insert_fare.Text = "还款金额";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(20, 24);
            this.label7.Name = "label7";
            this.label7.Text = "还款金额（元）";
            // 
            // textBox_money
            // 
            this.textBox_money.Location = new Point(120, 20);
            this.textBox_money.Name = "textBox_money";
            this.textBox_money.Size = new Size(80, 21);
            this.textBox_money.TabIndex = 2;
            this.textBox_money.Text = "0";
            // 
            // button1
            // 
            this.button1.Location = new Point(260, 19);
            this.button1.Name = "button1";
            this.button1.Size = new Size(60, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = "提交";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // Encash_insert
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(192, 255, 192);
            this.ClientSize = new Size(375, 255);
            this.Controls.Add(this.groupBox_insert_fare);
            this.Controls.Add(this.groupBox_encash);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox_housemaster_name);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "Encash_insert";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "还款信息录入";
            this.Load += new EventHandler(this.Encash_insert_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBox_encash.ResumeLayout(false);
            this.groupBox_encash.PerformLayout();
            this.groupBox_insert_fare.ResumeLayout(false);
            this.groupBox_insert_fare.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
