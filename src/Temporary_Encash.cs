/*
 * Records a temporary repayment, with an optional discount, against a household's account through
 * OLE DB. Typing a householder name runs a lookup that sets housemaster_id and suffer_id, shows
 * the newest Encash row and the current balance, and enables both group boxes. Submitting inserts
 * a balance row with a negative amount and reads its id back by timestamp into balance_id. It then
 * adds that amount to housemaster.balance and writes one or two balance_particular lines linked to
 * balance_id. Submission depends on the ids from the last successful lookup, and the button sits
 * in a group box that starts disabled.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Clinic.BaseClass;
using System.Data.OleDb;
using System.Data;
using System;

namespace Clinic
{
    /// <summary>
    /// 临时还款
    /// </summary>
    public class Temporary_Encash : Form
    {
        #region 变量声明
        private IContainer components;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem 退出ToolStripMenuItem;
        private GroupBox groupBox_temporary_encash;
        private Label label1;
        private TextBox textBox_housemaster_name;
        private Label label2;
        private Label label3;
        private Label label_last_paid;
        private Label label5;
        private Label label_last_time;
        private Label label4;
        private Label label6;
        private Label label_last_owe;
        private Label label_fare;
        private GroupBox groupBox_insert_fare;
        private Button button1;
        private Label label8;
        private TextBox textBox_money;
        private Label label7;
        private Label label11;
        private Label label10;
        private Label label9;
        private Label label13;
        private TextBox textBox_reback_money;
        private Label label12;
        private DateTimePicker dateTimePicker_temencash;
        #endregion

        //变量
        private int housemaster_id;
        /// <summary>
        /// Id of the suffer row whose name equals the householder name and whose housemaster_id
        /// matches; it is set by the lookup and written into every insert.
        /// </summary>
        private int suffer_id;
        /// <summary>
        /// Id of the newest balance row whose time matches the insert, read back after each
        /// submission and used to link the detail lines.
        /// </summary>
        private int balance_id;
        /// <summary>
        /// Signed total of the last submission (repayment plus discount, both negated).
        /// </summary>
        private double all_money;

        //卸载资源
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        //组件初始化
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Temporary_Encash));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox_temporary_encash = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label_fare = new System.Windows.Forms.Label();
            this.label_last_owe = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label_last_paid = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label_last_time = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_housemaster_name = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox_insert_fare = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.textBox_reback_money = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.textBox_money = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.dateTimePicker_temencash = new System.Windows.Forms.DateTimePicker();
            this.menuStrip1.SuspendLayout();
            this.groupBox_temporary_encash.SuspendLayout();
            this.groupBox_insert_fare.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.退出ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(375, 25);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Size = new System.Drawing.Size(44, 21);
            this.退出ToolStripMenuItem.Text = "退出";
            this.退出ToolStripMenuItem.Click += new System.EventHandler(this.退出ToolStripMenuItem_Click);
            // 
            // groupBox_temporary_encash
            // 
            this.groupBox_temporary_encash.Controls.Add(this.label11);
            this.groupBox_temporary_encash.Controls.Add(this.label10);
            this.groupBox_temporary_encash.Controls.Add(this.label9);
            this.groupBox_temporary_encash.Controls.Add(this.label_fare);
            this.groupBox_temporary_encash.Controls.Add(this.label_last_owe);
            this.groupBox_temporary_encash.Controls.Add(this.label6);
            this.groupBox_temporary_encash.Controls.Add(this.label_last_paid);
            this.groupBox_temporary_encash.Controls.Add(this.label5);
            this.groupBox_temporary_encash.Controls.Add(this.label_last_time);
            this.groupBox_temporary_encash.Controls.Add(this.label4);
            this.groupBox_temporary_encash.Controls.Add(this.label3);
            this.groupBox_temporary_encash.Enabled = false;
            this.groupBox_temporary_encash.Location = new System.Drawing.Point(13, 79);
            this.groupBox_temporary_encash.Name = "groupBox_temporary_encash";
            this.groupBox_temporary_encash.Size = new System.Drawing.Size(350, 93);
            this.groupBox_temporary_encash.TabIndex = 1;
            this.groupBox_temporary_encash.TabStop = false;
            this.groupBox_temporary_encash.Text = "账目信息";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(248, 45);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(17, 12);
            this.label11.TabIndex = 10;
            this.label11.Text = "元";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(147, 45);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(17, 12);
            this.label10.TabIndex = 9;
            this.label10.Text = "元";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(199, 68);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(17, 12);
            this.label9.TabIndex = 8;
            this.label9.Text = "元";
            // 
            // label_fare
            // 
            this.label_fare.AutoSize = true;
            this.label_fare.ForeColor = System.Drawing.Color.Red;
            this.label_fare.Location = new System.Drawing.Point(141, 68);
            this.label_fare.Name = "label_fare";
            this.label_fare.Size = new System.Drawing.Size(29, 12);
            this.label_fare.TabIndex = 7;
            this.label_fare.Text = "0000";
            // 
            // label_last_owe
            // 
            this.label_last_owe.AutoSize = true;
            this.label_last_owe.ForeColor = System.Drawing.Color.Red;
            this.label_last_owe.Location = new System.Drawing.Point(213, 45);
            this.label_last_owe.Name = "label_last_owe";
            this.label_last_owe.Size = new System.Drawing.Size(29, 12);
            this.label_last_owe.TabIndex = 6;
            this.label_last_owe.Text = "0000";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(175, 45);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 5;
            this.label6.Text = "欠款";
            // 
            // label_last_paid
            // 
            this.label_last_paid.AutoSize = true;
            this.label_last_paid.ForeColor = System.Drawing.Color.Red;
            this.label_last_paid.Location = new System.Drawing.Point(103, 44);
            this.label_last_paid.Name = "label_last_paid";
            this.label_last_paid.Size = new System.Drawing.Size(29, 12);
            this.label_last_paid.TabIndex = 4;
            this.label_last_paid.Text = "0000";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(24, 45);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 12);
            this.label5.TabIndex = 3;
            this.label5.Text = "上次缴纳金额";
            // 
            // label_last_time
            // 
            this.label_last_time.AutoSize = true;
            this.label_last_time.ForeColor = System.Drawing.Color.Red;
            this.label_last_time.Location = new System.Drawing.Point(112, 21);
            this.label_last_time.Name = "label_last_time";
            this.label_last_time.Size = new System.Drawing.Size(119, 12);
            this.label_last_time.TabIndex = 2;
            this.label_last_time.Text = "0000-00-00 00:00:00";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(24, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 12);
            this.label4.TabIndex = 1;
            this.label4.Text = "上次缴费时间";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(24, 68);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(113, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "上次结账后购物费用";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "户主姓名";
            // 
            // textBox_housemaster_name
            // 
            this.textBox_housemaster_name.Location = new System.Drawing.Point(63, 40);
            this.textBox_housemaster_name.Name = "textBox_housemaster_name";
            this.textBox_housemaster_name.Size = new System.Drawing.Size(61, 21);
            this.textBox_housemaster_name.TabIndex = 3;
            this.textBox_housemaster_name.TextChanged += new System.EventHandler(this.textBox_housemaster_name_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(129, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "购物者姓名";
            // 
            // groupBox_insert_fare
            // 
            this.groupBox_insert_fare.Controls.Add(this.label13);
            this.groupBox_insert_fare.Controls.Add(this.textBox_reback_money);
            this.groupBox_insert_fare.Controls.Add(this.label12);
            this.groupBox_insert_fare.Controls.Add(this.button1);
            this.groupBox_insert_fare.Controls.Add(this.label8);
            this.groupBox_insert_fare.Controls.Add(this.textBox_money);
            this.groupBox_insert_fare.Controls.Add(this.label7);
            this.groupBox_insert_fare.Enabled = false;
            this.groupBox_insert_fare.Location = new System.Drawing.Point(15, 186);
            this.groupBox_insert_fare.Name = "groupBox_insert_fare";
            this.groupBox_insert_fare.Size = new System.Drawing.Size(348, 53);
            this.groupBox_insert_fare.TabIndex = 5;
            this.groupBox_insert_fare.TabStop = false;
            this.groupBox_insert_fare.Text = "还款金额";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(243, 24);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(17, 12);
            this.label13.TabIndex = 6;
            this.label13.Text = "元";
            // 
            // textBox_reback_money
            // 
            this.textBox_reback_money.Location = new System.Drawing.Point(193, 20);
            this.textBox_reback_money.Name = "textBox_reback_money";
            this.textBox_reback_money.Size = new System.Drawing.Size(43, 21);
            this.textBox_reback_money.TabIndex = 5;
            this.textBox_reback_money.Text = "0";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(159, 24);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(29, 12);
            this.label12.TabIndex = 4;
            this.label12.Text = "折扣";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(279, 20);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(57, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = "提交";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(136, 24);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(17, 12);
            this.label8.TabIndex = 2;
            this.label8.Text = "元";
            // 
            // textBox_money
            // 
            this.textBox_money.Location = new System.Drawing.Point(79, 20);
            this.textBox_money.Name = "textBox_money";
            this.textBox_money.Size = new System.Drawing.Size(51, 21);
            this.textBox_money.TabIndex = 1;
            this.textBox_money.Text = "0";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(18, 25);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 0;
            this.label7.Text = "还款金额";
            // 
            // dateTimePicker_temencash
            // 
            this.dateTimePicker_temencash.Location = new System.Drawing.Point(220, 41);
            this.dateTimePicker_temencash.MinDate = new System.DateTime(2008, 12, 25, 0, 0, 0, 0);
            this.dateTimePicker_temencash.Name = "dateTimePicker_temencash";
            this.dateTimePicker_temencash.Size = new System.Drawing.Size(114, 21);
            this.dateTimePicker_temencash.TabIndex = 6;
            // 
            // Temporary_Encash
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.ClientSize = new System.Drawing.Size(375, 258);
            this.Controls.Add(this.dateTimePicker_temencash);
            this.Controls.Add(this.groupBox_insert_fare);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox_housemaster_name);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox_temporary_encash);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "Temporary_Encash";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "临时还款录入";
            this.Load += new System.EventHandler(this.Temporary_Encash_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBox_temporary_encash.ResumeLayout(false);
            this.groupBox_temporary_encash.PerformLayout();
            this.groupBox_insert_fare.ResumeLayout(false);
            this.groupBox_insert_fare.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

       
        public Temporary_Encash()
        {
            // Both group boxes are built disabled, so no amount can be submitted until a name
            // lookup succeeds.
            InitializeComponent();
        }

        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /*自动检索住户姓名和购物情况
         * 名字存在则验证户主是否还在
         *的情况下填写额外信息
         */
        private void textBox_housemaster_name_TextChanged(object sender, EventArgs e)
        {
            // Empty text, including the clear after a successful submit, skips the lookup, so
            // labels and ids keep their last values.
            if (textBox_housemaster_name.Text != "")
            {
                // Amounts are reset on every keystroke so figures typed for an earlier name are
                // not carried over to a new one.
                textBox_money.Text = "0";
                textBox_reback_money.Text = "0";

                //连接数据库
                OleDbConnection SqlConn = ConnClass.DataConn();
                SqlConn.Open();
                
                                //验证户主姓名是否存在
                OleDbCommand SqlCom = new OleDbCommand("select count(*) from housemaster where name=?", SqlConn);
                SqlCom.Parameters.AddWithValue("@name", textBox_housemaster_name.Text);
                // Any count above zero counts as found; duplicates are handled by taking the first
                // row below.
                int num = Convert.ToInt32(SqlCom.ExecuteScalar());

                                //如果存在
                if (num > 0)
                {
                    //找到户主的ID和余额
                    OleDbDataAdapter SqlDac = new OleDbDataAdapter("select id,balance from housemaster where name=?", SqlConn);
                    SqlDac.SelectCommand.Parameters.AddWithValue("@name", textBox_housemaster_name.Text);
                    DataSet Sqlds = new DataSet();
                    SqlDac.Fill(Sqlds);
                    // If several housemasters share the name, the first row returned supplies the
                    // id.
                    this.housemaster_id = Convert.ToInt32(Sqlds.Tables[0].Rows[0][0].ToString());

                    label2.Text = "存在！";
                    groupBox_temporary_encash.Enabled = true;
                    groupBox_insert_fare.Enabled = true;

                    //找到购物者ID
                    OleDbDataAdapter SqlDac1 = new OleDbDataAdapter(("select id from suffer where name=?" + " and housemaster_id=" + housemaster_id + ""), SqlConn);
                    SqlDac1.SelectCommand.Parameters.AddWithValue("@name", textBox_housemaster_name.Text);
                    DataSet Sqlds1 = new DataSet();
                    SqlDac1.Fill(Sqlds1);
                    // The shopper is looked up under the householder's own name within that
                    // household, and the first matching id is kept.
                    this.suffer_id = Convert.ToInt32(Sqlds1.Tables[0].Rows[0][0].ToString());

                    //找到该住户最近一次的购物情况
                    OleDbDataAdapter SqlDac2 = new OleDbDataAdapter(("select id,time,paid,owe from Encash where housemaster_id=" + housemaster_id + " order by time desc,id desc"), SqlConn);
                    DataSet Sqlds2 = new DataSet();
                    SqlDac2.Fill(Sqlds2);

                    // The latest Encash time counts as the most recent payment. A household with no
                    // Encash rows shows the blank figures.
                    label_last_time.Text = "0000-00-00 00:00:00";
                    label_last_paid.Text = "0000";
                    label_last_owe.Text = "0000";
                    if (Sqlds2.Tables[0].Rows.Count > 0)
                    {
                        label_last_time.Text = Sqlds2.Tables[0].Rows[0][1].ToString();
                        label_last_paid.Text = Sqlds2.Tables[0].Rows[0][2].ToString();
                        label_last_owe.Text = Sqlds2.Tables[0].Rows[0][3].ToString();
                    }

                    //余额与付款
                    OleDbDataAdapter SqlDac3 = new OleDbDataAdapter(("select balance from housemaster where id=" + housemaster_id + ""), SqlConn);
                    DataSet Sqlds3 = new DataSet();
                    SqlDac3.Fill(Sqlds3);

                    // The balance column is read again by id and shown as the cost since the last
                    // settlement.
                    label_fare.Text = Sqlds3.Tables[0].Rows[0][0].ToString();
                }
                else
                {
                    // An unknown name disables both boxes and resets the labels, but
                    // housemaster_id, suffer_id and balance_id keep their previous values.
                    label2.Text = "不存在！";
                    groupBox_temporary_encash.Enabled = false;
                    groupBox_insert_fare.Enabled = false;
                    label_last_time.Text = "0000-00-00 00:00:00";
                    label_last_paid.Text = "0000";
                    label_last_owe.Text = "0000";
                    label_fare.Text = "0000";
                }
                SqlConn.Close();
            }
        }


        //提交信息
        private void button1_Click(object sender, EventArgs e)
        {
            double number;
            // Non-numeric text in either box triggers the message; an empty box passes this check.
            // For example "abc" as the amount shows the error, while an empty amount falls through
            // to the last branch.
            if ((textBox_money.Text != "" && !double.TryParse(textBox_money.Text, out number)) || (textBox_reback_money.Text != "" && !double.TryParse(textBox_reback_money.Text, out number)))
            {
                MessageBox.Show("还款金额或折扣金额不是数字！");
            }
            else if (textBox_money.Text != "")
            {
                // Any discount text other than "" or "0" takes the two-line branch; "0.0" also
                // lands here and writes a zero discount line.
                if ((textBox_reback_money.Text != "") && (textBox_reback_money.Text != "0"))
                {
                    //连接数据库
                    OleDbConnection SqlConn = ConnClass.DataConn();
                    SqlConn.Open();

                    // Repayment and discount are stored as negative money. For example, repaying
                    // 100 with a discount of 5 gives all_money -105, paid_money -100 and
                    // discount_money -5.
                    all_money = -(Convert.ToDouble(textBox_money.Text)) - (Convert.ToDouble(textBox_reback_money.Text));
                    double paid_money = -(Convert.ToDouble(textBox_money.Text));
                    double discount_money = -(Convert.ToDouble(textBox_reback_money.Text));

                    //写购物DB
                    // This branch stamps the entries with the picker's date. The branch without a
                    // discount uses DateTime.Now.
                    DateTime time = dateTimePicker_temencash.Value;
                    // The time is turned into text when the query is built, both here and in the
                    // lookup below, so the two must format alike for the new row to be found.
                    OleDbCommand SqlCom = new OleDbCommand("insert into balance([housemaster_id],[suffer_id],[money],[time],[diognose]) values('" + housemaster_id + "','" + suffer_id + "','" + all_money + "','" + time + "','临时还款')", SqlConn);
                    SqlCom.ExecuteNonQuery();

                    //找到这次的ID
                    OleDbDataAdapter SqlDac = new OleDbDataAdapter("select id from balance where time=#" + time + "# order by id desc", SqlConn);
                    DataSet Sqlds = new DataSet();
                    SqlDac.Fill(Sqlds);
                    // The first row's id becomes balance_id, which links the detail lines written
                    // below to this balance row.
                    this.balance_id = Convert.ToInt32(Sqlds.Tables[0].Rows[0][0].ToString());

                    //写更新余额DB
                    string sqlcom = "update housemaster set balance=balance+? where id=" + housemaster_id + "";
                    OleDbCommand SqlCom1 = new OleDbCommand(sqlcom, SqlConn);
                    SqlCom1.Parameters.AddWithValue("@money", all_money);
                    SqlCom1.ExecuteNonQuery();

                    //写购入DB
                    OleDbCommand SqlCom2 = new OleDbCommand("insert into balance_particular([balance_id],[housemaster_id],[suffer_id],[medicine_unit],[medicine_name],[amount],[medicine_price],[time]) values('" + balance_id + "','" + housemaster_id + "','" + suffer_id + "','次','临时还款','1','" + paid_money + "','" + time + "')", SqlConn);
                    SqlCom2.ExecuteNonQuery();

                    // Second detail line for the discount, carrying the negative discount as its
                    // price and the same balance_id.
                    OleDbCommand SqlCom3 = new OleDbCommand("insert into balance_particular([balance_id],[housemaster_id],[suffer_id],[medicine_unit],[medicine_name],[amount],[medicine_price],[time]) values('" + balance_id + "','" + housemaster_id + "','" + suffer_id + "','次','折扣','1','" + discount_money + "','" + time + "')", SqlConn);
                    SqlCom3.ExecuteNonQuery();

                    SqlConn.Close();

                    // The message echoes the raw text of the boxes rather than the parsed numbers.
                    MessageBox.Show(textBox_housemaster_name.Text + " 临时还款 " + textBox_money.Text + "元,折扣 " + textBox_reback_money.Text + " 元成功！");
                    // Clearing the name fires TextChanged with empty text, which does nothing, so
                    // the boxes are disabled explicitly on the next lines.
                    textBox_housemaster_name.Text = "";
                    groupBox_temporary_encash.Enabled = false;
                    groupBox_insert_fare.Enabled = false;
                }
                else if ((textBox_reback_money.Text == "0") || (textBox_reback_money.Text == ""))
                {
                    //连接数据库
                    OleDbConnection SqlConn = ConnClass.DataConn();
                    SqlConn.Open();

                    // With no discount, all_money equals paid_money, and only one detail line is
                    // written.
                    all_money = -(Convert.ToDouble(textBox_money.Text));
                    double paid_money = -(Convert.ToDouble(textBox_money.Text));

                    //写购物DB
                    // This branch ignores the date picker.
                    DateTime time = DateTime.Now;
                    OleDbCommand SqlCom = new OleDbCommand("insert into balance([housemaster_id],[suffer_id],[money],[time],[diognose]) values('" + housemaster_id + "','" + suffer_id + "','" + all_money + "','" + time + "','临时还款')", SqlConn);
                    SqlCom.ExecuteNonQuery();

                    //找到这次的ID
                    OleDbDataAdapter SqlDac = new OleDbDataAdapter("select id from balance where time=#" + time + "# order by id desc", SqlConn);
                    DataSet Sqlds = new DataSet();
                    SqlDac.Fill(Sqlds);
                    this.balance_id = Convert.ToInt32(Sqlds.Tables[0].Rows[0][0].ToString());

                    //写更新余额DB
                    string sqlcom = "update housemaster set balance=balance+? where id=" + housemaster_id + "";
                    OleDbCommand SqlCom1 = new OleDbCommand(sqlcom, SqlConn);
                    SqlCom1.Parameters.AddWithValue("@money", all_money);
                    SqlCom1.ExecuteNonQuery();

                    //写购入DB
                    OleDbCommand SqlCom2 = new OleDbCommand("insert into balance_particular([balance_id],[housemaster_id],[suffer_id],[medicine_unit],[medicine_name],[amount],[medicine_price],[time]) values('" + balance_id + "','" + housemaster_id + "','" + suffer_id + "','次','临时还款','1','" + paid_money + "','" + time + "')", SqlConn);
                    SqlCom2.ExecuteNonQuery();

                    SqlConn.Close();

                    // Only the repayment is reported, since no discount line was written.
                    MessageBox.Show(textBox_housemaster_name.Text + " 临时还款 " + textBox_money.Text + "元" + "成功！");
                    textBox_housemaster_name.Text = "";
                    groupBox_temporary_encash.Enabled = false;
                    groupBox_insert_fare.Enabled = false;
                }
            }
            else
            {
                // Reached only when the amount box is empty; an empty discount alone is accepted
                // as no discount.
                MessageBox.Show("还款金额或折扣金额没有填写！");
            }
        }

        /// <summary>
        /// Load handler wired in InitializeComponent; it only hands the form to clsIme.SetIme.
        /// </summary>
        private void Temporary_Encash_Load(object sender, EventArgs e)
        {
            clsIme.SetIme(this);
        }
    }
}
