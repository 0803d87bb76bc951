/*
 * Lists every row of a parameter table (address by default, or the table a derived class passes)
 * in a grid, and writes back the names of checked rows. Load fills the grid once through an
 * adapter. The update button walks all grid rows and, for each row whose check cell holds 1, runs
 * one parameterised update by id. Each row is tried on its own, so a failing row does not stop
 * later ones, and each row shows its own message.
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
    /// 修改地址：系统参数表（地址，或子类所给的表）列在表格里，勾选的行写回名称。
    /// </summary>
    public class Address_Update : Form
    {
        private IContainer components;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem 退出ToolStripMenuItem;
        private DataGridView dataGridView_update;
        private DataGridViewCheckBoxColumn indexDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private Button button1;
        private Button button2;

        /// <summary>
        /// 参数表名与它在界面上的名称。
        /// </summary>
        private readonly string table;
        private readonly string item;

        public Address_Update() : this("address", "地址", "修改地址")
        {
        }

        /// <summary>
        /// This follows the same order as the insert form: the fields first, then
        /// InitializeComponent, then the column header and title that need the controls.
        /// </summary>
        protected Address_Update(string table, string item, string title)
        {
            this.table = table;
            this.item = item;
            InitializeComponent();
            this.nameDataGridViewTextBoxColumn.HeaderText = item;
            this.Text = title;
        }

        private void Address_Update_Load(object sender, EventArgs e)
        {
            clsIme.SetIme(this);
            OleDbConnection conn = ConnClass.DataConn();
            // Fill opens and closes the connection itself, so no Open is called here; with
            // AutoGenerateColumns off, only id and name reach the designed columns through
            // DataPropertyName.
            OleDbDataAdapter odda = new OleDbDataAdapter("select id,name from " + table, conn);
            DataSet ds = new DataSet();
            odda.Fill(ds);
            dataGridView_update.DataSource = ds.Tables[0];
        }

        private void button1_Click(object sender, EventArgs e)
        {
            OleDbConnection conn = ConnClass.DataConn();
            conn.Open();
            for (int i = 0; i < dataGridView_update.Rows.Count; i++)
            {
                // The check column maps checked to "1" and unchecked to "0". A cell never touched
                // holds null, which Convert.ToInt32 turns into 0, so only checked rows are
                // written.
                if (Convert.ToInt32(dataGridView_update.Rows[i].Cells["indexDataGridViewCheckBoxColumn"].Value) == 1)
                {
                    // 名称唯一，改成已有的名称时更新失败，按行号报告。
                    try
                    {
                        OleDbCommand cmd = new OleDbCommand("update " + table + " set name=? where id=?", conn);
                        cmd.Parameters.AddWithValue("@name", dataGridView_update.Rows[i].Cells["nameDataGridViewTextBoxColumn"].Value.ToString().Trim());
                        // The id column is read-only in the grid, so it still names the row that
                        // was loaded.
                        cmd.Parameters.AddWithValue("@id", dataGridView_update.Rows[i].Cells["idDataGridViewTextBoxColumn"].Value);
                        cmd.ExecuteNonQuery();
                        MessageBox.Show("修改成功！");
                    }
                    catch
                    {
                        // Grid rows are counted from zero, so the first row is reported as row 1.
                        int rowNumber = i + 1;
                        MessageBox.Show("您输入的第" + rowNumber + "行的" + item + "已经存在！");
                    }
                }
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
            this.dataGridView_update = new DataGridView();
            this.indexDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            this.nameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.idDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.button1 = new Button();
            this.button2 = new Button();
            this.menuStrip1.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView_update)).BeginInit();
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
            // dataGridView_update
            // 
            this.dataGridView_update.AllowUserToAddRows = false;
            this.dataGridView_update.AutoGenerateColumns = false;
            this.dataGridView_update.BackgroundColor = SystemColors.Control;
            this.dataGridView_update.Columns.AddRange(new DataGridViewColumn[] {
            this.indexDataGridViewCheckBoxColumn,
            this.nameDataGridViewTextBoxColumn,
            this.idDataGridViewTextBoxColumn});
            this.dataGridView_update.Location = new Point(20, 35);
            this.dataGridView_update.Name = "dataGridView_update";
            this.dataGridView_update.RowHeadersWidth = 4;
            this.dataGridView_update.Size = new Size(320, 220);
            this.dataGridView_update.TabIndex = 1;
            // 
            // indexDataGridViewCheckBoxColumn
            // 
            this.indexDataGridViewCheckBoxColumn.FalseValue = "0";
            this.indexDataGridViewCheckBoxColumn.HeaderText = "";
            this.indexDataGridViewCheckBoxColumn.Name = "indexDataGridViewCheckBoxColumn";
            this.indexDataGridViewCheckBoxColumn.TrueValue = "1";
            this.indexDataGridViewCheckBoxColumn.Width = 25;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "name";
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.Width = 200;
            // 
            // idDataGridViewTextBoxColumn
            // 
            this.idDataGridViewTextBoxColumn.DataPropertyName = "id";
            this.idDataGridViewTextBoxColumn.HeaderText = "编号";
            this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            this.idDataGridViewTextBoxColumn.ReadOnly = true;
            this.idDataGridViewTextBoxColumn.Width = 55;
            // 
            // button1
            // 
            this.button1.Location = new Point(60, 265);
            this.button1.Name = "button1";
            this.button1.Size = new Size(90, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "修改选中项";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new Point(210, 265);
            this.button2.Name = "button2";
            this.button2.Size = new Size(90, 23);
            this.button2.TabIndex = 3;
            this.button2.Text = "取消退出";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.退出ToolStripMenuItem_Click);
            // 
            // Address_Update
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(192, 255, 192);
            this.ClientSize = new Size(360, 300);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.dataGridView_update);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Address_Update";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.Address_Update_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((ISupportInitialize)(this.dataGridView_update)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
