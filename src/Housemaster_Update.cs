/*
 * Edits households found by part of the householder's name. Each keystroke in the name box runs a
 * LIKE query on housemaster and binds the result to the grid. The save button walks every grid
 * row; for each ticked row it renames the householder's own shopper row in suffer, then writes the
 * name and address back to housemaster, in that order. One connection is opened per save and
 * shared by all rows.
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
    /// 户主信息修改：按姓名的一部分查找户主，勾选的行写回姓名和住址（户主本人这个购物者随之改名）。
    /// </summary>
    public class Housemaster_Update : Form
    {
        private IContainer components;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem 退出ToolStripMenuItem;
        private Label label1;
        private TextBox textBox_name;
        private DataGridView dataGridView_housemaster_update;
        private DataGridViewCheckBoxColumn indexDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn addressDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn balanceDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private Button button1;
        private Button button2;

        public Housemaster_Update()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only sets the input method through clsIme; the grid stays empty until something is typed
        /// into the name box.
        /// </summary>
        private void Housemaster_Update_Load(object sender, EventArgs e)
        {
            clsIme.SetIme(this);
        }

        /// <summary>
        /// Runs on every keystroke and wraps the text as %text%, so typing 张 matches any name
        /// containing it. OleDb binds each ? placeholder by position, so the parameter name is
        /// ignored. When the box is cleared the grid keeps the previous result.
        /// </summary>
        private void textBox_name_TextChanged(object sender, EventArgs e)
        {
            if (textBox_name.Text != "")
            {
                OleDbConnection conn = ConnClass.DataConn();
                OleDbDataAdapter odda = new OleDbDataAdapter("select id,name,address,balance from housemaster where name like ?", conn);
                odda.SelectCommand.Parameters.AddWithValue("@name", "%" + textBox_name.Text + "%");
                DataSet ds = new DataSet();
                odda.Fill(ds);
                dataGridView_housemaster_update.DataSource = ds.Tables[0];
            }
        }

        /// <summary>
        /// A ticked check box cell holds the string "1", which Convert.ToInt32 turns into 1. An
        /// unticked cell holds null or "0", and both give 0.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            OleDbConnection conn = ConnClass.DataConn();
            conn.Open();
            for (int i = 0; i < dataGridView_housemaster_update.Rows.Count; i++)
            {
                DataGridViewRow row = dataGridView_housemaster_update.Rows[i];
                if (Convert.ToInt32(row.Cells["indexDataGridViewCheckBoxColumn"].Value) == 1)
                {
                    string name = row.Cells["nameDataGridViewTextBoxColumn"].Value.ToString().Trim();
                    // A blank name skips only this row and shows its 1-based row number; other
                    // ticked rows are still saved.
                    if (name == "")
                    {
                        int rowNumber = i + 1;
                        MessageBox.Show("您输入的第" + rowNumber + "行的户主姓名为空！");
                        continue;
                    }
                    object id = row.Cells["idDataGridViewTextBoxColumn"].Value;
                    // 户主本人也是这一户的购物者，一并改名，临时还款按户主姓名查找购物者。
                    OleDbCommand cmd1 = new OleDbCommand("update suffer set name=? where housemaster_id=? and name=(select name from housemaster where id=?)", conn);
                    cmd1.Parameters.AddWithValue("@name", name);
                    cmd1.Parameters.AddWithValue("@housemaster_id", id);
                    cmd1.Parameters.AddWithValue("@id", id);
                    cmd1.ExecuteNonQuery();
                    // The suffer update must run before this one because its subquery reads the
                    // old name from housemaster. For example, if household 7 is renamed from A to
                    // B, suffer rows of household 7 named A become B. With the two updates
                    // swapped, the subquery would already return B and no shopper would change.
                    OleDbCommand cmd = new OleDbCommand("update housemaster set name=?,address=? where id=?", conn);
                    cmd.Parameters.AddWithValue("@name", name);
                    cmd.Parameters.AddWithValue("@address", row.Cells["addressDataGridViewTextBoxColumn"].Value.ToString());
                    cmd.Parameters.AddWithValue("@id", id);
                    cmd.ExecuteNonQuery();
                    MessageBox.Show("修改成功！");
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
            this.label1 = new Label();
            this.textBox_name = new TextBox();
            this.dataGridView_housemaster_update = new DataGridView();
            this.indexDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            this.nameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.addressDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.balanceDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.idDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.button1 = new Button();
            this.button2 = new Button();
            this.menuStrip1.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView_housemaster_update)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.退出ToolStripMenuItem});
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(520, 25);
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
            // textBox_name
            // 
            this.textBox_name.Location = new Point(100, 39);
            this.textBox_name.Name = "textBox_name";
            this.textBox_name.Size = new Size(200, 21);
            this.textBox_name.TabIndex = 1;
            this.textBox_name.TextChanged += new EventHandler(this.textBox_name_TextChanged);
            // 
            // dataGridView_housemaster_update
            // 
            this.dataGridView_housemaster_update.AllowUserToAddRows = false;
            this.dataGridView_housemaster_update.AutoGenerateColumns = false;
            this.dataGridView_housemaster_update.BackgroundColor = SystemColors.Control;
            this.dataGridView_housemaster_update.Columns.AddRange(new DataGridViewColumn[] {
            this.indexDataGridViewCheckBoxColumn,
            this.nameDataGridViewTextBoxColumn,
            this.addressDataGridViewTextBoxColumn,
            this.balanceDataGridViewTextBoxColumn,
            this.idDataGridViewTextBoxColumn});
            this.dataGridView_housemaster_update.Location = new Point(20, 75);
            this.dataGridView_housemaster_update.Name = "dataGridView_housemaster_update";
            this.dataGridView_housemaster_update.RowHeadersWidth = 4;
            this.dataGridView_housemaster_update.Size = new Size(480, 220);
            this.dataGridView_housemaster_update.TabIndex = 2;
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
            this.nameDataGridViewTextBoxColumn.HeaderText = "户主姓名";
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.Width = 120;
            // 
            // addressDataGridViewTextBoxColumn
            // 
            this.addressDataGridViewTextBoxColumn.DataPropertyName = "address";
            this.addressDataGridViewTextBoxColumn.HeaderText = "住址";
            this.addressDataGridViewTextBoxColumn.Name = "addressDataGridViewTextBoxColumn";
            this.addressDataGridViewTextBoxColumn.Width = 160;
            // 
            // balanceDataGridViewTextBoxColumn
            // 
            this.balanceDataGridViewTextBoxColumn.DataPropertyName = "balance";
            this.balanceDataGridViewTextBoxColumn.HeaderText = "欠款";
            this.balanceDataGridViewTextBoxColumn.Name = "balanceDataGridViewTextBoxColumn";
            this.balanceDataGridViewTextBoxColumn.ReadOnly = true;
            this.balanceDataGridViewTextBoxColumn.Width = 80;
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
            this.button1.Location = new Point(100, 305);
            this.button1.Name = "button1";
            this.button1.Size = new Size(100, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = "修改选中项";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new Point(320, 305);
            this.button2.Name = "button2";
            this.button2.Size = new Size(100, 23);
            this.button2.TabIndex = 4;
            this.button2.Text = "取消退出";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.退出ToolStripMenuItem_Click);
            // 
            // Housemaster_Update
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(192, 255, 192);
            this.ClientSize = new Size(520, 340);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.dataGridView_housemaster_update);
            this.Controls.Add(this.textBox_name);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Housemaster_Update";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "户主信息修改";
            this.Load += new EventHandler(this.Housemaster_Update_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((ISupportInitialize)(this.dataGridView_housemaster_update)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
