/*
 * Shows a householder's current balance and the bills recorded since their latest repayment. Each
 * edit of the name box looks up id and balance by exact name and reports whether the name exists.
 * It then takes the newest Encash time for that id and loads the later balance rows, joined to
 * suffer names, into the grid. An unknown name restores the prompt, sets the balance label to 0000
 * and clears the grid. Each edit opens its own connection and closes it at the end.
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
    /// 按照户主查询：户主上次还款之后的账单（购物者、时间、金额、备注）和现在的欠款。
    /// </summary>
    public class Select_fare_by_housemaster : Form
    {
        private IContainer components;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem 退出ToolStripMenuItem;
        private Label label1;
        private TextBox textBox_housemaster_name;
        private Label label2;
        private Label label3;
        private Label label_balance;
        private DataGridView dataGridView_balance;
        private DataGridViewTextBoxColumn suffer_nameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn timeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn moneyDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn diognoseDataGridViewTextBoxColumn;

        public Select_fare_by_housemaster()
        {
            InitializeComponent();
        }

        private void Select_fare_by_housemaster_Load(object sender, EventArgs e)
        {
            clsIme.SetIme(this);
        }

        private void textBox_housemaster_name_TextChanged(object sender, EventArgs e)
        {
            OleDbConnection conn = ConnClass.DataConn();
            conn.Open();
            OleDbDataAdapter odda = new OleDbDataAdapter("select id,balance from housemaster where name=?", conn);
            odda.SelectCommand.Parameters.AddWithValue("@name", textBox_housemaster_name.Text);
            DataSet ds = new DataSet();
            odda.Fill(ds);
            if (ds.Tables[0].Rows.Count > 0)
            {
                label2.Text = "这个户主存在！";
                // If several householders share the name, only the first row returned is used.
                int housemaster_id = Convert.ToInt32(ds.Tables[0].Rows[0][0].ToString());
                label_balance.Text = ds.Tables[0].Rows[0][1].ToString();

                // 没有还过钱的户主列出全部账单。
                DateTime last_encash_time = DateTime.MinValue;
                // Sorting by time, then id, both descending, makes ExecuteScalar return the newest
                // repayment time. When two repayments share a time, the higher id wins.
                OleDbCommand cmd = new OleDbCommand("select time from Encash where housemaster_id=" + housemaster_id + " order by time desc,id desc", conn);
                object time = cmd.ExecuteScalar();
                // A null result means no repayment rows, so MinValue stays and every bill passes
                // the later time filter.
                if (time != null)
                {
                    last_encash_time = Convert.ToDateTime(time.ToString());
                }
                // The comparison is strict, so a bill stamped at exactly the repayment time is
                // left out. The inner join also drops bills whose suffer_id matches no suffer row.
                OleDbDataAdapter odda1 = new OleDbDataAdapter("select suffer.name as suffer_name,balance.time,balance.money,balance.diognose from balance inner join suffer on balance.suffer_id=suffer.id where balance.housemaster_id=" + housemaster_id + " and balance.time>? order by balance.id", conn);
                // Typing the parameter as Date makes the comparison work on date values rather
                // than text.
                odda1.SelectCommand.Parameters.Add("@time", OleDbType.Date).Value = last_encash_time;
                DataSet ds1 = new DataSet();
                odda1.Fill(ds1);
                dataGridView_balance.DataSource = ds1.Tables[0];
            }
            else
            {
                label2.Text = "请填入正确的户主姓名!";
                label_balance.Text = "0000";
                dataGridView_balance.DataSource = null;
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
            this.textBox_housemaster_name = new TextBox();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label_balance = new Label();
            this.dataGridView_balance = new DataGridView();
            this.suffer_nameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.timeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.moneyDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.diognoseDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.menuStrip1.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView_balance)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.退出ToolStripMenuItem});
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(560, 25);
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
            this.label1.Location = new Point(11, 42);
            this.label1.Name = "label1";
            this.label1.Text = "户主姓名";
            // 
            // textBox_housemaster_name
            // 
            this.textBox_housemaster_name.Location = new Point(70, 39);
            this.textBox_housemaster_name.Name = "textBox_housemaster_name";
            this.textBox_housemaster_name.Size = new Size(100, 21);
            this.textBox_housemaster_name.TabIndex = 1;
            this.textBox_housemaster_name.TextChanged += new EventHandler(this.textBox_housemaster_name_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.Red;
            this.label2.Location = new Point(180, 42);
            this.label2.Name = "label2";
            this.label2.Text = "请填入正确的户主姓名";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(360, 42);
            this.label3.Name = "label3";
            this.label3.Text = "欠款（元）";
            // 
            // label_balance
            // 
            this.label_balance.AutoSize = true;
            this.label_balance.ForeColor = Color.Red;
            this.label_balance.Location = new Point(430, 42);
            this.label_balance.Name = "label_balance";
            this.label_balance.Text = "0000";
            // 
            // dataGridView_balance
            // 
            this.dataGridView_balance.AllowUserToAddRows = false;
            this.dataGridView_balance.AutoGenerateColumns = false;
            this.dataGridView_balance.BackgroundColor = SystemColors.Control;
            this.dataGridView_balance.Columns.AddRange(new DataGridViewColumn[] {
            this.suffer_nameDataGridViewTextBoxColumn,
            this.timeDataGridViewTextBoxColumn,
            this.moneyDataGridViewTextBoxColumn,
            this.diognoseDataGridViewTextBoxColumn});
            this.dataGridView_balance.Location = new Point(12, 70);
            this.dataGridView_balance.Name = "dataGridView_balance";
            this.dataGridView_balance.ReadOnly = true;
            this.dataGridView_balance.RowHeadersWidth = 4;
            this.dataGridView_balance.Size = new Size(536, 280);
            this.dataGridView_balance.TabIndex = 2;
            // 
            // suffer_nameDataGridViewTextBoxColumn
            // 
            this.suffer_nameDataGridViewTextBoxColumn.DataPropertyName = "suffer_name";
            this.suffer_nameDataGridViewTextBoxColumn.HeaderText = "购物者";
            this.suffer_nameDataGridViewTextBoxColumn.Name = "suffer_nameDataGridViewTextBoxColumn";
            // 
            // timeDataGridViewTextBoxColumn
            // 
            this.timeDataGridViewTextBoxColumn.DataPropertyName = "time";
            this.timeDataGridViewTextBoxColumn.HeaderText = "时间";
            this.timeDataGridViewTextBoxColumn.Name = "timeDataGridViewTextBoxColumn";
            this.timeDataGridViewTextBoxColumn.Width = 150;
            // 
            // moneyDataGridViewTextBoxColumn
            // 
            this.moneyDataGridViewTextBoxColumn.DataPropertyName = "money";
            this.moneyDataGridViewTextBoxColumn.HeaderText = "金额";
            this.moneyDataGridViewTextBoxColumn.Name = "moneyDataGridViewTextBoxColumn";
            this.moneyDataGridViewTextBoxColumn.Width = 80;
            // 
            // diognoseDataGridViewTextBoxColumn
            // 
            this.diognoseDataGridViewTextBoxColumn.DataPropertyName = "diognose";
            this.diognoseDataGridViewTextBoxColumn.HeaderText = "备注";
            this.diognoseDataGridViewTextBoxColumn.Name = "diognoseDataGridViewTextBoxColumn";
            this.diognoseDataGridViewTextBoxColumn.Width = 180;
            // 
            // Select_fare_by_housemaster
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(192, 255, 192);
            this.ClientSize = new Size(560, 365);
            this.Controls.Add(this.dataGridView_balance);
            this.Controls.Add(this.label_balance);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox_housemaster_name);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Select_fare_by_housemaster";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "按照户主查询";
            this.Load += new EventHandler(this.Select_fare_by_housemaster_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((ISupportInitialize)(this.dataGridView_balance)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
