/*
 * Shows a fixed-size dialog with the program title and the store name read from CVariables.超市名称
 * when the form loads. The confirm button closes the dialog, and it is also the AcceptButton, so
 * pressing Enter closes it too.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Clinic.BaseClass;

namespace Clinic
{
    /// <summary>
    /// 关于我们：程序名称与超市名称。
    /// </summary>
    public class About_us : Form
    {
        private IContainer components;
        private Label label_title;
        private Label label_clinic_name;
        private Button button1;

        public About_us()
        {
            InitializeComponent();
        }

        private void About_us_Load(object sender, EventArgs e)
        {
            clsIme.SetIme(this);
            // The name is read on Load rather than in the constructor, so the dialog shows the
            // value current when it opens.
            label_clinic_name.Text = CVariables.超市名称;
        }

        private void button1_Click(object sender, EventArgs e)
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
            this.label_title = new Label();
            this.label_clinic_name = new Label();
            this.button1 = new Button();
            this.SuspendLayout();
            // 
            // label_title
            // 
            this.label_title.Location = new Point(12, 20);
            this.label_title.Name = "label_title";
            this.label_title.Size = new Size(316, 20);
            this.label_title.Text = "小型超市商品处方账目信息管理系统";
            this.label_title.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label_clinic_name
            // 
            this.label_clinic_name.Location = new Point(12, 55);
            this.label_clinic_name.Name = "label_clinic_name";
            this.label_clinic_name.Size = new Size(316, 20);
            this.label_clinic_name.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // button1
            // 
            this.button1.Location = new Point(130, 95);
            this.button1.Name = "button1";
            this.button1.Size = new Size(80, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "确定";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // About_us
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(192, 255, 192);
            this.ClientSize = new Size(340, 135);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label_clinic_name);
            this.Controls.Add(this.label_title);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "About_us";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "关于我们";
            this.Load += new EventHandler(this.About_us_Load);
            this.ResumeLayout(false);
        }
    }
}
