/*
 * Edits the shoppers of one household in a grid. Each keystroke in the housemaster box resolves
 * the id and reloads that household's suffer rows into the grid. The grid uses four hand-made
 * columns that map to name, relation and id by DataPropertyName, plus an unbound check column. The
 * button walks every row and updates each ticked row by its id.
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
    /// 购物者信息修改：按户主姓名列出这一户的购物者，勾选的行写回姓名和关系。
    /// </summary>
    public class Suffer_update : Form
    {
        private IContainer components;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem 退出ToolStripMenuItem;
        private Label label1;
        private TextBox textBox_housemaster_name;
        private Label label2;
        private DataGridView dataGridView_suffer_update;
        private DataGridViewCheckBoxColumn indexDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn relationDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private Button button1;
        private Button button2;

        public Suffer_update()
        {
            InitializeComponent();
        }

        private void Suffer_update_Load(object sender, EventArgs e)
        {
            clsIme.SetIme(this);
        }

        private void textBox_housemaster_name_TextChanged(object sender, EventArgs e)
        {
            OleDbConnection conn = ConnClass.DataConn();
            conn.Open();
            OleDbCommand cmd = new OleDbCommand("select id from housemaster where name=?", conn);
            cmd.Parameters.AddWithValue("@name", textBox_housemaster_name.Text.Trim());
            // A miss gives 0 through Convert.ToInt32(null), and the grid is then refilled with any
            // suffer rows whose housemaster_id is 0.
            int housemaster_id = Convert.ToInt32(cmd.ExecuteScalar());
            label2.Text = housemaster_id > 0 ? "存在！" : "不存在！";
            OleDbDataAdapter odda = new OleDbDataAdapter("select id,name,relation from suffer where housemaster_id=" + housemaster_id, conn);
            DataSet ds = new DataSet();
            odda.Fill(ds);
            // The check column is unbound, so every reload, even from one more keystroke, clears
            // all ticks.
            dataGridView_suffer_update.DataSource = ds.Tables[0];
            conn.Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            OleDbConnection conn = ConnClass.DataConn();
            conn.Open();
            for (int i = 0; i < dataGridView_suffer_update.Rows.Count; i++)
            {
                DataGridViewRow row = dataGridView_suffer_update.Rows[i];
                // A ticked cell holds the string "1" (TrueValue); an untouched cell is null, which
                // converts to 0, so untouched rows are skipped.
                if (Convert.ToInt32(row.Cells["indexDataGridViewCheckBoxColumn"].Value) == 1)
                {
                    // A DBNull name converts to "" and is caught by the empty check below.
                    string name = row.Cells["nameDataGridViewTextBoxColumn"].Value.ToString().Trim();
                    if (name == "")
                    {
                        // Rows are counted from 1 in the message, matching what the user sees.
                        int rowNumber = i + 1;
                        MessageBox.Show("您输入的第" + rowNumber + "行的购物者姓名为空！");
                        // Skipping only this row lets the other ticked rows still be saved.
                        continue;
                    }
                    OleDbCommand cmd = new OleDbCommand("update suffer set name=?,relation=? where id=?", conn);
                    cmd.Parameters.AddWithValue("@name", name);
                    cmd.Parameters.AddWithValue("@relation", row.Cells["relationDataGridViewTextBoxColumn"].Value.ToString());
                    // The id comes from the read-only column, so the row being edited cannot
                    // change which record is updated.
                    cmd.Parameters.AddWithValue("@id", row.Cells["idDataGridViewTextBoxColumn"].Value);
                    cmd.ExecuteNonQuery();
                    // One message is shown for each saved row, so ticking three rows gives three
                    // messages.
                    MessageBox.Show("修改成功！");
                }
            }
            conn.Close();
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
            this.dataGridView_suffer_update = new DataGridView();
            this.indexDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            this.nameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.relationDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.idDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.button1 = new Button();
            this.button2 = new Button();
            this.menuStrip1.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView_suffer_update)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.退出ToolStripMenuItem});
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(400, 25);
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
            this.label1.Location = new Point(27, 42);
            this.label1.Name = "label1";
            this.label1.Text = "户主姓名";
            // 
            // textBox_housemaster_name
            // 
            this.textBox_housemaster_name.Location = new Point(100, 39);
            this.textBox_housemaster_name.Name = "textBox_housemaster_name";
            this.textBox_housemaster_name.Size = new Size(120, 21);
            this.textBox_housemaster_name.TabIndex = 1;
            this.textBox_housemaster_name.TextChanged += new EventHandler(this.textBox_housemaster_name_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.Red;
            this.label2.Location = new Point(230, 42);
            this.label2.Name = "label2";
            this.label2.Text = "请填写户主";
            // 
            // dataGridView_suffer_update
            // 
            this.dataGridView_suffer_update.AllowUserToAddRows = false;
            this.dataGridView_suffer_update.AutoGenerateColumns = false;
            this.dataGridView_suffer_update.BackgroundColor = SystemColors.Control;
            this.dataGridView_suffer_update.Columns.AddRange(new DataGridViewColumn[] {
            this.indexDataGridViewCheckBoxColumn,
            this.nameDataGridViewTextBoxColumn,
            this.relationDataGridViewTextBoxColumn,
            this.idDataGridViewTextBoxColumn});
            this.dataGridView_suffer_update.Location = new Point(20, 75);
            this.dataGridView_suffer_update.Name = "dataGridView_suffer_update";
            this.dataGridView_suffer_update.RowHeadersWidth = 4;
            this.dataGridView_suffer_update.Size = new Size(360, 200);
            this.dataGridView_suffer_update.TabIndex = 2;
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
            this.nameDataGridViewTextBoxColumn.HeaderText = "购物者姓名";
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.Width = 120;
            // 
            // relationDataGridViewTextBoxColumn
            // 
            this.relationDataGridViewTextBoxColumn.DataPropertyName = "relation";
            this.relationDataGridViewTextBoxColumn.HeaderText = "与户主关系";
            this.relationDataGridViewTextBoxColumn.Name = "relationDataGridViewTextBoxColumn";
            this.relationDataGridViewTextBoxColumn.Width = 120;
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
            this.button1.Location = new Point(70, 285);
            this.button1.Name = "button1";
            this.button1.Size = new Size(100, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = "修改选中项";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new Point(230, 285);
            this.button2.Name = "button2";
            this.button2.Size = new Size(100, 23);
            this.button2.TabIndex = 4;
            this.button2.Text = "取消退出";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.退出ToolStripMenuItem_Click);
            // 
            // Suffer_update
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(192, 255, 192);
            this.ClientSize = new Size(400, 320);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.dataGridView_suffer_update);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox_housemaster_name);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Suffer_update";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "购物者信息修改";
            this.Load += new EventHandler(this.Suffer_update_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((ISupportInitialize)(this.dataGridView_suffer_update)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
