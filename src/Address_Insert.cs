/*
 * Adds one name to a parameter table. The public constructor targets the address table, and a
 * derived class can pass another table, field caption and window title through the protected
 * constructor. The add button trims the input, rejects an empty name, and inserts the name as a
 * parameter. On success it clears the box so the next name can be typed; any failure is reported
 * as a duplicate.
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
    /// 添加地址：往系统参数表（地址，或子类所给的表）里添加一个名称。
    /// </summary>
    public class Address_Insert : Form
    {
        private IContainer components;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem 退出ToolStripMenuItem;
        private Label label1;
        private TextBox textBox_name;
        private Button button1;
        private Button button2;

        /// <summary>
        /// 参数表名与它在界面上的名称。
        /// </summary>
        private readonly string table;
        private readonly string item;

        public Address_Insert() : this("address", "地址", "添加地址")
        {
        }

        /// <summary>
        /// The fields are set before InitializeComponent, but the caption and title only after it,
        /// because label1 exists only once InitializeComponent has run.
        /// </summary>
        protected Address_Insert(string table, string item, string title)
        {
            this.table = table;
            this.item = item;
            InitializeComponent();
            this.label1.Text = item;
            this.Text = title;
        }

        private void Address_Insert_Load(object sender, EventArgs e)
        {
            clsIme.SetIme(this);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Input of only spaces counts as empty, since "  " trims to "" and is rejected below.
            string name = textBox_name.Text.Trim();
            if (name == "")
            {
                MessageBox.Show(item + "不能为空！");
                return;
            }
            OleDbConnection conn = ConnClass.DataConn();
            conn.Open();
            // OleDb binds each ? by its position, so the "@name" given to the parameter is only a
            // label.
            OleDbCommand cmd = new OleDbCommand("insert into " + table + "([name]) values(?)", conn);
            cmd.Parameters.AddWithValue("@name", name);
            // 名称唯一，重复添加时插入失败。
            try
            {
                cmd.ExecuteNonQuery();
                MessageBox.Show(item + " " + name + " 添加成功！");
                textBox_name.Text = "";
            }
            catch
            {
                // Every failure of the insert lands here with the same message, and the text box
                // keeps its content so the user can change it.
                MessageBox.Show("此" + item + "已经存在！");
            }
            conn.Close();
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
            // 
            // textBox_name
            // 
            this.textBox_name.Location = new Point(100, 40);
            this.textBox_name.Name = "textBox_name";
            this.textBox_name.Size = new Size(170, 21);
            this.textBox_name.TabIndex = 1;
            // 
            // button1
            // 
            this.button1.Location = new Point(50, 80);
            this.button1.Name = "button1";
            this.button1.Size = new Size(80, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "添加";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new Point(170, 80);
            this.button2.Name = "button2";
            this.button2.Size = new Size(80, 23);
            this.button2.TabIndex = 3;
            this.button2.Text = "取消退出";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.退出ToolStripMenuItem_Click);
            // 
            // Address_Insert
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(192, 255, 192);
            this.ClientSize = new Size(300, 120);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textBox_name);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Address_Insert";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.Address_Insert_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
