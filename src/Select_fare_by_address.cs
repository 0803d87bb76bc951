/*
 * Lists the householders living at one address, with their balances. On load, the combo box is
 * bound to every name in the address table. Each change to its text, whether picked or typed,
 * reruns a query on housemaster for that address, ordered by id, and rebinds the read-only grid.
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
    /// 按照地点查询：一个住址上的各户户主和他们的欠款。
    /// </summary>
    public class Select_fare_by_address : Form
    {
        private IContainer components;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem 退出ToolStripMenuItem;
        private Label label1;
        private ComboBox comboBox_address;
        private DataGridView dataGridView_housemaster;
        private DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn balanceDataGridViewTextBoxColumn;

        public Select_fare_by_address()
        {
            InitializeComponent();
        }

        private void Select_fare_by_address_Load(object sender, EventArgs e)
        {
            clsIme.SetIme(this);
            OleDbConnection conn = ConnClass.DataConn();
            OleDbDataAdapter odda = new OleDbDataAdapter("select name from address", conn);
            DataSet ds = new DataSet();
            odda.Fill(ds);
            comboBox_address.DisplayMember = "name";
            // Binding the table selects its first address, which changes Text and so fills the
            // grid without any user action.
            comboBox_address.DataSource = ds.Tables[0];
        }

        /// <summary>
        /// 选中或填写住址时列出这里的户主。
        /// </summary>
        private void comboBox_address_TextChanged(object sender, EventArgs e)
        {
            OleDbConnection conn = ConnClass.DataConn();
            OleDbDataAdapter odda = new OleDbDataAdapter("select name,balance from housemaster where address=? order by id", conn);
            // The match is exact, so a partly typed address shows an empty grid.
            odda.SelectCommand.Parameters.AddWithValue("@address", comboBox_address.Text);
            DataSet ds = new DataSet();
            odda.Fill(ds);
            // AutoGenerateColumns is off, so only the name and balance columns set in the designer
            // appear, matched by DataPropertyName.
            dataGridView_housemaster.DataSource = ds.Tables[0];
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
            this.comboBox_address = new ComboBox();
            this.dataGridView_housemaster = new DataGridView();
            this.nameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.balanceDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.menuStrip1.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView_housemaster)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.退出ToolStripMenuItem});
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(360, 25);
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
            this.label1.Location = new Point(20, 42);
            this.label1.Name = "label1";
            this.label1.Text = "住址";
            // 
            // comboBox_address
            // 
            this.comboBox_address.Location = new Point(70, 38);
            this.comboBox_address.Name = "comboBox_address";
            this.comboBox_address.Size = new Size(200, 20);
            this.comboBox_address.TabIndex = 1;
            this.comboBox_address.TextChanged += new EventHandler(this.comboBox_address_TextChanged);
            // 
            // dataGridView_housemaster
            // 
            this.dataGridView_housemaster.AllowUserToAddRows = false;
            this.dataGridView_housemaster.AutoGenerateColumns = false;
            this.dataGridView_housemaster.BackgroundColor = SystemColors.Control;
            this.dataGridView_housemaster.Columns.AddRange(new DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn,
            this.balanceDataGridViewTextBoxColumn});
            this.dataGridView_housemaster.Location = new Point(20, 70);
            this.dataGridView_housemaster.Name = "dataGridView_housemaster";
            this.dataGridView_housemaster.ReadOnly = true;
            this.dataGridView_housemaster.RowHeadersWidth = 4;
            this.dataGridView_housemaster.Size = new Size(320, 250);
            this.dataGridView_housemaster.TabIndex = 2;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "name";
            this.nameDataGridViewTextBoxColumn.HeaderText = "户主姓名";
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.Width = 160;
            // 
            // balanceDataGridViewTextBoxColumn
            // 
            this.balanceDataGridViewTextBoxColumn.DataPropertyName = "balance";
            this.balanceDataGridViewTextBoxColumn.HeaderText = "欠款";
            this.balanceDataGridViewTextBoxColumn.Name = "balanceDataGridViewTextBoxColumn";
            this.balanceDataGridViewTextBoxColumn.Width = 120;
            // 
            // Select_fare_by_address
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(192, 255, 192);
            this.ClientSize = new Size(360, 335);
            this.Controls.Add(this.dataGridView_housemaster);
            this.Controls.Add(this.comboBox_address);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Select_fare_by_address";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "按照地点查询";
            this.Load += new EventHandler(this.Select_fare_by_address_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((ISupportInitialize)(this.dataGridView_housemaster)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
