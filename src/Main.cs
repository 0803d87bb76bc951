/*
 * Records goods bought against a household account. The household name typed in the text box is
 * looked up, and that household's shoppers fill the combo box. The confirm button then fixes the
 * shopper id and entry time and enables the two goods panels. Goods are searched by name, picked
 * into the entry fields, and written as rows of the balance_temporary table; that table is the
 * shared bag, and the bag grid and totals are reloaded from it after each change. Committing
 * writes one balance row, adds the money to the household balance, reads the new balance id back,
 * writes one balance_particular row per bag item (plus a 折扣 row when the amount received differs
 * from the total), and empties the bag. The menu opens other forms, and backup and restore copy
 * db_Clinic.mdb in the startup folder.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Data.OleDb;
using Sunisoft.IrisSkin;
using System.IO;
using Clinic.BaseClass;

namespace Clinic
{
    public partial class Main : Form
    {

        /// <summary>
        /// Id of the goods now shown in the entry fields; 0 means nothing is chosen, and the
        /// add-to-bag button refuses to add in that case. It is set by an exact name match, a
        /// double-click or Enter in the search grid, and reset to 0 after each add or failed
        /// search.
        /// </summary>
        private int medicine_id;
        /// <summary>
        /// Only assigned inside the commit loops, from the price column of each bag row, just
        /// before that row's balance_particular insert.
        /// </summary>
        private double medicine_price = 0;
        /// <summary>
        /// Set by the household lookup only when the typed name matches; a name that stops matching
        /// leaves the last found id in place. The shopper query, the commit inserts and the balance
        /// update all use it.
        /// </summary>
        private int balance_housemaster_id;
        /// <summary>
        /// Set by the confirm button from the shopper chosen for the current household, and written
        /// into every balance and balance_particular row of the commit.
        /// </summary>
        private int balance_suffer_id;
        /// <summary>
        /// Id of the balance row just inserted, found again by matching household, shopper, money
        /// and time, then copied into each detail row.
        /// </summary>
        private int balance_id;
        private double amount;//记账项目数量
        /// <summary>
        /// This and medicine_unit are set when goods are picked in the search grid, and overwritten
        /// per row in the commit loop. The commit always uses the values read from the bag query,
        /// not the values from the picker.
        /// </summary>
        private string medicine_name="";
        private string medicine_unit="";
        /// <summary>
        /// Set to DateTime.Now by the confirm button. The same value becomes the time of the
        /// balance row and its detail rows, and it is part of the query that reads the balance id
        /// back.
        /// </summary>
        private DateTime cure_time;//开处方时间
        /// <summary>
        /// Kept as a field so the skin engine lives as long as the main form.
        /// </summary>
        SkinEngine se;
        public Main()
        {
            // The designer controls must exist before the skin is applied and before the title
            // data is loaded.
            InitializeComponent();
            this.se = new SkinEngine();
            this.se.SkinAllForm = true;
            // A relative path, so the skin file is looked up under lib in the current working
            // directory.
            this.se.SkinFile = "lib\\MSN.ssk";
            // Runs once, at construction, and stores the result in the shared CVariables.超市名称.
            SetClinicName();
        }
        //读取并设置超市名称
        private void SetClinicName()
        {
            // Any failure, including a query that returns no rows (Rows[0] then throws), falls
            // through to the default name 本超市.
            try
            {
                OleDbConnection con = ConnClass.DataConn();
                con.Open();
                OleDbDataAdapter da = new OleDbDataAdapter("select qwe from zxc where kew='owner01'", con);
                DataSet ds = new DataSet();
                da.Fill(ds);
                // Only the first column of the first row is used, whatever the number of rows.
                CVariables.超市名称 = ds.Tables[0].Rows[0][0].ToString();
                con.Close();
            }
            catch
            {
                CVariables.超市名称 =  "本超市";
            }
        }
        /// <summary>
        /// 商品信息录入
        /// </summary>
        private void 商品信息录入ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each menu handler here builds a new non-modal form and shows it, so repeated clicks
            // open further independent windows.
            Medicine_insert medicine_insert = new Medicine_insert();
            medicine_insert.Show();
        }
        /// <summary>
        /// 程序退出
        /// </summary>    
        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 户主信息录入
        /// </summary>
        private void 户主信息录入ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Housemaster_insert housemaster_insert = new Housemaster_insert();
            housemaster_insert.Show();
        }
        /// <summary>
        /// 购物者信息录入
        /// </summary>
        private void 购物者信息录入ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Suffer_insert suffer_insert = new Suffer_insert();
            suffer_insert.Show();
        }
        /// <summary>
        /// 查询购物者
        /// </summary>
        private void textBox_balance_housemaster_name_TextChanged(object sender, EventArgs e)
        {
            // Runs on every keystroke, so each character typed triggers a fresh database lookup;
            // leading and trailing spaces are ignored.
            String name = textBox_balance_housemaster_name.Text.Trim();
            OleDbConnection con = ConnClass.DataConn();
            con.Open();
            // A count is taken first so the id query below is only read when at least one row
            // exists.
            OleDbCommand cmd = new OleDbCommand("select count(*) from housemaster where name=?", con);
            cmd.Parameters.AddWithValue("@name", name);

            int te = Convert.ToInt32(cmd.ExecuteScalar());
            //判断是否成功读取出户主信息
            if (te > 0)
            {
                OleDbDataAdapter da = new OleDbDataAdapter("select id,balance from housemaster where name=?", con);
                da.SelectCommand.Parameters.AddWithValue("@name", name);
                DataSet ds = new DataSet();
                da.Fill(ds);
                // If several households share the name, the first row returned supplies the id.
                balance_housemaster_id = Convert.ToInt32(ds.Tables[0].Rows[0][0].ToString());

                // The household id is an int concatenated into the SQL, so it cannot carry text
                // into the query.
                OleDbDataAdapter da1 = new OleDbDataAdapter("select name from suffer where housemaster_id=" + balance_housemaster_id, con);
                DataSet ds1 = new DataSet();
                da1.Fill(ds1);
                //绑定与户主相对应的购物者姓名下拉菜单
                this.comboBox_balance_suffer_name.DataSource = ds1.Tables[0];
                this.comboBox_balance_suffer_name.DisplayMember = "name";
                //户主的商品信息录入栏，出现“确定”按钮。
                button_housemaster_suffer.Visible = true;
            }
            else
            {
                // No match: the shoppers are unbound, the confirm button is hidden and both goods
                // panels are disabled, so nothing can be entered for an unknown household.
                this.comboBox_balance_suffer_name.DataSource = null ;
                button_housemaster_suffer.Visible = false;
                comboBox_balance_suffer_name.Text = "请选择";
                groupBox_balance_medicine_insert.Enabled = false;
                groupBox_balance_medicine_box.Enabled = false;
            }

            con.Close();
        }
        /// <summary>
        /// 查询商品信息
        /// </summary>
        private void textBox_balance_medicine_name_TextChanged(object sender, EventArgs e)
        {

            // Empty text does nothing, so clearing the box (as the add button and the commit do)
            // leaves the grid and entry fields as they are.
            if (textBox_balance_medicine_name.Text != "")
            {
                OleDbConnection con = ConnClass.DataConn();
                con.Open();
                //判断是否添加了要查询商品的信息
                OleDbCommand cmd = new OleDbCommand("select count(*) from medicine where name like ?", con);
                // The typed text is wrapped in % so LIKE matches it anywhere in the name; the same
                // pattern is used for the count and for the rows.
                cmd.Parameters.AddWithValue("@name", "%" + textBox_balance_medicine_name.Text + "%");

                int s = Convert.ToInt32(cmd.ExecuteScalar());
                if (s > 0)
                {
                    OleDbDataAdapter da = new OleDbDataAdapter("select name,factor,price,unit,standard,id from medicine where name like ?", con);
                    da.SelectCommand.Parameters.AddWithValue("@name", "%" + textBox_balance_medicine_name.Text + "%");

                    DataSet_medicine_select ds = new DataSet_medicine_select();
                    da.Fill(ds);
                    // The grid is bound to the second table of the typed set, Tables[1]. Every
                    // fill of a typed set in this form uses that same index.
                    System.Data.DataTable dt = ds.Tables[1];
                    dataGridView_medicine_select.DataSource = dt;

                    // The chosen item is cleared on every new search, so goods from an earlier
                    // search cannot be added by mistake. Setting the price to 0 before the amount
                    // keeps the amount handler's total at 0.
                    label_balance_medicine_name.Text = "商品名称";//绑定商品名称
                    label_balance_medicine_price.Text = "0";//绑定价格
                    label_balance_medicine_unit.Text = "单位";//绑定单位
                    textBox_balance_medicine_amount.Text = "0";
                    medicine_id = 0;
                    // Auto-selection needs exactly one LIKE match that is also an exact name
                    // match. Typing abc when the only match is abcd gives s = 1 but s5 = 0, so the
                    // user must still pick the row from the grid.
                    if (s == 1)   //如果只查到一种商品
                    {
                        OleDbCommand cmd1 = new OleDbCommand("select count(*) from medicine where name =?", con);
                        cmd1.Parameters.AddWithValue("@name", textBox_balance_medicine_name.Text);
                        int s5 = Convert.ToInt32(cmd1.ExecuteScalar());
                        if (s5 > 0)
                        {
                            OleDbDataAdapter da1 = new OleDbDataAdapter("select name,price,unit,id from medicine where name =?", con);
                            da1.SelectCommand.Parameters.AddWithValue("@name", textBox_balance_medicine_name.Text);

                            DataSet ds1 = new DataSet();
                            da1.Fill(ds1);
                            label_balance_medicine_name.Text = ds1.Tables[0].Rows[0][0].ToString();//绑定商品名称
                            // The price label is set before the amount so that the amount
                            // TextChanged handler computes price × 1 from the new price.
                            label_balance_medicine_price.Text = ds1.Tables[0].Rows[0][1].ToString();//绑定价格
                            label_balance_medicine_unit.Text = ds1.Tables[0].Rows[0][2].ToString();//绑定单位
                            textBox_balance_medicine_amount.Text = "1";
                            medicine_id = Convert.ToInt32(ds1.Tables[0].Rows[0][3].ToString());
                            label_balance_medicine_all_money.Text = ds1.Tables[0].Rows[0][1].ToString();
                            
                        }
                    }
                }
                else
                    {
                        // No LIKE match: the entry fields go back to placeholders and medicine_id
                        // to 0, so the add button will refuse.
                        label_balance_medicine_name.Text = "名称";//绑定商品名称
                        label_balance_medicine_price.Text = "0";//绑定价格
                        label_balance_medicine_unit.Text = "单位";//绑定单位
                        label_balance_medicine_all_money.Text = "0";//绑定合计
                        textBox_balance_medicine_amount.Text = "0";
                        label_balance_medicine_all_money.Text = "0";
                        medicine_id = 0;
                    }
                    con.Close();
            }
        }
        /// <summary>
        /// 添加信息到临时表。
        /// </summary>
        private void button_balance_temporary_insert_Click(object sender, EventArgs e)
        {
            if (medicine_id != 0)
            {
                OleDbConnection con = ConnClass.DataConn();
                con.Open();
                // The goods id is concatenated; amount and price are OleDb positional parameters,
                // so the AddWithValue calls must stay in the same order as the two ? marks. Both
                // values are passed as the text shown on screen.
                OleDbCommand cmd4 = new OleDbCommand("insert into balance_temporary([medicine_id],[amount],[medicine_price]) values('" + medicine_id + "',?,?)", con);
                cmd4.Parameters.AddWithValue("@amount", textBox_balance_medicine_amount.Text);
                cmd4.Parameters.AddWithValue("@medicine_price", label_balance_medicine_price.Text);
                //对重复添加的商品信息进行判断
                try
                {
                    cmd4.ExecuteNonQuery();
                }
                catch
                {
                    MessageBox.Show("您已经添加此商品了，请重新填写！");
                }
                con.Close();

                // The entry fields are reset after each attempt, so the next add needs a fresh
                // pick.
                label_balance_medicine_name.Text = "名称";//绑定商品名称
                label_balance_medicine_price.Text = "0";//绑定价格
                label_balance_medicine_unit.Text = "单位";//绑定单位
                label_balance_medicine_all_money.Text = "0";//绑定合计
                textBox_balance_medicine_amount.Text = "0";
                medicine_id = 0;
                //在记账信息录入处添加购物袋里的商品信息
                OleDbDataAdapter da = new OleDbDataAdapter("select balance_temporary.medicine_id,medicine.name,medicine.factor,medicine.unit,medicine.standard,balance_temporary.medicine_price as price,balance_temporary.amount as medicine_amount,balance_temporary.medicine_price*balance_temporary.amount as all_money from balance_temporary inner join medicine  on balance_temporary.medicine_id=medicine.id", con);

                DataSet_balance_temporary ds = new DataSet_balance_temporary();
                da.Fill(ds);
                // The joined rows give price, amount and price×amount per item, and the grid
                // columns bind to those aliases through DataPropertyName.
                System.Data.DataTable dt = ds.Tables[1];
                dataGridView_balance.DataSource = dt;
                //消费总和
                OleDbDataAdapter da1 = new OleDbDataAdapter("select sum(medicine_price*amount) from balance_temporary", con);
                DataSet ds1 = new DataSet();
                da1.Fill(ds1);
                this.label_all_fare.Text = ds1.Tables[0].Rows[0][0].ToString();
                // The received amount is reset to the total after each change, so any discount
                // typed earlier is dropped.
                this.textBox_real_money.Text = ds1.Tables[0].Rows[0][0].ToString();

                con.Close();
            }
            else { MessageBox.Show("没有添加商品信息，请填写商品信息后再放入购物袋！"); }
            // Clearing the search box triggers its TextChanged, which does nothing for empty text;
            // the focus then returns for the next search.
            textBox_balance_medicine_name.Text = "";
            textBox_balance_medicine_name.Focus();
        }
        /// <summary>
        /// 计算合计
        /// </summary>
        private void textBox_balance_medicine_amount_TextChanged(object sender, EventArgs e)
        {
            // A non-numeric amount such as 2a throws in Convert and shows a message. An empty box
            // is skipped, so deleting digits does not raise an error.
            try
            {
                if (textBox_balance_medicine_amount.Text != "")
                {
                    // For example, a price of 3.5 and an amount of 2 give 7. Until goods are
                    // picked the price label reads 0, so the total stays 0.
                    double s = Convert.ToDouble(label_balance_medicine_price.Text) * Convert.ToDouble(textBox_balance_medicine_amount.Text);
                    label_balance_medicine_all_money.Text = s.ToString();
                }
            }
            catch { MessageBox.Show("请输入正确的字符！"); }
        }
        /// <summary>
        /// 控件加载时执行
        /// </summary>
        private void Main_Load(object sender, EventArgs e)
        {
            // The same call runs again whenever the form's IME mode changes.
            clsIme.SetIme(this);
            OleDbConnection con = ConnClass.DataConn();
            con.Open();
            // Rows left in balance_temporary from an earlier session are shown at start-up, so an
            // unfinished bag survives a restart.
            OleDbDataAdapter da = new OleDbDataAdapter("select balance_temporary.medicine_id,medicine.name,medicine.factor,medicine.unit,medicine.standard,balance_temporary.medicine_price as price,balance_temporary.amount as medicine_amount,balance_temporary.medicine_price*balance_temporary.amount as all_money from balance_temporary inner join medicine  on balance_temporary.medicine_id=medicine.id", con);
            DataSet_balance_temporary ds = new DataSet_balance_temporary();
            da.Fill(ds);
            System.Data.DataTable dt = ds.Tables[1];
            dataGridView_balance.DataSource = dt;
            OleDbDataAdapter da1 = new OleDbDataAdapter("select sum(medicine_price*amount) from balance_temporary", con);
            DataSet ds1 = new DataSet();
            da1.Fill(ds1);
            // Total and received amount start equal, so a commit without edits takes the
            // no-discount branch.
            this.label_all_fare.Text = ds1.Tables[0].Rows[0][0].ToString();
            this.textBox_real_money.Text = ds1.Tables[0].Rows[0][0].ToString();
            con.Close();
        }
        /// <summary>
        /// 还款信息录入
        /// </summary>
        private void 还款信息录入ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Encash_insert encash_insert = new Encash_insert();
            encash_insert.Show();
        }
        /// <summary>
        /// 按照户主查询
        /// </summary>
        private void 按照户主查询ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Select_fare_by_housemaster select_fare_by_housemaster = new Select_fare_by_housemaster();
            select_fare_by_housemaster.Show();
        }
        /// <summary>
        /// 按照地点查询
        /// </summary>
        private void 按照地点查询ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Select_fare_by_address select_fare_by_address = new Select_fare_by_address();
            select_fare_by_address.Show();
        }
        /// <summary>
        /// 清空购物袋
        /// </summary>
        private void button_balance_delete_Click(object sender, EventArgs e)
        {
            OleDbConnection con = ConnClass.DataConn();
            con.Open();
            // Removes every bag row for all households, then reloads the now-empty grid.
            OleDbCommand cmd = new OleDbCommand("delete * from balance_temporary", con);
            cmd.ExecuteNonQuery();
            con.Close();
            MessageBox.Show("购物袋清空成功！");

            OleDbDataAdapter da = new OleDbDataAdapter("select balance_temporary.medicine_id,medicine.name,medicine.factor,medicine.unit,medicine.standard,balance_temporary.medicine_price as price,balance_temporary.amount as medicine_amount,balance_temporary.medicine_price*balance_temporary.amount as all_money from balance_temporary inner join medicine  on balance_temporary.medicine_id=medicine.id", con);
            DataSet_balance_temporary ds = new DataSet_balance_temporary();
            da.Fill(ds);
            System.Data.DataTable dt = ds.Tables[1];
            dataGridView_balance.DataSource = dt;
            // Resets the total to 0000, the designer's initial text, instead of reading the empty
            // sum.
            this.label_all_fare.Text = "0000";
            this.textBox_real_money.Text = "0";
        }
        /// <summary>
        ///  添加金额至账目表
        /// </summary>
        private void button_balance_insert_Click(object sender, EventArgs e)
        {
            // The grid row count stands for the bag size, since the grid is loaded from
            // balance_temporary.
            if (dataGridView_balance.Rows.Count == 0)
            {
                MessageBox.Show("购物袋里没有商品，请先放入商品！");
                return;
            }
            double number;
            if (!double.TryParse(this.textBox_real_money.Text, out number))
            {
                MessageBox.Show("实收金额不是数字，请重新填写！");
                return;
            }
            // Nothing is written unless the user answers Yes; No leaves the bag and fields
            // untouched.
            DialogResult result = MessageBox.Show(this,"您确定添加 "+this.textBox_balance_housemaster_name.Text+" 的账目吗？", "确定记账对话框", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                double sum_money = 0;
                OleDbConnection con = ConnClass.DataConn();
                con.Open();
               // The test compares text, not numbers: a total of 7 with 7.0 typed goes to the
               // discount branch and records a 折扣 row of 0.
               if (this.label_all_fare.Text == this.textBox_real_money.Text)
                {
                    OleDbCommand cmd1 = new OleDbCommand("select count(*) from balance_temporary", con);
                    int sl = Convert.ToInt32(cmd1.ExecuteScalar());
                    // Column order matters for the loop below: 0 name, 1 factor, 2 unit, 3
                    // standard, 4 price, 5 medicine_amount, 6 all_money.
                    OleDbDataAdapter da = new OleDbDataAdapter("select medicine.name,medicine.factor,medicine.unit,medicine.standard,balance_temporary.medicine_price as price,balance_temporary.amount as medicine_amount,balance_temporary.medicine_price*balance_temporary.amount as all_money from balance_temporary inner join medicine  on balance_temporary.medicine_id=medicine.id",con);
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    sum_money = Convert.ToDouble(this.label_all_fare.Text);
                    //给balance表添加信息                
                    DateTime time = cure_time;
                    // All values are written as quoted text literals, and time is the shopper
                    // confirmation time, not the moment of commit.
                    OleDbCommand cmd2 = new OleDbCommand("insert into balance([housemaster_id],[suffer_id],[money],[time]) values('" + balance_housemaster_id + "','" + balance_suffer_id + "','" + sum_money + "','" + time + "')", con);
                    cmd2.ExecuteNonQuery();
                    //更新户主余额
                    // The bill is added to the stored balance in SQL, so a change made to the
                    // balance elsewhere after the household was looked up is kept.
                    string sql = "update housemaster set balance=balance+? where id=" + balance_housemaster_id;
                    OleDbCommand cmd3 = new OleDbCommand(sql, con);
                    cmd3.Parameters.AddWithValue("@money", sum_money);
                    cmd3.ExecuteNonQuery();
                    // The new row's id is found by matching its own values, with the time as an
                    // Access #...# date literal; if several rows match, the first one is used.
                    OleDbDataAdapter da2 = new OleDbDataAdapter("select id from balance where housemaster_id=" + balance_housemaster_id+ "and suffer_id=" + balance_suffer_id + "and money=" + sum_money + " and time=#" + time + "#", con);
                    DataSet ds1 = new DataSet();
                    da2.Fill(ds1);
                    balance_id = Convert.ToInt32(ds1.Tables[0].Rows[0][0].ToString());
                    //给balance_particular表填入信息.
                    for (int n = 0; n < sl; n++)
                    {
                        medicine_unit = ds.Tables[0].Rows[n][2].ToString();
                        medicine_name = ds.Tables[0].Rows[n][0].ToString();
                        amount = Convert.ToDouble(ds.Tables[0].Rows[n][5].ToString());
                        medicine_price = Convert.ToDouble(ds.Tables[0].Rows[n][4].ToString());
                        //添加到balanc_particular表
                        OleDbCommand cmd4 = new OleDbCommand("insert into balance_particular([balance_id],[housemaster_id],[suffer_id],[medicine_unit],[medicine_name],[amount],[medicine_price],[time]) values('" + balance_id + "','" + balance_housemaster_id + "','" + balance_suffer_id + "',?,?,'" + amount + "','" + medicine_price + "','" + time + "')", con);
                        cmd4.Parameters.AddWithValue("@medicine_unit", medicine_unit);
                        cmd4.Parameters.AddWithValue("@medicine_name", medicine_name);
                        cmd4.ExecuteNonQuery();
                    }

                }
                else
                {
                    double real_money = 0, all_money = 0;
                    real_money = Convert.ToDouble(this.textBox_real_money.Text);
                    all_money = Convert.ToDouble(this.label_all_fare.Text);
                    // For example, a total of 100 with 95 received gives -5. The balance row and
                    // the household balance get 95, and a 折扣 detail row with amount 1 and price -5
                    // makes the detail rows also sum to 95.
                    double discount_money = real_money - all_money;
                    //给balance表添加信息                
                    OleDbCommand cmd5 = new OleDbCommand("select count(*) from balance_temporary", con);
                    int s2 = Convert.ToInt32(cmd5.ExecuteScalar());
                    OleDbDataAdapter da1 = new OleDbDataAdapter("select medicine.name,medicine.factor,medicine.unit,medicine.standard,balance_temporary.medicine_price as price,balance_temporary.amount as medicine_amount,balance_temporary.medicine_price*balance_temporary.amount as all_money from balance_temporary inner join medicine  on balance_temporary.medicine_id=medicine.id", con);
                    DataSet ds1 = new DataSet();
                    da1.Fill(ds1);
                    DateTime time = cure_time;
                    // Here the balance row stores the amount received, not the bag total.
                    OleDbCommand cmd6 = new OleDbCommand("insert into balance([housemaster_id],[suffer_id],[money],[time]) values('" + balance_housemaster_id + "','" + balance_suffer_id + "','" + real_money + "','" + time + "')", con);
                    cmd6.ExecuteNonQuery();
                    //更新户主余额
                    string sql = "update housemaster set balance=balance+? where id=" + balance_housemaster_id;
                    OleDbCommand cmd7 = new OleDbCommand(sql, con);
                    cmd7.Parameters.AddWithValue("@money", real_money);
                    cmd7.ExecuteNonQuery();
                    OleDbDataAdapter da2 = new OleDbDataAdapter("select id from balance where housemaster_id=" + balance_housemaster_id + "and suffer_id=" + balance_suffer_id + "and money=" + real_money + " and time=#" + time + "#", con);
                    DataSet ds2 = new DataSet();
                    da2.Fill(ds2);
                    balance_id = Convert.ToInt32(ds2.Tables[0].Rows[0][0].ToString());
                    //给balance_particular表填入信息.
                    for (int n = 0; n < s2; n++)
                    {
                        medicine_unit = ds1.Tables[0].Rows[n][2].ToString();
                        medicine_name = ds1.Tables[0].Rows[n][0].ToString();
                        amount = Convert.ToDouble(ds1.Tables[0].Rows[n][5].ToString());
                        medicine_price = Convert.ToDouble(ds1.Tables[0].Rows[n][4].ToString());
                        //添加到balanc_particular表
                        OleDbCommand cmd8 = new OleDbCommand("insert into balance_particular([balance_id],[housemaster_id],[suffer_id],[medicine_unit],[medicine_name],[amount],[medicine_price],[time]) values('" + balance_id + "','" + balance_housemaster_id + "','" + balance_suffer_id + "',?,?,'" + amount + "','" + medicine_price + "','" + time + "')", con);
                        cmd8.Parameters.AddWithValue("@medicine_unit", medicine_unit);
                        cmd8.Parameters.AddWithValue("@medicine_name", medicine_name);
                        cmd8.ExecuteNonQuery();
                    }
                    // The discount is stored as one extra detail row with unit 次, name 折扣, amount
                    // 1 and the signed difference as its price.
                    OleDbCommand cmd9 = new OleDbCommand("insert into balance_particular([balance_id],[housemaster_id],[suffer_id],[medicine_unit],[medicine_name],[amount],[medicine_price],[time]) values('" + balance_id + "','" + balance_housemaster_id + "','" + balance_suffer_id + "','次','折扣','1','" + discount_money + "','" + time + "')", con);
                       
                    cmd9.ExecuteNonQuery();
                }
                //清空购物袋里的所有信息。
                OleDbCommand cmd10 = new OleDbCommand("delete * from balance_temporary", con);
                cmd10.ExecuteNonQuery();
                //更新购物袋
                OleDbDataAdapter da3 = new OleDbDataAdapter("select balance_temporary.medicine_id,medicine.name,medicine.factor,medicine.unit,medicine.standard,balance_temporary.medicine_price as price,balance_temporary.amount as medicine_amount,balance_temporary.medicine_price*balance_temporary.amount as all_money from balance_temporary inner join medicine  on balance_temporary.medicine_id=medicine.id", con);
                DataSet_balance_temporary ds3 = new DataSet_balance_temporary();
                da3.Fill(ds3);
                System.Data.DataTable dt = ds3.Tables[1];
                dataGridView_balance.DataSource = dt;
                con.Close();
                //清空上一次记账的界面记账内容
                this.textBox_balance_housemaster_name.Text = "";
                this.comboBox_balance_suffer_name.Text = "请选择";
                // Reset to the designer's initial 0000, matching the empty-bag state set by the
                // clear button.
                label_all_fare.Text = "0000";
                this.textBox_balance_medicine_name.Text = "";
                textBox_real_money.Text = "0";
            }
        }
        /// <summary>
        /// 计算购物者的开处方时间
        /// </summary>
        private void button_housemaster_suffer_Click(object sender, EventArgs e)
        {
            OleDbConnection con = ConnClass.DataConn();
            con.Open();
            //计算购物者ID
            OleDbDataAdapter da = new OleDbDataAdapter("select id from suffer where name=? and housemaster_id="+balance_housemaster_id+"", con);
            da.SelectCommand.Parameters.AddWithValue("@name", comboBox_balance_suffer_name.Text);
            DataSet ds = new DataSet();
            da.Fill(ds);
            // No matching shopper, for instance after a new household was typed: the method
            // returns and the panels keep their current state.
            if (ds.Tables[0].Rows.Count == 0)
            {
                con.Close();
                MessageBox.Show("请选择该户主的购物者！");
                return;
            }
            this.balance_suffer_id = Convert.ToInt32(ds.Tables[0].Rows[0][0].ToString());
            //计算处方时间
            //此时代表处方时间是现在
            cure_time = DateTime.Now;
            // The default DateTime is the smallest value, so a household with no Encash time
            // always passes the comparison below.
            DateTime old_time = new DateTime();
            // Goods may be entered only when the current time is later than the household's latest
            // Encash time; a household with no Encash row yet has no such limit.
            OleDbDataAdapter da1 = new OleDbDataAdapter("select max(time) as da from Encash where housemaster_id=" + balance_housemaster_id, con);
            DataSet ds1 = new DataSet();
            da1.Fill(ds1);
            con.Close();
            // max(time) returns one row even when there are no matching rows, with DBNull in it,
            // so that case is tested here.
            if (ds1.Tables[0].Rows[0][0] != DBNull.Value)
                old_time = Convert.ToDateTime(ds1.Tables[0].Rows[0][0].ToString());
            if (cure_time > old_time)
            {
                // Enabling both panels is the only way goods can be entered; the shopper combo and
                // the household lookup disable them again.
                this.groupBox_balance_medicine_insert.Enabled = true;
                this.groupBox_balance_medicine_box.Enabled = true;
            }
            else
            {
                MessageBox.Show("您选择的购物时间在该户主上次结账之前，不适合记账，请重新选择时间！");
                this.groupBox_balance_medicine_insert.Enabled = false;
                this.groupBox_balance_medicine_box.Enabled = false;
            }
            // Sends the cursor to the goods search box with any old text selected, ready to type
            // over.
            textBox_balance_medicine_name.Focus();
            textBox_balance_medicine_name.SelectAll();
        }
        /// <summary>
        /// 户主信息修改
        /// </summary>
        private void 户主信息修改ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Housemaster_Update housemaster_Update = new Housemaster_Update();
            housemaster_Update.Show();
        }
        /// <summary>
        /// The top-level item only opens its drop-down; backup and restore run from the sub-item
        /// handlers.
        /// </summary>
        private void 系统数据库管理ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// 购物者下拉框选择项发生改变时触发
        /// </summary>
        private void comboBox_balance_suffer_name_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any change of shopper, including the one caused by rebinding the list, disables the
            // panels, so the confirm button must be pressed again; that re-reads the shopper id
            // and the entry time.
            groupBox_balance_medicine_insert.Enabled = false;
            groupBox_balance_medicine_box.Enabled = false;
        }
        /// <summary>
        /// 关于我们
        /// </summary>
        private void 关于我们ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            About_us about = new About_us();
            about.Show();
        }
        /// <summary>
        /// 购物者信息修改
        /// </summary>
        private void 购物者信息修改ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Suffer_update suffer_update = new Suffer_update();
            suffer_update.Show();
        }
        /// <summary>
        /// 密码更改
        /// </summary>
        private void 密码更改ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Admin_update_password admin_update_password = new Admin_update_password();
            admin_update_password.Show();
        }
        /// <summary>
        /// 商品信息修改
        /// </summary>
        private void 商品信息更改ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Medicine_update medicine = new Medicine_update();
            medicine.Show();
        }
        /// <summary>
        /// 临时还款录入
        /// </summary>
        private void 临时还款录入ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Temporary_Encash temporary_encash = new Temporary_Encash();
            temporary_encash.Show();
        }
        /// <summary>
        /// 添加地址
        /// </summary>
        private void 添加地址ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Address_Insert address_in = new Address_Insert();
            address_in.Show();
        }
        /// <summary>
        /// 修改地址
        /// </summary>
        private void 修改地址ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Address_Update address_up = new Address_Update();
            address_up.Show();
        }
        /// <summary>
        /// 详细账单查询
        /// </summary>
        private void 详细账单查询ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Select_fare_by_housemaster_particular house_pa = new Select_fare_by_housemaster_particular();
            house_pa.Show();
        }
        /// <summary>
        /// 清除此次记录
        /// </summary>
        private void button_cancel_Click(object sender, EventArgs e)
        {
            // These locals hide the fields of the same name, so deleting rows leaves the picker's
            // chosen goods untouched.
            string medicine_name;
            int medicine_id;
            OleDbConnection con = ConnClass.DataConn();
            con.Open();
        
            for (int i=0; i < dataGridView_balance.Rows.Count;i++ )
           {
            // The checkbox column uses TrueValue 1; an unchecked cell holds null, which
            // Convert.ToInt32 turns into 0, so only ticked rows are deleted.
            if(Convert.ToInt32(this.dataGridView_balance.Rows[i].Cells["index"].Value)==1)
               {
                medicine_name  = this.dataGridView_balance.Rows[i].Cells["nameDataGridViewTextBoxColumn"].Value.ToString();
                //将查到的商品的id赋值给medicine_id。
                OleDbDataAdapter da = new OleDbDataAdapter("select id from medicine where name =?", con);
                da.SelectCommand.Parameters.AddWithValue("@name", medicine_name);
                DataSet ds = new DataSet();
                da.Fill(ds);
                medicine_id = Convert.ToInt32(ds.Tables[0].Rows[0][0].ToString());
                //按照商品id删除购物袋里的数据
                OleDbCommand cmd = new OleDbCommand("delete * from balance_temporary where medicine_id=" + medicine_id, con);
                cmd.ExecuteNonQuery();
               }
            }

            //将自动购物袋的信息在购物袋里更新
            OleDbDataAdapter da1 = new OleDbDataAdapter("select balance_temporary.medicine_id,medicine.name,medicine.factor,medicine.unit,medicine.standard,balance_temporary.medicine_price as price,balance_temporary.amount as medicine_amount,balance_temporary.medicine_price*balance_temporary.amount as all_money from balance_temporary inner join medicine  on balance_temporary.medicine_id=medicine.id", con);
            DataSet_balance_temporary ds1 = new DataSet_balance_temporary();
            da1.Fill(ds1);
            System.Data.DataTable dt = ds1.Tables[1];
            dataGridView_balance.DataSource = dt;
            //消费总和
            OleDbDataAdapter da2 = new OleDbDataAdapter("select sum(medicine_price*amount) from balance_temporary", con);
            DataSet ds2 = new DataSet();
            da2.Fill(ds2);
            this.label_all_fare.Text = ds2.Tables[0].Rows[0][0].ToString();
            this.textBox_real_money.Text = ds2.Tables[0].Rows[0][0].ToString();
               
            con.Close();
        }

        private void button_update_Click(object sender, EventArgs e)
        {
            // These locals hide the fields of the same name; the amount is an int here, so a
            // fractional amount typed in the grid fails to parse.
            int medicine_id;
            int medicine_amount;
            double medicine_price;
            OleDbConnection con = ConnClass.DataConn();
            con.Open();
            for (int i = 0; i < dataGridView_balance.Rows.Count; i++)
            {
                if (Convert.ToInt32(this.dataGridView_balance.Rows[i].Cells["index"].Value) == 1)
                {
                    try
                    {
                        // Reads the edited price and amount straight from the grid cells; the id
                        // comes from the hidden id column.
                        medicine_id = int.Parse(this.dataGridView_balance.Rows[i].Cells["medicine_idDataGridViewTextBoxColumn"].Value.ToString());
                        medicine_amount = int.Parse(this.dataGridView_balance.Rows[i].Cells["amountDataGridViewTextBoxColumn"].Value.ToString());
                        medicine_price = double.Parse(this.dataGridView_balance.Rows[i].Cells["priceDataGridViewTextBoxColumn"].Value.ToString());
                        // Each ticked row rewrites both amount and price of its bag row, located
                        // by goods id.
                        String sql = "update balance_temporary set amount=" + medicine_amount + ", medicine_price=" + medicine_price + " where medicine_id=" + medicine_id + " ";
                        OleDbCommand cmd = new OleDbCommand(sql, con);
                        cmd.ExecuteNonQuery();
                    }
                    catch
                    {
                        // The message counts rows from 1: a failure at grid index 2 reports 第3行.
                        // Other ticked rows are still processed.
                        int j=i+1;
                        MessageBox.Show("您输入的第" + j + "行的单价或数量不是数字！");
                    }
                }
            }
            // Reloading replaces the grid's edited values with the stored ones, so an edit that
            // failed to parse is discarded.
            OleDbDataAdapter da1 = new OleDbDataAdapter("select balance_temporary.medicine_id,medicine.name,medicine.factor,medicine.unit,medicine.standard,balance_temporary.medicine_price as price,balance_temporary.amount as medicine_amount,balance_temporary.medicine_price*balance_temporary.amount as all_money from balance_temporary inner join medicine  on balance_temporary.medicine_id=medicine.id", con);
            DataSet_balance_temporary ds1 = new DataSet_balance_temporary();
            da1.Fill(ds1);
            System.Data.DataTable dt = ds1.Tables[1];
            dataGridView_balance.DataSource = dt;

            OleDbDataAdapter da2 = new OleDbDataAdapter("select sum(medicine_price*amount) from balance_temporary", con);
            DataSet ds2 = new DataSet();
            da2.Fill(ds2);
            this.label_all_fare.Text = ds2.Tables[0].Rows[0][0].ToString();
            // Any discount typed into the received box is overwritten with the new total.
            this.textBox_real_money.Text = ds2.Tables[0].Rows[0][0].ToString();
            con.Close();
        }

        private void dataGridView_medicine_select_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {

                // A double-click on the header row gives RowIndex -1; the resulting exception is
                // swallowed by the empty catch, so nothing happens.
                int m = Convert.ToInt32(this.dataGridView_medicine_select.Rows[e.RowIndex].Cells["idDataGridViewTextBoxColumn"].Value.ToString());
                OleDbConnection con = ConnClass.DataConn();
                con.Open();
                // The goods are re-read by id, so the entry fields show the stored price rather
                // than the grid cell.
                OleDbDataAdapter da = new OleDbDataAdapter("select name,price,unit,id from medicine where id =" + m, con);

                DataSet ds = new DataSet();
                da.Fill(ds);
                label_balance_medicine_name.Text = ds.Tables[0].Rows[0][0].ToString();//绑定商品名称
                label_balance_medicine_price.Text = ds.Tables[0].Rows[0][1].ToString();//绑定价格
                label_balance_medicine_unit.Text = ds.Tables[0].Rows[0][2].ToString();//绑定单位
                // Set after the price label, so the amount handler computes price × 1.
                textBox_balance_medicine_amount.Text = "1";
                label_balance_medicine_all_money.Text = ds.Tables[0].Rows[0][1].ToString();
                medicine_id = Convert.ToInt32(ds.Tables[0].Rows[0][3].ToString());
                this.medicine_name = ds.Tables[0].Rows[0][0].ToString();
                this.medicine_unit = ds.Tables[0].Rows[0][2].ToString();
                con.Close();
                // Moves focus to the amount box so the quantity can be typed next.
                textBox_balance_medicine_amount.Focus();
            }
            catch { }
        }

        private void dataGridView_medicine_select_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter does the same as a double-click, for the grid's current row.
            if(e.KeyCode==Keys.Enter)
            {
            try
            {

                // With an empty grid CurrentRow is null; the exception lands in the empty catch
                // and nothing changes.
                int m1 = this.dataGridView_medicine_select.CurrentRow.Index;
                int m2 = Convert.ToInt32(this.dataGridView_medicine_select.Rows[m1].Cells["idDataGridViewTextBoxColumn"].Value.ToString());
                OleDbConnection con = ConnClass.DataConn();
                con.Open();
                OleDbDataAdapter da = new OleDbDataAdapter("select name,price,unit,id from medicine where id =" + m2, con);

                DataSet ds = new DataSet();
                da.Fill(ds);
                label_balance_medicine_name.Text = ds.Tables[0].Rows[0][0].ToString();//绑定商品名称
                label_balance_medicine_price.Text = ds.Tables[0].Rows[0][1].ToString();//绑定价格
                label_balance_medicine_unit.Text = ds.Tables[0].Rows[0][2].ToString();//绑定单位
                textBox_balance_medicine_amount.Text = "1";
                label_balance_medicine_all_money.Text = ds.Tables[0].Rows[0][1].ToString();
                medicine_id = Convert.ToInt32(ds.Tables[0].Rows[0][3].ToString());
                this.medicine_name = ds.Tables[0].Rows[0][0].ToString();
                this.medicine_unit = ds.Tables[0].Rows[0][2].ToString();
                con.Close();
                textBox_balance_medicine_amount.Focus();
            }
            catch { }

            }
        }
        /// <summary>
        /// 程序退出时
        /// </summary>
        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Yes backs up and closes, No closes without backup, and Cancel keeps the form open.
            DialogResult result = MessageBox.Show("您是否要备份账目信息数据库！", "备份数据库", MessageBoxButtons.YesNoCancel);
            if (result != DialogResult.Cancel)
            {
                if (result == DialogResult.Yes)
                {
                    // The stamp is the culture-formatted current time with ':' and '/' removed, so
                    // the backup name varies with the system's date format.
                    string time = DateTime.Now.ToString().Replace(":", "").Replace("/", "");
                    // The dialog result is not checked; an empty SelectedPath is what sends the
                    // flow to the failure message below.
                    folderBrowserDialog1.ShowDialog();
                    String folder = this.folderBrowserDialog1.SelectedPath;
                    String tofile = folder + "\\" + time + "Cilnic.mdb";
                    String fromfile = System.Windows.Forms.Application.StartupPath;
                    fromfile = fromfile + "\\" + "db_Clinic.mdb";
                    if (folder != null && folder != "")
                    {
                        // overwrite is false, so a target file of the same name makes Copy throw
                        // here.
                        System.IO.File.Copy(fromfile, tofile, false);
                        MessageBox.Show("恭喜您：数据备份成功，一定记得保存好数据文件！", "备份数据库");
                    }
                    else
                        MessageBox.Show("温馨提示：数据备份失败，下次最好记得保存数据文件！", "备份数据库");
                }
            }
            else
            {
                // Cancelling the FormClosing event keeps the form, and so the application, open.
                e.Cancel = true;   
            }
        }

        private void dataGridView_balance_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Handling this event replaces the grid's default error dialog; every data error in
            // the bag grid shows this amount message.
            MessageBox.Show("您输入的数量不是数字，请重新填入数量！");
        }
        /// <summary>
        /// 打印商品详单
        /// </summary>
        private void 打印商品详单ToolStripMenuItem_Click(object sender, EventArgs e)
        {
           Medicine_detail_print m_detail = new Medicine_detail_print();
           m_detail.Show();
        }
        /// <summary>
        /// 添加默认购物者
        /// </summary>
        private void 添加默认购物者ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Suffer_relation_insert suf_inser = new Suffer_relation_insert();
            suf_inser.Show();
        }
        /// <summary>
        /// 修改默认购物者
        /// </summary>
        private void 修改默认购物者ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Suffer_relation_update suf_up = new Suffer_relation_update();
            suf_up.Show();
        }

        private void Main_ImeModeChanged(object sender, EventArgs e)
        {
            // Re-applies the IME setting made at load whenever the mode changes.
            clsIme.SetIme(this);
        }
        /// <summary>
        /// 商品批量修改
        /// </summary>
        private void 商品批量修改ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Medicine_all_Update m_up = new Medicine_all_Update();
            m_up.Show();
        }
        private void 陈账详单查询ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Select_fare_by_housemaster_old_particular old = new Select_fare_by_housemaster_old_particular();
            old.Show();
        }
        /// <summary>
        /// 数据还原
        /// </summary>
        private void 数据还原ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog fdialog = new OpenFileDialog();

            //设置文件类型
            fdialog.Filter = "请选择您的数据库备份文件(*.mdb)|*.mdb";

            // The dialog result is not checked; a cancelled dialog leaves FileName empty, which
            // leads to the failure message.
            fdialog.ShowDialog();
            String fromfile = fdialog.FileName;
            String tofile = System.Windows.Forms.Application.StartupPath;
            tofile = tofile + "\\" + "db_Clinic.mdb";
            if (fromfile != null && fromfile != "")
            {
                try
                {
                    // overwrite is true, so the chosen file replaces db_Clinic.mdb in the startup
                    // folder; any exception is shown in full.
                    System.IO.File.Copy(fromfile, tofile, true);
                    MessageBox.Show("数据库还原成功！");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
            }
            else
            {
                MessageBox.Show("数据库还原失败！");
            }

        }
        /// <summary>
        /// 数据备份
        /// </summary>
        private void 数据备份ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same naming scheme as the backup on exit, with surrounding spaces trimmed from the
            // stamp.
            string time = DateTime.Now.ToString().Replace(":", "").Replace("/", "").Trim();
            folderBrowserDialog1.ShowDialog();
            String folder = this.folderBrowserDialog1.SelectedPath;
            String tofile = folder + "\\" + time + "Cilnic.mdb";
            String fromfile = System.Windows.Forms.Application.StartupPath;
            fromfile = fromfile + "\\" + "db_Clinic.mdb";
            if (folder != null && folder != "")
            {
                // overwrite is false, so a backup with the same name already in the folder makes
                // Copy throw.
                System.IO.File.Copy(fromfile, tofile, false);
                MessageBox.Show("数据备份成功！");
            }
            else
                MessageBox.Show("数据备份失败！");
        }
        /// <summary>
        /// 程序退出
        /// </summary>
        private void Main_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closes every open form, including those opened with Show from the menu, and ends the
            // application.
            Application.Exit();
        }


    }
}
