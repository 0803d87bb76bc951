/*
 * Shows every product in the medicine table as a Crystal Reports view. On load, the form reads
 * name, factor, standard, unit and price, ordered by id, into a DataSet table named medicine. It
 * then loads the report layout, writes a title built from a shared variable into it, and binds the
 * data to the viewer. The menu item closes the form.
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
    /// 打印商品详单：全部商品的名称、生产厂家、规格、单位、单价，以超市名称为标题的报表。
    /// </summary>
    public class Medicine_detail_print : Form
    {
        private IContainer components;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem 退出ToolStripMenuItem;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        public Medicine_detail_print()
        {
            InitializeComponent();
        }

        private void Medicine_detail_print_Load(object sender, EventArgs e)
        {
            clsIme.SetIme(this);
            OleDbConnection conn = ConnClass.DataConn();
            OleDbDataAdapter odda = new OleDbDataAdapter("select name,factor,standard,unit,price from medicine order by id", conn);
            DataSet ds = new DataSet();
            // Fill opens the closed connection itself and closes it again afterwards.
            odda.Fill(ds, "medicine");

            CrystalReport_medicine_detail r1 = new CrystalReport_medicine_detail();
            // The .rpt file is read from the executable's folder at run time, so it must be
            // shipped beside the program.
            r1.Load(Application.StartupPath + "\\CrystalReport_medicine_detail.rpt");
            // This line depends on the report keeping a text object named text8 in Section2.
            TextObject t1 = (TextObject)r1.Section2.ReportObjects["text8"];
            t1.Text = CVariables.超市名称 + "商品详单";
            r1.SetDataSource(ds);
            crystalReportViewer1.ReportSource = r1;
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
            this.menuStrip1.TabIndex = 0;
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Size = new Size(44, 21);
            this.退出ToolStripMenuItem.Text = "退出";
            this.退出ToolStripMenuItem.Click += new EventHandler(this.退出ToolStripMenuItem_Click);
            // 
            // crystalReportViewer1
            // 
            this.crystalReportViewer1.ActiveViewIndex = 0;
            this.crystalReportViewer1.BorderStyle = BorderStyle.FixedSingle;
            this.crystalReportViewer1.DisplayGroupTree = false;
            this.crystalReportViewer1.Dock = DockStyle.Fill;
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.TabIndex = 1;
            // 
            // Medicine_detail_print
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(839, 600);
            this.Controls.Add(this.crystalReportViewer1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Medicine_detail_print";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "打印商品详单";
            this.Load += new EventHandler(this.Medicine_detail_print_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
