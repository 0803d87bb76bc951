/*
 * Lets every product in the medicine table be edited at once. On load, each row is copied into
 * unbound grid rows ordered by id. On save, each row is written back by id in its own update; a
 * row that fails is reported and skipped while the remaining rows continue.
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
    /// 商品批量修改：全部商品列在可编辑的表格里，保存时逐行写回。
    /// </summary>
    public class Medicine_all_Update : Form
    {
        private IContainer components;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem 退出ToolStripMenuItem;
        private DataGridView dataGridView_medicine_all_update;
        private DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn factorDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn standardDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn unitDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn priceDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private Button button1;
        private Button button2;

        public Medicine_all_Update()
        {
            InitializeComponent();
        }

        private void Medicine_all_Update_Load(object sender, EventArgs e)
        {
            clsIme.SetIme(this);
            OleDbConnection conn = ConnClass.DataConn();
            OleDbDataAdapter odda = new OleDbDataAdapter("select name,factor,standard,unit,price,id from medicine order by id", conn);
            DataSet ds = new DataSet();
            odda.Fill(ds);
            // 行不绑定数据表，单元格里可以填任何文字，保存时再检查单价。
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                // ItemArray fills cells by position (name, factor, standard, unit, price, id),
                // which is the same order as the grid columns. Reordering either the select or the
                // columns shifts values into the wrong cells.
                dataGridView_medicine_all_update.Rows.Add(row.ItemArray);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            int saved = 0;
            OleDbConnection conn = ConnClass.DataConn();
            conn.Open();
            for (int i = 0; i < dataGridView_medicine_all_update.Rows.Count; i++)
            {
                DataGridViewRow row = dataGridView_medicine_all_update.Rows[i];
                try
                {
                    OleDbCommand cmd = new OleDbCommand("update medicine set name=?,factor=?,standard=?,unit=?,price=? where id=?", conn);
                    cmd.Parameters.AddWithValue("@name", row.Cells["nameDataGridViewTextBoxColumn"].Value.ToString());
                    cmd.Parameters.AddWithValue("@factor", Convert.ToString(row.Cells["factorDataGridViewTextBoxColumn"].Value));
                    cmd.Parameters.AddWithValue("@standard", Convert.ToString(row.Cells["standardDataGridViewTextBoxColumn"].Value));
                    cmd.Parameters.AddWithValue("@unit", Convert.ToString(row.Cells["unitDataGridViewTextBoxColumn"].Value));
                    cmd.Parameters.AddWithValue("@price", Convert.ToDouble(row.Cells["priceDataGridViewTextBoxColumn"].Value.ToString()));
                    cmd.Parameters.AddWithValue("@id", row.Cells["idDataGridViewTextBoxColumn"].Value);
                    cmd.ExecuteNonQuery();
                    saved++;
                }
                catch
                {
                    // The message uses a 1-based row number, and the loop goes on with the next
                    // row.
                    int rowNumber = i + 1;
                    MessageBox.Show("您输入的第" + rowNumber + "行的字符串不正确！");
                }
            }
            conn.Close();
            MessageBox.Show("共保存 " + saved + " 条商品信息！");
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
            this.dataGridView_medicine_all_update = new DataGridView();
            this.nameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.factorDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.standardDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.unitDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.priceDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.idDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.button1 = new Button();
            this.button2 = new Button();
            this.menuStrip1.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView_medicine_all_update)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.退出ToolStripMenuItem});
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(736, 25);
            this.menuStrip1.TabIndex = 0;
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Size = new Size(44, 21);
            this.退出ToolStripMenuItem.Text = "退出";
            this.退出ToolStripMenuItem.Click += new EventHandler(this.退出ToolStripMenuItem_Click);
            // 
            // dataGridView_medicine_all_update
            // 
            this.dataGridView_medicine_all_update.AllowUserToAddRows = false;
            this.dataGridView_medicine_all_update.BackgroundColor = SystemColors.Control;
            this.dataGridView_medicine_all_update.Columns.AddRange(new DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn,
            this.factorDataGridViewTextBoxColumn,
            this.standardDataGridViewTextBoxColumn,
            this.unitDataGridViewTextBoxColumn,
            this.priceDataGridViewTextBoxColumn,
            this.idDataGridViewTextBoxColumn});
            this.dataGridView_medicine_all_update.Location = new Point(20, 35);
            this.dataGridView_medicine_all_update.Name = "dataGridView_medicine_all_update";
            this.dataGridView_medicine_all_update.RowHeadersWidth = 4;
            this.dataGridView_medicine_all_update.Size = new Size(698, 268);
            this.dataGridView_medicine_all_update.TabIndex = 1;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.HeaderText = "商品名称";
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.Width = 230;
            // 
            // factorDataGridViewTextBoxColumn
            // 
            this.factorDataGridViewTextBoxColumn.HeaderText = "生产厂家";
            this.factorDataGridViewTextBoxColumn.Name = "factorDataGridViewTextBoxColumn";
            this.factorDataGridViewTextBoxColumn.Width = 130;
            // 
            // standardDataGridViewTextBoxColumn
            // 
            this.standardDataGridViewTextBoxColumn.HeaderText = "商品规格";
            this.standardDataGridViewTextBoxColumn.Name = "standardDataGridViewTextBoxColumn";
            this.standardDataGridViewTextBoxColumn.Width = 120;
            // 
            // unitDataGridViewTextBoxColumn
            // 
            this.unitDataGridViewTextBoxColumn.HeaderText = "单位";
            this.unitDataGridViewTextBoxColumn.Name = "unitDataGridViewTextBoxColumn";
            this.unitDataGridViewTextBoxColumn.Width = 65;
            // 
            // priceDataGridViewTextBoxColumn
            // 
            this.priceDataGridViewTextBoxColumn.HeaderText = "单价";
            this.priceDataGridViewTextBoxColumn.Name = "priceDataGridViewTextBoxColumn";
            this.priceDataGridViewTextBoxColumn.Width = 65;
            // 
            // idDataGridViewTextBoxColumn
            // 
            this.idDataGridViewTextBoxColumn.HeaderText = "编号";
            this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            this.idDataGridViewTextBoxColumn.ReadOnly = true;
            this.idDataGridViewTextBoxColumn.Width = 55;
            // 
            // button1
            // 
            this.button1.Location = new Point(160, 313);
            this.button1.Name = "button1";
            this.button1.Size = new Size(116, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "保存";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new Point(460, 313);
            this.button2.Name = "button2";
            this.button2.Size = new Size(116, 23);
            this.button2.TabIndex = 3;
            this.button2.Text = "取消退出";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.退出ToolStripMenuItem_Click);
            // 
            // Medicine_all_Update
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(192, 255, 192);
            this.ClientSize = new Size(736, 350);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.dataGridView_medicine_all_update);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Medicine_all_Update";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "商品批量修改";
            this.Load += new EventHandler(this.Medicine_all_Update_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((ISupportInitialize)(this.dataGridView_medicine_all_update)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
