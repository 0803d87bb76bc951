/*
 * Adds a shopper to an existing household. Load fills the relation list from suffer_relation. Each
 * keystroke in the housemaster box resolves housemaster_id, with 0 for no match. The add button
 * checks that id and the shopper name, then inserts a suffer row that links the three values. The
 * cancel button shares the exit handler.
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
    /// 购物者信息录入：按户主姓名找到这一户，添加一个购物者及其关系。
    /// </summary>
    public class Suffer_insert : Form
    {
        private IContainer components;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem 退出ToolStripMenuItem;
        private Label label1;
        private TextBox textBox_housemaster_name;
        private Label label2;
        private Label label3;
        private TextBox textBox_suffer_name;
        private Label label4;
        private ComboBox comboBox_relation;
        private Button button1;
        private Button button2;

        /// <summary>
        /// 0 表示户主姓名不存在。
        /// </summary>
        private int housemaster_id;

        public Suffer_insert()
        {
            InitializeComponent();
        }

        private void Suffer_insert_Load(object sender, EventArgs e)
        {
            clsIme.SetIme(this);
            OleDbConnection conn = ConnClass.DataConn();
            // Fill opens and closes the still-closed connection by itself, so no Open call is
            // needed here.
            OleDbDataAdapter odda = new OleDbDataAdapter("select name from suffer_relation", conn);
            DataSet ds = new DataSet();
            odda.Fill(ds);
            // The list shows the name column of every suffer_relation row, in query order.
            comboBox_relation.DataSource = ds.Tables[0];
            comboBox_relation.DisplayMember = "name";
        }

        private void textBox_housemaster_name_TextChanged(object sender, EventArgs e)
        {
            OleDbConnection conn = ConnClass.DataConn();
            conn.Open();
            OleDbCommand cmd = new OleDbCommand("select id from housemaster where name=?", conn);
            cmd.Parameters.AddWithValue("@name", textBox_housemaster_name.Text.Trim());
            // Convert.ToInt32(null) returns 0, so a name with no match sets 0 instead of throwing.
            // The name is trimmed here, unlike in the report form.
            housemaster_id = Convert.ToInt32(cmd.ExecuteScalar());
            conn.Close();
            label2.Text = housemaster_id > 0 ? "存在！" : "不存在！";
        }

        private void button1_Click(object sender, EventArgs e)
        {
            string name = textBox_suffer_name.Text.Trim();
            // The housemaster is checked first, so an empty shopper name is reported only once the
            // household exists.
            if (housemaster_id == 0)
            {
                MessageBox.Show("户主 " + textBox_housemaster_name.Text + " 不存在，请重新填写！");
                return;
            }
            if (name == "")
            {
                MessageBox.Show("购物者姓名不能为空！");
                return;
            }
            OleDbConnection conn = ConnClass.DataConn();
            conn.Open();
            OleDbCommand cmd = new OleDbCommand("insert into suffer([name],[housemaster_id],[relation]) values(?,?,?)", conn);
            cmd.Parameters.AddWithValue("@name", name);
            cmd.Parameters.AddWithValue("@housemaster_id", housemaster_id);
            // The combo text is stored as typed; with the default drop-down style, a value not in
            // the list can be saved.
            cmd.Parameters.AddWithValue("@relation", comboBox_relation.Text);
            cmd.ExecuteNonQuery();
            conn.Close();
            MessageBox.Show("购物者 " + name + " 添加成功！");
            // Only the shopper name is cleared, so several members of the same household can be
            // added in a row.
            textBox_suffer_name.Text = "";
        }

        /// <summary>
        /// Also wired to the cancel button in InitializeComponent.
        /// </summary>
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
            this.label3 = new Label();
            this.textBox_suffer_name = new TextBox();
            this.label4 = new Label();
            this.comboBox_relation = new ComboBox();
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
            this.menuStrip1.Size = new Size(330, 25);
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
            this.textBox_housemaster_name.Size = new Size(120, 21);
            this.textBox_housemaster_name.TabIndex = 1;
            this.textBox_housemaster_name.TextChanged += new EventHandler(this.textBox_housemaster_name_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.Red;
            this.label2.Location = new Point(230, 44);
            this.label2.Name = "label2";
            this.label2.Text = "请填写户主";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(24, 78);
            this.label3.Name = "label3";
            this.label3.Text = "购物者姓名";
            // 
            // textBox_suffer_name
            // 
            this.textBox_suffer_name.Location = new Point(100, 74);
            this.textBox_suffer_name.Name = "textBox_suffer_name";
            this.textBox_suffer_name.Size = new Size(120, 21);
            this.textBox_suffer_name.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(24, 112);
            this.label4.Name = "label4";
            this.label4.Text = "与户主关系";
            // 
            // comboBox_relation
            // 
            this.comboBox_relation.Location = new Point(100, 108);
            this.comboBox_relation.Name = "comboBox_relation";
            this.comboBox_relation.Size = new Size(120, 20);
            this.comboBox_relation.TabIndex = 3;
            // 
            // button1
            // 
            this.button1.Location = new Point(60, 150);
            this.button1.Name = "button1";
            this.button1.Size = new Size(80, 23);
            this.button1.TabIndex = 4;
            this.button1.Text = "添加";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new Point(190, 150);
            this.button2.Name = "button2";
            this.button2.Size = new Size(80, 23);
            this.button2.TabIndex = 5;
            this.button2.Text = "取消退出";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.退出ToolStripMenuItem_Click);
            // 
            // Suffer_insert
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(192, 255, 192);
            this.ClientSize = new Size(330, 190);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.comboBox_relation);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBox_suffer_name);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox_housemaster_name);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Suffer_insert";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "购物者信息录入";
            this.Load += new EventHandler(this.Suffer_insert_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
