/*
 * Edits rows of the medicine table through a grid: typing in the name box searches with a LIKE
 * filter and binds the result to the grid, and the two action buttons walk the grid's ticked rows.
 * Modify sends one parameterised UPDATE per ticked row, keyed by the id column. Delete removes
 * each ticked row by id, then re-runs the search once to refresh the grid. Every handler opens its
 * own connection from ConnClass.DataConn and closes it before returning. The grid's column names,
 * set in InitializeComponent, are the keys the handlers use to read cells, so renaming a column
 * breaks those lookups.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using Clinic.BaseClass;

namespace Clinic
{
    public class Medicine_update : Form
    {
        private IContainer components;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem 退出ToolStripMenuItem;
        private TextBox textBox_name;
        private Label label7;
        private StatusStrip statusStrip1;
        private DataGridView dataGridView_medicine_update;
        private DataSet_medicine_update dataSet_medicine_update;
        private Button button1;
        private Button button2;
        private Button button3;
        /// <summary>
        /// Unbound tick column with TrueValue "1" and FalseValue "0". The handlers compare
        /// Convert.ToInt32 of its value with 1, and an untouched cell's null converts to 0, so such
        /// a row is skipped.
        /// </summary>
        private DataGridViewCheckBoxColumn indexDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn factorDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn standardDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn unitDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn priceDataGridViewTextBoxColumn;
        /// <summary>
        /// Read-only in the grid, so the key used in the WHERE clauses of UPDATE and DELETE cannot
        /// be edited along with the other fields.
        /// </summary>
        private DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;

        public Medicine_update()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {

            OleDbConnection conn = ConnClass.DataConn();
            conn.Open();
            string thissql = "select id,name,unit,price,factor,standard from medicine where name=?";
            OleDbDataAdapter adp = new OleDbDataAdapter(thissql, conn);
            adp.SelectCommand.Parameters.AddWithValue("@name", textBox_name.Text);
            DataSet ds = new DataSet();
            conn.Close();

        }
        //使用这个软件，定义窗半SHOW之前先定义clsIme类。
        private void Medicine_update_Load(object sender, EventArgs e)
        {
            // Load is raised before the form is first shown, so this call runs before the user can
            // type in any control.
            clsIme.SetIme(this);
        }

        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void textBox_name_TextChanged(object sender, EventArgs e)
        {

            // An empty box skips the search, so the grid keeps whatever rows it last showed.
            if (textBox_name.Text != "")
            {
                OleDbConnection conn = ConnClass.DataConn();
                conn.Open();
                OleDbDataAdapter odda = new OleDbDataAdapter("select id,name,factor,unit,standard,price from medicine where name like ?", conn);
                // Wrapping the text in % makes this a substring match: typing "ami" finds every
                // name that contains "ami".
                odda.SelectCommand.Parameters.AddWithValue("@name", "%" + textBox_name.Text + "%");
                DataSet_medicine_update ds1 = new DataSet_medicine_update();
                odda.Fill(ds1);

                // Binds the set's second table, the one that receives the rows this Fill adds.
                DataTable dt1 = ds1.Tables[1];

                dataGridView_medicine_update.DataSource = dt1;
                conn.Close();
            }

        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            OleDbConnection conn = ConnClass.DataConn();
            conn.Open();

            // Every row is visited and only ticked ones are written, so each ticked row gets its
            // own UPDATE and its own message box.
            for (int i = 0; i < dataGridView_medicine_update.Rows.Count; i++)
            {
                if (Convert.ToInt32(dataGridView_medicine_update.Rows[i].Cells["indexDataGridViewCheckBoxColumn"].Value) == 1)
                {
                    try
                    {
                        string Name = dataGridView_medicine_update.Rows[i].Cells["nameDataGridViewTextBoxColumn"].Value.ToString();
                        string factor = dataGridView_medicine_update.Rows[i].Cells["factorDataGridViewTextBoxColumn"].Value.ToString();
                        string standard = dataGridView_medicine_update.Rows[i].Cells["standardDataGridViewTextBoxColumn"].Value.ToString();
                        string unit = dataGridView_medicine_update.Rows[i].Cells["unitDataGridViewTextBoxColumn"].Value.ToString();
                        double price = Convert.ToDouble(dataGridView_medicine_update.Rows[i].Cells["priceDataGridViewTextBoxColumn"].Value.ToString());
                        int id = Convert.ToInt32(dataGridView_medicine_update.Rows[i].Cells["idDataGridViewTextBoxColumn"].Value.ToString());

                        // OleDb binds ? placeholders by position and ignores the parameter names,
                        // so the AddWithValue calls below must stay in this order: name, factor,
                        // unit, standard, price, id.
                        string thissql = "update medicine set name=?,factor=?,unit=?,standard=?,price=? where id=?";
                        OleDbCommand thiscmd = new OleDbCommand(thissql, conn);
                        thiscmd.Parameters.AddWithValue("@name", Name);
                        thiscmd.Parameters.AddWithValue("@factor", factor);
                        thiscmd.Parameters.AddWithValue("@unit", unit);
                        thiscmd.Parameters.AddWithValue("@standard", standard);
                        thiscmd.Parameters.AddWithValue("@price", price);
                        thiscmd.Parameters.AddWithValue("@id", id);
                        thiscmd.ExecuteNonQuery();
                        MessageBox.Show("修改成功！");
                    }
                    catch
                    {
                        // Grid index i counts from 0, so the failing row at index 2 is reported to
                        // the user as row 3.
                        int rowNumber = i + 1;
                        MessageBox.Show("您输入的第" + rowNumber + "行的字符串不正确！");
                    }
                }

            }

            conn.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            OleDbConnection conn = ConnClass.DataConn();
            conn.Open();

            for (int i = 0; i < dataGridView_medicine_update.Rows.Count; i++)
            {
                // The same tick test as the modify loop: only cells holding "1" are deleted.
                if (Convert.ToInt32(dataGridView_medicine_update.Rows[i].Cells["indexDataGridViewCheckBoxColumn"].Value) == 1)
                {
                    try
                    {
                        int id = Convert.ToInt32(dataGridView_medicine_update.Rows[i].Cells["idDataGridViewTextBoxColumn"].Value.ToString());

                        // The id has already passed through Convert.ToInt32, so only an integer is
                        // appended to this text.
                        string thissql = "delete * from medicine where id=" + id;

                        OleDbCommand thiscmd = new OleDbCommand(thissql, conn);
                        thiscmd.ExecuteNonQuery();

                        MessageBox.Show("删除成功！");
                    }
                    catch
                    {
                        // A failed row is reported and skipped, and the rows after it are still
                        // processed.
                        MessageBox.Show("第" + (i + 1) + "行删除失败！");
                    }
                }

            }

            // Re-runs the current search once, after the loop, so the grid drops the deleted rows
            // without clearing the ticks that the loop still reads.
            OleDbDataAdapter odda = new OleDbDataAdapter("select id,name,factor,unit,standard,price from medicine where name like ?", conn);
            odda.SelectCommand.Parameters.AddWithValue("@name", "%" + textBox_name.Text + "%");
            DataSet_medicine_update ds1 = new DataSet_medicine_update();
            odda.Fill(ds1);

            DataTable dt1 = ds1.Tables[1];

            dataGridView_medicine_update.DataSource = dt1;
            conn.Close();
        }

        private void button3_Click(object sender, EventArgs e)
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
        /// AllowUserToAddRows is false, so Rows.Count in the loops is the number of fetched rows,
        /// with no blank new-entry row at the end.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Medicine_update));
            this.menuStrip1 = new MenuStrip();
            this.退出ToolStripMenuItem = new ToolStripMenuItem();
            this.textBox_name = new TextBox();
            this.label7 = new Label();
            this.statusStrip1 = new StatusStrip();
            this.dataGridView_medicine_update = new DataGridView();
            this.indexDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            this.nameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.factorDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.standardDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.unitDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.priceDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.idDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.dataSet_medicine_update = new DataSet_medicine_update();
            this.button1 = new Button();
            this.button2 = new Button();
            this.button3 = new Button();
            this.menuStrip1.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView_medicine_update)).BeginInit();
            ((ISupportInitialize)(this.dataSet_medicine_update)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.退出ToolStripMenuItem});
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(736, 25);
            this.menuStrip1.TabIndex = 15;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Size = new Size(44, 21);
            this.退出ToolStripMenuItem.Text = "退出";
            this.退出ToolStripMenuItem.Click += new EventHandler(this.退出ToolStripMenuItem_Click);
            // 
            // textBox_name
            // 
            this.textBox_name.Location = new Point(124, 39);
            this.textBox_name.Name = "textBox_name";
            this.textBox_name.Size = new Size(294, 21);
            this.textBox_name.TabIndex = 14;
            this.textBox_name.TextChanged += new EventHandler(this.textBox_name_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(27, 42);
            this.label7.Name = "label7";
            this.label7.Size = new Size(53, 12);
            this.label7.TabIndex = 13;
            this.label7.Text = "商品名称";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new Point(0, 349);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(736, 22);
            this.statusStrip1.TabIndex = 17;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // dataGridView_medicine_update
            // 
            this.dataGridView_medicine_update.AllowUserToAddRows = false;
            this.dataGridView_medicine_update.AllowUserToOrderColumns = true;
            this.dataGridView_medicine_update.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView_medicine_update.BackgroundColor = SystemColors.Control;
            this.dataGridView_medicine_update.BorderStyle = BorderStyle.Fixed3D;
            this.dataGridView_medicine_update.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_medicine_update.Columns.AddRange(new DataGridViewColumn[] {
            this.indexDataGridViewCheckBoxColumn,
            this.nameDataGridViewTextBoxColumn,
            this.factorDataGridViewTextBoxColumn,
            this.standardDataGridViewTextBoxColumn,
            this.unitDataGridViewTextBoxColumn,
            this.priceDataGridViewTextBoxColumn,
            this.idDataGridViewTextBoxColumn});
            this.dataGridView_medicine_update.Location = new Point(20, 80);
            this.dataGridView_medicine_update.Margin = new Padding(0);
            this.dataGridView_medicine_update.Name = "dataGridView_medicine_update";
            this.dataGridView_medicine_update.RowHeadersWidth = 4;
            this.dataGridView_medicine_update.RowTemplate.Height = 23;
            this.dataGridView_medicine_update.ShowCellToolTips = false;
            this.dataGridView_medicine_update.Size = new Size(698, 223);
            this.dataGridView_medicine_update.TabIndex = 18;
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
            this.nameDataGridViewTextBoxColumn.HeaderText = "商品名称";
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.Width = 230;
            // 
            // factorDataGridViewTextBoxColumn
            // 
            this.factorDataGridViewTextBoxColumn.DataPropertyName = "factor";
            this.factorDataGridViewTextBoxColumn.HeaderText = "生产厂家";
            this.factorDataGridViewTextBoxColumn.Name = "factorDataGridViewTextBoxColumn";
            this.factorDataGridViewTextBoxColumn.Width = 130;
            // 
            // standardDataGridViewTextBoxColumn
            // 
            this.standardDataGridViewTextBoxColumn.DataPropertyName = "standard";
            this.standardDataGridViewTextBoxColumn.HeaderText = "商品规格";
            this.standardDataGridViewTextBoxColumn.Name = "standardDataGridViewTextBoxColumn";
            this.standardDataGridViewTextBoxColumn.Width = 120;
            // 
            // unitDataGridViewTextBoxColumn
            // 
            this.unitDataGridViewTextBoxColumn.DataPropertyName = "unit";
            this.unitDataGridViewTextBoxColumn.HeaderText = "单位";
            this.unitDataGridViewTextBoxColumn.Name = "unitDataGridViewTextBoxColumn";
            this.unitDataGridViewTextBoxColumn.Width = 65;
            // 
            // priceDataGridViewTextBoxColumn
            // 
            this.priceDataGridViewTextBoxColumn.DataPropertyName = "price";
            this.priceDataGridViewTextBoxColumn.HeaderText = "单价";
            this.priceDataGridViewTextBoxColumn.Name = "priceDataGridViewTextBoxColumn";
            this.priceDataGridViewTextBoxColumn.Width = 65;
            // 
            // idDataGridViewTextBoxColumn
            // 
            this.idDataGridViewTextBoxColumn.DataPropertyName = "id";
            this.idDataGridViewTextBoxColumn.HeaderText = "编号";
            this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            this.idDataGridViewTextBoxColumn.ReadOnly = true;
            this.idDataGridViewTextBoxColumn.Width = 55;
            // 
            // dataSet_medicine_update
            // 
            this.dataSet_medicine_update.DataSetName = "DataSet_medicine_update";
            this.dataSet_medicine_update.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // button1
            // 
            this.button1.Location = new Point(60, 313);
            this.button1.Name = "button1";
            this.button1.Size = new Size(116, 23);
            this.button1.TabIndex = 19;
            this.button1.Text = "修改选中项";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click_1);
            // 
            // button2
            // 
            this.button2.Location = new Point(303, 313);
            this.button2.Name = "button2";
            this.button2.Size = new Size(115, 23);
            this.button2.TabIndex = 20;
            this.button2.Text = "删除选中项";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Location = new Point(529, 313);
            this.button3.Name = "button3";
            this.button3.Size = new Size(98, 23);
            this.button3.TabIndex = 21;
            this.button3.Text = "取消退出";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // Medicine_update
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(192, 255, 192);
            this.ClientSize = new Size(736, 371);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.dataGridView_medicine_update);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.textBox_name);
            this.Controls.Add(this.label7);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "Medicine_update";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "商品信息更改";
            this.Load += new EventHandler(this.Medicine_update_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((ISupportInitialize)(this.dataGridView_medicine_update)).EndInit();
            ((ISupportInitialize)(this.dataSet_medicine_update)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
