/*
 * Adds one product row to the medicine table from five text boxes. The add button checks that the
 * trimmed name is not empty and that the price parses as a number. It then counts rows with the
 * same name and stops if one exists; otherwise it inserts the row and clears the boxes for the
 * next entry. Enter presses the add button, and the cancel button and the menu item both close the
 * form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using Clinic.BaseClass;

namespace Clinic
{
    /// <summary>
    /// 商品信息录入：名称、生产厂家、规格、单位、单价写成一条商品记录。
    /// </summary>
    public class Medicine_insert : Form
    {
        private IContainer components;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem 退出ToolStripMenuItem;
        private Label label1;
        private TextBox textBox_name;
        private Label label2;
        private TextBox textBox_factor;
        private Label label3;
        private TextBox textBox_standard;
        private Label label4;
        private TextBox textBox_unit;
        private Label label5;
        private TextBox textBox_price;
        private Button button1;
        private Button button2;

        public Medicine_insert()
        {
            InitializeComponent();
        }

        private void Medicine_insert_Load(object sender, EventArgs e)
        {
            clsIme.SetIme(this);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            string name = textBox_name.Text.Trim();
            double price;
            if (name == "")
            {
                MessageBox.Show("商品名称不能为空！");
                return;
            }
            // TryParse follows the current culture and tolerates surrounding spaces. For example,
            // " 12.5 " gives 12.5, while an empty box or "abc" fails.
            if (!double.TryParse(textBox_price.Text, out price))
            {
                MessageBox.Show("商品单价必须是数字！");
                return;
            }
            OleDbConnection conn = ConnClass.DataConn();
            conn.Open();
            // OleDb binds parameters by position to each ?, so the "@name" label is ignored and
            // only the order of Add calls matters.
            OleDbCommand cmd = new OleDbCommand("select count(*) from medicine where name=?", conn);
            cmd.Parameters.AddWithValue("@name", name);
            if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
            {
                // The connection is closed here because this early return skips the Close on the
                // success path.
                conn.Close();
                MessageBox.Show("商品 " + name + " 已经存在！");
                return;
            }
            // The five parameters below are added in the same order as the bracketed column list.
            OleDbCommand cmd1 = new OleDbCommand("insert into medicine([name],[factor],[standard],[unit],[price]) values(?,?,?,?,?)", conn);
            cmd1.Parameters.AddWithValue("@name", name);
            // Factor, standard and unit are stored as typed, untrimmed, and may be empty.
            cmd1.Parameters.AddWithValue("@factor", textBox_factor.Text);
            cmd1.Parameters.AddWithValue("@standard", textBox_standard.Text);
            cmd1.Parameters.AddWithValue("@unit", textBox_unit.Text);
            cmd1.Parameters.AddWithValue("@price", price);
            cmd1.ExecuteNonQuery();
            conn.Close();
            MessageBox.Show("商品 " + name + " 添加成功！");
            textBox_name.Text = "";
            textBox_factor.Text = "";
            textBox_standard.Text = "";
            textBox_unit.Text = "";
            textBox_price.Text = "";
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
            this.textBox_name = new TextBox();
            this.label2 = new Label();
            this.textBox_factor = new TextBox();
            this.label3 = new Label();
            this.textBox_standard = new TextBox();
            this.label4 = new Label();
            this.textBox_unit = new TextBox();
            this.label5 = new Label();
            this.textBox_price = new TextBox();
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
            this.label1.Text = "商品名称";
            // 
            // textBox_name
            // 
            this.textBox_name.Location = new Point(100, 40);
            this.textBox_name.Name = "textBox_name";
            this.textBox_name.Size = new Size(170, 21);
            this.textBox_name.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(24, 74);
            this.label2.Name = "label2";
            this.label2.Text = "生产厂家";
            // 
            // textBox_factor
            // 
            this.textBox_factor.Location = new Point(100, 70);
            this.textBox_factor.Name = "textBox_factor";
            this.textBox_factor.Size = new Size(170, 21);
            this.textBox_factor.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(24, 104);
            this.label3.Name = "label3";
            this.label3.Text = "商品规格";
            // 
            // textBox_standard
            // 
            this.textBox_standard.Location = new Point(100, 100);
            this.textBox_standard.Name = "textBox_standard";
            this.textBox_standard.Size = new Size(170, 21);
            this.textBox_standard.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(24, 134);
            this.label4.Name = "label4";
            this.label4.Text = "单位";
            // 
            // textBox_unit
            // 
            this.textBox_unit.Location = new Point(100, 130);
            this.textBox_unit.Name = "textBox_unit";
            this.textBox_unit.Size = new Size(170, 21);
            this.textBox_unit.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(24, 164);
            this.label5.Name = "label5";
            this.label5.Text = "单价（元）";
            // 
            // textBox_price
            // 
            this.textBox_price.Location = new Point(100, 160);
            this.textBox_price.Name = "textBox_price";
            this.textBox_price.Size = new Size(170, 21);
            this.textBox_price.TabIndex = 5;
            // 
            // button1
            // 
            this.button1.Location = new Point(50, 200);
            this.button1.Name = "button1";
            this.button1.Size = new Size(80, 23);
            this.button1.TabIndex = 6;
            this.button1.Text = "添加";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new Point(170, 200);
            this.button2.Name = "button2";
            this.button2.Size = new Size(80, 23);
            this.button2.TabIndex = 7;
            this.button2.Text = "取消退出";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.退出ToolStripMenuItem_Click);
            // 
            // Medicine_insert
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(192, 255, 192);
            this.ClientSize = new Size(300, 240);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textBox_price);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBox_unit);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBox_standard);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox_factor);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox_name);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Medicine_insert";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "商品信息录入";
            this.Load += new EventHandler(this.Medicine_insert_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
