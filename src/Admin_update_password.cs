/*
 * Changes an admin password after three checks run in order. The name and old password must match
 * an admin row, the new password must not be empty, and the two new entries must be equal. Each
 * failed check shows its own message and writes nothing. Only when all checks pass is the password
 * updated for that name. One open connection serves both commands and is closed at the end.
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
    /// 密码更改：用户名与原密码相符、两次新密码一致时才改写管理员密码。
    /// </summary>
    public class Admin_update_password : Form
    {
        private IContainer components;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem 退出ToolStripMenuItem;
        private Label label1;
        private TextBox textBox_name;
        private Label label2;
        private TextBox textBox_old_password;
        private Label label3;
        private TextBox textBox_new_password;
        private Label label4;
        private TextBox textBox_new_password_again;
        private Button button1;
        private Button button2;

        public Admin_update_password()
        {
            InitializeComponent();
        }

        private void Admin_update_password_Load(object sender, EventArgs e)
        {
            clsIme.SetIme(this);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            OleDbConnection conn = ConnClass.DataConn();
            conn.Open();
            // Counting matches means ExecuteScalar yields 0 when either the name or the old
            // password is wrong, so the user is not told which one failed.
            OleDbCommand cmd = new OleDbCommand("select count(*) from admin where name=? and password=?", conn);
            cmd.Parameters.AddWithValue("@name", textBox_name.Text);
            cmd.Parameters.AddWithValue("@password", textBox_old_password.Text);
            if (Convert.ToInt32(cmd.ExecuteScalar()) == 0)
            {
                MessageBox.Show("用户名或原密码不正确！");
            }
            else if (textBox_new_password.Text == "")
            {
                // Only the first new box is tested for empty; if the second box is empty, the
                // equality check below fails instead.
                MessageBox.Show("新密码不能为空！");
            }
            else if (textBox_new_password.Text != textBox_new_password_again.Text)
            {
                MessageBox.Show("两次输入的新密码不一致！");
            }
            else
            {
                // The parameters are added password first and name second, matching the order of
                // the ? marks, because OleDb binds them by position.
                OleDbCommand cmd1 = new OleDbCommand("update admin set password=? where name=?", conn);
                cmd1.Parameters.AddWithValue("@password", textBox_new_password.Text);
                cmd1.Parameters.AddWithValue("@name", textBox_name.Text);
                cmd1.ExecuteNonQuery();
                MessageBox.Show("密码修改成功！");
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
            this.label2 = new Label();
            this.textBox_old_password = new TextBox();
            this.label3 = new Label();
            this.textBox_new_password = new TextBox();
            this.label4 = new Label();
            this.textBox_new_password_again = new TextBox();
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
            this.label1.Text = "用户名";
            // 
            // textBox_name
            // 
            this.textBox_name.Location = new Point(110, 40);
            this.textBox_name.Name = "textBox_name";
            this.textBox_name.Size = new Size(160, 21);
            this.textBox_name.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(24, 74);
            this.label2.Name = "label2";
            this.label2.Text = "原密码";
            // 
            // textBox_old_password
            // 
            this.textBox_old_password.Location = new Point(110, 70);
            this.textBox_old_password.Name = "textBox_old_password";
            this.textBox_old_password.PasswordChar = '*';
            this.textBox_old_password.Size = new Size(160, 21);
            this.textBox_old_password.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(24, 104);
            this.label3.Name = "label3";
            this.label3.Text = "新密码";
            // 
            // textBox_new_password
            // 
            this.textBox_new_password.Location = new Point(110, 100);
            this.textBox_new_password.Name = "textBox_new_password";
            this.textBox_new_password.PasswordChar = '*';
            this.textBox_new_password.Size = new Size(160, 21);
            this.textBox_new_password.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(24, 134);
            this.label4.Name = "label4";
            this.label4.Text = "再输一次新密码";
            // 
            // textBox_new_password_again
            // 
            this.textBox_new_password_again.Location = new Point(110, 130);
            this.textBox_new_password_again.Name = "textBox_new_password_again";
            this.textBox_new_password_again.PasswordChar = '*';
            this.textBox_new_password_again.Size = new Size(160, 21);
            this.textBox_new_password_again.TabIndex = 4;
            // 
            // button1
            // 
            this.button1.Location = new Point(50, 170);
            this.button1.Name = "button1";
            this.button1.Size = new Size(80, 23);
            this.button1.TabIndex = 5;
            this.button1.Text = "确定修改";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new Point(170, 170);
            this.button2.Name = "button2";
            this.button2.Size = new Size(80, 23);
            this.button2.TabIndex = 6;
            this.button2.Text = "取消退出";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.退出ToolStripMenuItem_Click);
            // 
            // Admin_update_password
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(192, 255, 192);
            this.ClientSize = new Size(300, 210);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textBox_new_password_again);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBox_new_password);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox_old_password);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox_name);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Admin_update_password";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "密码更改";
            this.Load += new EventHandler(this.Admin_update_password_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
