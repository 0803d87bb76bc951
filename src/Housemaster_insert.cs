/*
 * Adds a new household. On load the address combo box is filled from the name column of the
 * address table. On save the trimmed name is checked, then three inserts run in order on one open
 * connection: the housemaster row with balance 0, a suffer row for the householder with relation
 * 户主 tied to the new id, and an Encash row stamped with the current time. Afterwards the name box
 * is cleared for the next entry.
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
    /// 户主信息录入：新户主（余额 0）、以户主本人为购物者、一条开户还款记录（已付 0，欠款 0）。
    /// </summary>
    public class Housemaster_insert : Form
    {
        private IContainer components;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem 退出ToolStripMenuItem;
        private Label label1;
        private TextBox textBox_housemaster_name;
        private Label label2;
        private ComboBox comboBox_address;
        private Button button1;
        private Button button2;

        public Housemaster_insert()
        {
            InitializeComponent();
        }

        private void Housemaster_insert_Load(object sender, EventArgs e)
        {
            clsIme.SetIme(this);
            OleDbConnection conn = ConnClass.DataConn();
            OleDbDataAdapter odda = new OleDbDataAdapter("select name from address", conn);
            DataSet ds = new DataSet();
            odda.Fill(ds);
            comboBox_address.DataSource = ds.Tables[0];
            comboBox_address.DisplayMember = "name";
        }

        /// <summary>
        /// The address comes from the combo box Text, so an address typed in that is not in the
        /// list is stored as typed. Parameters are bound by position to the ? marks.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string name = textBox_housemaster_name.Text.Trim();
            if (name == "")
            {
                MessageBox.Show("户主姓名不能为空！");
                return;
            }
            OleDbConnection conn = ConnClass.DataConn();
            conn.Open();
            OleDbCommand cmd = new OleDbCommand("insert into housemaster([name],[address],[balance]) values(?,?,0)", conn);
            cmd.Parameters.AddWithValue("@name", name);
            cmd.Parameters.AddWithValue("@address", comboBox_address.Text);
            cmd.ExecuteNonQuery();
            // The new household's id is read back as the largest id in housemaster and used as the
            // household key in both following inserts.
            int housemaster_id = Convert.ToInt32(new OleDbCommand("select max(id) from housemaster", conn).ExecuteScalar());

            // 户主本人也是这一户的购物者，临时还款按户主姓名查找购物者。
            OleDbCommand cmd1 = new OleDbCommand("insert into suffer([name],[housemaster_id],[relation]) values(?,?,'户主')", conn);
            cmd1.Parameters.AddWithValue("@name", name);
            cmd1.Parameters.AddWithValue("@housemaster_id", housemaster_id);
            cmd1.ExecuteNonQuery();

            // 开户还款记录：记账只收此时间之后的购物。
            OleDbCommand cmd2 = new OleDbCommand("insert into Encash([housemaster_id],[time],[paid],[owe]) values(?,?,0,0)", conn);
            cmd2.Parameters.AddWithValue("@housemaster_id", housemaster_id);
            cmd2.Parameters.Add("@time", OleDbType.Date).Value = DateTime.Now;
            cmd2.ExecuteNonQuery();
            conn.Close();

            MessageBox.Show("户主 " + name + " 添加成功！");
            textBox_housemaster_name.Text = "";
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

        /// <summary>
        /// AcceptButton is set to the add button, so pressing Enter in the form runs button1_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new MenuStrip();
            this.退出ToolStripMenuItem = new ToolStripMenuItem();
            this.label1 = new Label();
            this.textBox_housemaster_name = new TextBox();
            this.label2 = new Label();
            this.comboBox_address = new ComboBox();
            this.button1 = new Button();
            this.button2 = new Button();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.退出ToolStripMenuItem});
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(300, 25);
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
            this.label1.Location = new Point(24, 44);
            this.label1.Name = "label1";
            this.label1.Text = "户主姓名";
            // 
            // textBox_housemaster_name
            // 
            this.textBox_housemaster_name.Location = new Point(100, 40);
            this.textBox_housemaster_name.Name = "textBox_housemaster_name";
            this.textBox_housemaster_name.Size = new Size(170, 21);
            this.textBox_housemaster_name.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(24, 78);
            this.label2.Name = "label2";
            this.label2.Text = "住址";
            // 
            // comboBox_address
            // 
            this.comboBox_address.Location = new Point(100, 74);
            this.comboBox_address.Name = "comboBox_address";
            this.comboBox_address.Size = new Size(170, 20);
            this.comboBox_address.TabIndex = 2;
            // 
            // button1
            // 
            this.button1.Location = new Point(50, 115);
            this.button1.Name = "button1";
            this.button1.Size = new Size(80, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = "添加";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new Point(170, 115);
            this.button2.Name = "button2";
            this.button2.Size = new Size(80, 23);
            this.button2.TabIndex = 4;
            this.button2.Text = "取消退出";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.退出ToolStripMenuItem_Click);
            // 
            // Housemaster_insert
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(192, 255, 192);
            this.ClientSize = new Size(300, 155);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.comboBox_address);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox_housemaster_name);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Housemaster_insert";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "户主信息录入";
            this.Load += new EventHandler(this.Housemaster_insert_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
