namespace Clinic
{
    partial class Main
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.账目信息管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.临时还款录入ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.还款信息录入ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.按照户主查询ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.详细账单查询ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.按照地点查询ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.陈账详单查询ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.用户信息管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.户主信息录入ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.户主信息修改ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.购物者信息录入ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.购物者信息修改ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.商品管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.商品信息录入ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.商品信息更改ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.打印商品详单ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.商品批量修改ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.系统数据库管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.数据备份ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.数据还原ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.管理员信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.密码更改ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.系统参数toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.添加地址ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.修改地址ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.添加默认购物者ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.修改默认购物者ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关于我们ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox_Balance_insert = new System.Windows.Forms.GroupBox();
            this.button_housemaster_suffer = new System.Windows.Forms.Button();
            this.comboBox_balance_suffer_name = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox_balance_medicine_box = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.textBox_real_money = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label_all_fare = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_update = new System.Windows.Forms.Button();
            this.button_balance_insert = new System.Windows.Forms.Button();
            this.button_balance_delete = new System.Windows.Forms.Button();
            this.dataGridView_balance = new System.Windows.Forms.DataGridView();
            this.index = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.factor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.standard = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.priceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.amountDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.all_money = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.medicine_idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox_balance_medicine_insert = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dataGridView_medicine_select = new System.Windows.Forms.DataGridView();
            this.nameDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.factorDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.guige = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.priceDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label_balance_medicine_all_money = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label_balance_medicine_price = new System.Windows.Forms.Label();
            this.label_balance_medicine_name = new System.Windows.Forms.Label();
            this.label_balance_medicine_unit = new System.Windows.Forms.Label();
            this.textBox_balance_medicine_amount = new System.Windows.Forms.TextBox();
            this.button_balance_temporary_insert = new System.Windows.Forms.Button();
            this.textBox_balance_medicine_name = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_balance_housemaster_name = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.groupBox_Balance_insert.SuspendLayout();
            this.groupBox_balance_medicine_box.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_balance)).BeginInit();
            this.groupBox_balance_medicine_insert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_medicine_select)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.账目信息管理ToolStripMenuItem,
            this.用户信息管理ToolStripMenuItem,
            this.商品管理ToolStripMenuItem,
            this.系统数据库管理ToolStripMenuItem,
            this.管理员信息ToolStripMenuItem,
            this.系统参数toolStripMenuItem,
            this.关于我们ToolStripMenuItem,
            this.退出ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(756, 25);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 账目信息管理ToolStripMenuItem
            // 
            this.账目信息管理ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.临时还款录入ToolStripMenuItem,
            this.还款信息录入ToolStripMenuItem,
            this.按照户主查询ToolStripMenuItem,
            this.详细账单查询ToolStripMenuItem,
            this.按照地点查询ToolStripMenuItem,
            this.陈账详单查询ToolStripMenuItem});
            this.账目信息管理ToolStripMenuItem.Name = "账目信息管理ToolStripMenuItem";
            this.账目信息管理ToolStripMenuItem.Size = new System.Drawing.Size(92, 21);
            this.账目信息管理ToolStripMenuItem.Text = "账目信息管理";
            // 
            // 临时还款录入ToolStripMenuItem
            // 
            this.临时还款录入ToolStripMenuItem.Name = "临时还款录入ToolStripMenuItem";
            this.临时还款录入ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.临时还款录入ToolStripMenuItem.Text = "临时还款录入";
            this.临时还款录入ToolStripMenuItem.Click += new System.EventHandler(this.临时还款录入ToolStripMenuItem_Click);
            // 
            // 还款信息录入ToolStripMenuItem
            // 
            this.还款信息录入ToolStripMenuItem.Name = "还款信息录入ToolStripMenuItem";
            this.还款信息录入ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.还款信息录入ToolStripMenuItem.Text = "还款信息录入";
            this.还款信息录入ToolStripMenuItem.Click += new System.EventHandler(this.还款信息录入ToolStripMenuItem_Click);
            // 
            // 按照户主查询ToolStripMenuItem
            // 
            this.按照户主查询ToolStripMenuItem.Name = "按照户主查询ToolStripMenuItem";
            this.按照户主查询ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.按照户主查询ToolStripMenuItem.Text = "按照户主查询";
            this.按照户主查询ToolStripMenuItem.Click += new System.EventHandler(this.按照户主查询ToolStripMenuItem_Click);
            // 
            // 详细账单查询ToolStripMenuItem
            // 
            this.详细账单查询ToolStripMenuItem.Name = "详细账单查询ToolStripMenuItem";
            this.详细账单查询ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.详细账单查询ToolStripMenuItem.Text = "详细账单查询";
            this.详细账单查询ToolStripMenuItem.Click += new System.EventHandler(this.详细账单查询ToolStripMenuItem_Click);
            // 
            // 按照地点查询ToolStripMenuItem
            // 
            this.按照地点查询ToolStripMenuItem.Name = "按照地点查询ToolStripMenuItem";
            this.按照地点查询ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.按照地点查询ToolStripMenuItem.Text = "按照地点查询";
            this.按照地点查询ToolStripMenuItem.Click += new System.EventHandler(this.按照地点查询ToolStripMenuItem_Click);
            // 
            // 陈账详单查询ToolStripMenuItem
            // 
            this.陈账详单查询ToolStripMenuItem.Name = "陈账详单查询ToolStripMenuItem";
            this.陈账详单查询ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.陈账详单查询ToolStripMenuItem.Text = "陈账详单查询";
            this.陈账详单查询ToolStripMenuItem.Click += new System.EventHandler(this.陈账详单查询ToolStripMenuItem_Click);
            // 
            // 用户信息管理ToolStripMenuItem
            // 
            this.用户信息管理ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.户主信息录入ToolStripMenuItem,
            this.户主信息修改ToolStripMenuItem,
            this.购物者信息录入ToolStripMenuItem,
            this.购物者信息修改ToolStripMenuItem});
            this.用户信息管理ToolStripMenuItem.Name = "用户信息管理ToolStripMenuItem";
            this.用户信息管理ToolStripMenuItem.Size = new System.Drawing.Size(92, 21);
            this.用户信息管理ToolStripMenuItem.Text = "用户信息管理";
            // 
            // 户主信息录入ToolStripMenuItem
            // 
            this.户主信息录入ToolStripMenuItem.Name = "户主信息录入ToolStripMenuItem";
            this.户主信息录入ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.户主信息录入ToolStripMenuItem.Text = "户主信息录入";
            this.户主信息录入ToolStripMenuItem.Click += new System.EventHandler(this.户主信息录入ToolStripMenuItem_Click);
            // 
            // 户主信息修改ToolStripMenuItem
            // 
            this.户主信息修改ToolStripMenuItem.Name = "户主信息修改ToolStripMenuItem";
            this.户主信息修改ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.户主信息修改ToolStripMenuItem.Text = "户主信息修改";
            this.户主信息修改ToolStripMenuItem.Click += new System.EventHandler(this.户主信息修改ToolStripMenuItem_Click);
            // 
            // 购物者信息录入ToolStripMenuItem
            // 
            this.购物者信息录入ToolStripMenuItem.Name = "购物者信息录入ToolStripMenuItem";
            this.购物者信息录入ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.购物者信息录入ToolStripMenuItem.Text = "购物者信息录入";
            this.购物者信息录入ToolStripMenuItem.Click += new System.EventHandler(this.购物者信息录入ToolStripMenuItem_Click);
            // 
            // 购物者信息修改ToolStripMenuItem
            // 
            this.购物者信息修改ToolStripMenuItem.Name = "购物者信息修改ToolStripMenuItem";
            this.购物者信息修改ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.购物者信息修改ToolStripMenuItem.Text = "购物者信息修改";
            this.购物者信息修改ToolStripMenuItem.Click += new System.EventHandler(this.购物者信息修改ToolStripMenuItem_Click);
            // 
            // 商品管理ToolStripMenuItem
            // 
            this.商品管理ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.商品信息录入ToolStripMenuItem,
            this.商品信息更改ToolStripMenuItem,
            this.打印商品详单ToolStripMenuItem,
            this.商品批量修改ToolStripMenuItem});
            this.商品管理ToolStripMenuItem.Name = "商品管理ToolStripMenuItem";
            this.商品管理ToolStripMenuItem.Size = new System.Drawing.Size(92, 21);
            this.商品管理ToolStripMenuItem.Text = "商品信息管理";
            // 
            // 商品信息录入ToolStripMenuItem
            // 
            this.商品信息录入ToolStripMenuItem.Name = "商品信息录入ToolStripMenuItem";
            this.商品信息录入ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.商品信息录入ToolStripMenuItem.Text = "商品信息录入";
            this.商品信息录入ToolStripMenuItem.Click += new System.EventHandler(this.商品信息录入ToolStripMenuItem_Click);
            // 
            // 商品信息更改ToolStripMenuItem
            // 
            this.商品信息更改ToolStripMenuItem.Name = "商品信息更改ToolStripMenuItem";
            this.商品信息更改ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.商品信息更改ToolStripMenuItem.Text = "商品信息更改";
            this.商品信息更改ToolStripMenuItem.Click += new System.EventHandler(this.商品信息更改ToolStripMenuItem_Click);
            // 
            // 打印商品详单ToolStripMenuItem
            // 
            this.打印商品详单ToolStripMenuItem.Name = "打印商品详单ToolStripMenuItem";
            this.打印商品详单ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.打印商品详单ToolStripMenuItem.Text = "打印商品详单";
            this.打印商品详单ToolStripMenuItem.Click += new System.EventHandler(this.打印商品详单ToolStripMenuItem_Click);
            // 
            // 商品批量修改ToolStripMenuItem
            // 
            this.商品批量修改ToolStripMenuItem.Name = "商品批量修改ToolStripMenuItem";
            this.商品批量修改ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.商品批量修改ToolStripMenuItem.Text = "商品批量修改";
            this.商品批量修改ToolStripMenuItem.Click += new System.EventHandler(this.商品批量修改ToolStripMenuItem_Click);
            // 
            // 系统数据库管理ToolStripMenuItem
            // 
            this.系统数据库管理ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.数据备份ToolStripMenuItem,
            this.数据还原ToolStripMenuItem});
            this.系统数据库管理ToolStripMenuItem.Name = "系统数据库管理ToolStripMenuItem";
            this.系统数据库管理ToolStripMenuItem.Size = new System.Drawing.Size(104, 21);
            this.系统数据库管理ToolStripMenuItem.Text = "系统数据库管理";
            this.系统数据库管理ToolStripMenuItem.Click += new System.EventHandler(this.系统数据库管理ToolStripMenuItem_Click);
            // 
            // 数据备份ToolStripMenuItem
            // 
            this.数据备份ToolStripMenuItem.Name = "数据备份ToolStripMenuItem";
            this.数据备份ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.数据备份ToolStripMenuItem.Text = "数据库备份";
            this.数据备份ToolStripMenuItem.Click += new System.EventHandler(this.数据备份ToolStripMenuItem_Click);
            // 
            // 数据还原ToolStripMenuItem
            // 
            this.数据还原ToolStripMenuItem.Name = "数据还原ToolStripMenuItem";
            this.数据还原ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.数据还原ToolStripMenuItem.Text = "数据库还原";
            this.数据还原ToolStripMenuItem.Click += new System.EventHandler(this.数据还原ToolStripMenuItem_Click);
            // 
            // 管理员信息ToolStripMenuItem
            // 
            this.管理员信息ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.密码更改ToolStripMenuItem});
            this.管理员信息ToolStripMenuItem.Name = "管理员信息ToolStripMenuItem";
            this.管理员信息ToolStripMenuItem.Size = new System.Drawing.Size(80, 21);
            this.管理员信息ToolStripMenuItem.Text = "管理员信息";
            // 
            // 密码更改ToolStripMenuItem
            // 
            this.密码更改ToolStripMenuItem.Name = "密码更改ToolStripMenuItem";
            this.密码更改ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.密码更改ToolStripMenuItem.Text = "密码更改";
            this.密码更改ToolStripMenuItem.Click += new System.EventHandler(this.密码更改ToolStripMenuItem_Click);
            // 
            // 系统参数toolStripMenuItem
            // 
            this.系统参数toolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.添加地址ToolStripMenuItem,
            this.修改地址ToolStripMenuItem,
            this.添加默认购物者ToolStripMenuItem,
            this.修改默认购物者ToolStripMenuItem});
            this.系统参数toolStripMenuItem.Name = "系统参数toolStripMenuItem";
            this.系统参数toolStripMenuItem.Size = new System.Drawing.Size(68, 21);
            this.系统参数toolStripMenuItem.Text = "系统参数";
            // 
            // 添加地址ToolStripMenuItem
            // 
            this.添加地址ToolStripMenuItem.Name = "添加地址ToolStripMenuItem";
            this.添加地址ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.添加地址ToolStripMenuItem.Text = "添加地址";
            this.添加地址ToolStripMenuItem.Click += new System.EventHandler(this.添加地址ToolStripMenuItem_Click);
            // 
            // 修改地址ToolStripMenuItem
            // 
            this.修改地址ToolStripMenuItem.Name = "修改地址ToolStripMenuItem";
            this.修改地址ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.修改地址ToolStripMenuItem.Text = "修改地址";
            this.修改地址ToolStripMenuItem.Click += new System.EventHandler(this.修改地址ToolStripMenuItem_Click);
            // 
            // 添加默认购物者ToolStripMenuItem
            // 
            this.添加默认购物者ToolStripMenuItem.Name = "添加默认购物者ToolStripMenuItem";
            this.添加默认购物者ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.添加默认购物者ToolStripMenuItem.Text = "添加默认购物者";
            this.添加默认购物者ToolStripMenuItem.Click += new System.EventHandler(this.添加默认购物者ToolStripMenuItem_Click);
            // 
            // 修改默认购物者ToolStripMenuItem
            // 
            this.修改默认购物者ToolStripMenuItem.Name = "修改默认购物者ToolStripMenuItem";
            this.修改默认购物者ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.修改默认购物者ToolStripMenuItem.Text = "修改默认购物者";
            this.修改默认购物者ToolStripMenuItem.Click += new System.EventHandler(this.修改默认购物者ToolStripMenuItem_Click);
            // 
            // 关于我们ToolStripMenuItem
            // 
            this.关于我们ToolStripMenuItem.Name = "关于我们ToolStripMenuItem";
            this.关于我们ToolStripMenuItem.Size = new System.Drawing.Size(68, 21);
            this.关于我们ToolStripMenuItem.Text = "关于我们";
            this.关于我们ToolStripMenuItem.Click += new System.EventHandler(this.关于我们ToolStripMenuItem_Click);
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Size = new System.Drawing.Size(44, 21);
            this.退出ToolStripMenuItem.Text = "退出";
            this.退出ToolStripMenuItem.Click += new System.EventHandler(this.退出ToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 525);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(756, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(56, 17);
            this.toolStripStatusLabel1.Text = "管理员：";
            // 
            // groupBox_Balance_insert
            // 
            this.groupBox_Balance_insert.Controls.Add(this.button_housemaster_suffer);
            this.groupBox_Balance_insert.Controls.Add(this.comboBox_balance_suffer_name);
            this.groupBox_Balance_insert.Controls.Add(this.label2);
            this.groupBox_Balance_insert.Controls.Add(this.groupBox_balance_medicine_box);
            this.groupBox_Balance_insert.Controls.Add(this.groupBox_balance_medicine_insert);
            this.groupBox_Balance_insert.Controls.Add(this.textBox_balance_housemaster_name);
            this.groupBox_Balance_insert.Controls.Add(this.label1);
            this.groupBox_Balance_insert.Location = new System.Drawing.Point(22, 37);
            this.groupBox_Balance_insert.Name = "groupBox_Balance_insert";
            this.groupBox_Balance_insert.Size = new System.Drawing.Size(722, 474);
            this.groupBox_Balance_insert.TabIndex = 2;
            this.groupBox_Balance_insert.TabStop = false;
            this.groupBox_Balance_insert.Text = "账目信息录入";
            // 
            // button_housemaster_suffer
            // 
            this.button_housemaster_suffer.Location = new System.Drawing.Point(538, 16);
            this.button_housemaster_suffer.Name = "button_housemaster_suffer";
            this.button_housemaster_suffer.Size = new System.Drawing.Size(75, 23);
            this.button_housemaster_suffer.TabIndex = 4;
            this.button_housemaster_suffer.Text = "确定";
            this.button_housemaster_suffer.UseVisualStyleBackColor = true;
            this.button_housemaster_suffer.Visible = false;
            this.button_housemaster_suffer.Click += new System.EventHandler(this.button_housemaster_suffer_Click);
            // 
            // comboBox_balance_suffer_name
            // 
            this.comboBox_balance_suffer_name.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_balance_suffer_name.FormattingEnabled = true;
            this.comboBox_balance_suffer_name.Items.AddRange(new object[] {
            "请先填入户主"});
            this.comboBox_balance_suffer_name.Location = new System.Drawing.Point(332, 16);
            this.comboBox_balance_suffer_name.Name = "comboBox_balance_suffer_name";
            this.comboBox_balance_suffer_name.Size = new System.Drawing.Size(125, 20);
            this.comboBox_balance_suffer_name.TabIndex = 2;
            this.comboBox_balance_suffer_name.SelectedIndexChanged += new System.EventHandler(this.comboBox_balance_suffer_name_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(242, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 9;
            this.label2.Text = "购物者姓名：";
            // 
            // groupBox_balance_medicine_box
            // 
            this.groupBox_balance_medicine_box.Controls.Add(this.label14);
            this.groupBox_balance_medicine_box.Controls.Add(this.textBox_real_money);
            this.groupBox_balance_medicine_box.Controls.Add(this.label13);
            this.groupBox_balance_medicine_box.Controls.Add(this.label_all_fare);
            this.groupBox_balance_medicine_box.Controls.Add(this.label9);
            this.groupBox_balance_medicine_box.Controls.Add(this.label8);
            this.groupBox_balance_medicine_box.Controls.Add(this.button_cancel);
            this.groupBox_balance_medicine_box.Controls.Add(this.button_update);
            this.groupBox_balance_medicine_box.Controls.Add(this.button_balance_insert);
            this.groupBox_balance_medicine_box.Controls.Add(this.button_balance_delete);
            this.groupBox_balance_medicine_box.Controls.Add(this.dataGridView_balance);
            this.groupBox_balance_medicine_box.Enabled = false;
            this.groupBox_balance_medicine_box.Location = new System.Drawing.Point(14, 218);
            this.groupBox_balance_medicine_box.Name = "groupBox_balance_medicine_box";
            this.groupBox_balance_medicine_box.Size = new System.Drawing.Size(694, 240);
            this.groupBox_balance_medicine_box.TabIndex = 7;
            this.groupBox_balance_medicine_box.TabStop = false;
            this.groupBox_balance_medicine_box.Text = "购物袋详细信息";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(270, 213);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(17, 12);
            this.label14.TabIndex = 16;
            this.label14.Text = "元";
            // 
            // textBox_real_money
            // 
            this.textBox_real_money.Location = new System.Drawing.Point(213, 209);
            this.textBox_real_money.Name = "textBox_real_money";
            this.textBox_real_money.Size = new System.Drawing.Size(50, 21);
            this.textBox_real_money.TabIndex = 15;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(174, 213);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(41, 12);
            this.label13.TabIndex = 14;
            this.label13.Text = "实收：";
            // 
            // label_all_fare
            // 
            this.label_all_fare.AutoSize = true;
            this.label_all_fare.ForeColor = System.Drawing.Color.Red;
            this.label_all_fare.Location = new System.Drawing.Point(89, 212);
            this.label_all_fare.Name = "label_all_fare";
            this.label_all_fare.Size = new System.Drawing.Size(29, 12);
            this.label_all_fare.TabIndex = 8;
            this.label_all_fare.Text = "0000";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(134, 213);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(17, 12);
            this.label9.TabIndex = 7;
            this.label9.Text = "元";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(27, 212);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 6;
            this.label8.Text = "消费合计：";
            // 
            // button_cancel
            // 
            this.button_cancel.Location = new System.Drawing.Point(499, 207);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(75, 23);
            this.button_cancel.TabIndex = 12;
            this.button_cancel.Text = "删除选中项";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // button_update
            // 
            this.button_update.Location = new System.Drawing.Point(417, 207);
            this.button_update.Name = "button_update";
            this.button_update.Size = new System.Drawing.Size(75, 23);
            this.button_update.TabIndex = 11;
            this.button_update.Text = "修改选中项";
            this.button_update.UseVisualStyleBackColor = true;
            this.button_update.Click += new System.EventHandler(this.button_update_Click);
            // 
            // button_balance_insert
            // 
            this.button_balance_insert.Location = new System.Drawing.Point(319, 207);
            this.button_balance_insert.Name = "button_balance_insert";
            this.button_balance_insert.Size = new System.Drawing.Size(92, 23);
            this.button_balance_insert.TabIndex = 10;
            this.button_balance_insert.Text = "添加到账目表";
            this.button_balance_insert.UseVisualStyleBackColor = true;
            this.button_balance_insert.Click += new System.EventHandler(this.button_balance_insert_Click);
            // 
            // button_balance_delete
            // 
            this.button_balance_delete.Location = new System.Drawing.Point(580, 207);
            this.button_balance_delete.Name = "button_balance_delete";
            this.button_balance_delete.Size = new System.Drawing.Size(75, 23);
            this.button_balance_delete.TabIndex = 13;
            this.button_balance_delete.Text = "清空购物袋";
            this.button_balance_delete.UseVisualStyleBackColor = true;
            this.button_balance_delete.Click += new System.EventHandler(this.button_balance_delete_Click);
            // 
            // dataGridView_balance
            // 
            this.dataGridView_balance.AllowUserToAddRows = false;
            this.dataGridView_balance.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView_balance.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dataGridView_balance.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridView_balance.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_balance.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.index,
            this.nameDataGridViewTextBoxColumn,
            this.factor,
            this.standard,
            this.unit,
            this.priceDataGridViewTextBoxColumn,
            this.amountDataGridViewTextBoxColumn,
            this.all_money,
            this.medicine_idDataGridViewTextBoxColumn});
            this.dataGridView_balance.Location = new System.Drawing.Point(19, 19);
            this.dataGridView_balance.Margin = new System.Windows.Forms.Padding(0);
            this.dataGridView_balance.Name = "dataGridView_balance";
            this.dataGridView_balance.RowHeadersWidth = 4;
            this.dataGridView_balance.RowTemplate.Height = 23;
            this.dataGridView_balance.ShowCellToolTips = false;
            this.dataGridView_balance.Size = new System.Drawing.Size(664, 181);
            this.dataGridView_balance.TabIndex = 120;
            this.dataGridView_balance.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView_balance_DataError);
            // 
            // index
            // 
            this.index.FalseValue = "0";
            this.index.FillWeight = 38.76582F;
            this.index.HeaderText = "";
            this.index.IndeterminateValue = "2";
            this.index.MinimumWidth = 2;
            this.index.Name = "index";
            this.index.TrueValue = "1";
            this.index.Width = 35;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "name";
            this.nameDataGridViewTextBoxColumn.HeaderText = "商品名称";
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ReadOnly = true;
            this.nameDataGridViewTextBoxColumn.Width = 213;
            // 
            // factor
            // 
            this.factor.DataPropertyName = "factor";
            this.factor.HeaderText = "生产厂家";
            this.factor.Name = "factor";
            this.factor.ReadOnly = true;
            this.factor.Width = 86;
            // 
            // standard
            // 
            this.standard.DataPropertyName = "standard";
            this.standard.HeaderText = "商品规格";
            this.standard.Name = "standard";
            this.standard.ReadOnly = true;
            this.standard.Width = 90;
            // 
            // unit
            // 
            this.unit.DataPropertyName = "unit";
            this.unit.HeaderText = "单位";
            this.unit.Name = "unit";
            this.unit.ReadOnly = true;
            this.unit.Width = 55;
            // 
            // priceDataGridViewTextBoxColumn
            // 
            this.priceDataGridViewTextBoxColumn.DataPropertyName = "price";
            this.priceDataGridViewTextBoxColumn.HeaderText = "单价";
            this.priceDataGridViewTextBoxColumn.Name = "priceDataGridViewTextBoxColumn";
            this.priceDataGridViewTextBoxColumn.Width = 57;
            // 
            // amountDataGridViewTextBoxColumn
            // 
            this.amountDataGridViewTextBoxColumn.DataPropertyName = "medicine_amount";
            this.amountDataGridViewTextBoxColumn.HeaderText = "数量";
            this.amountDataGridViewTextBoxColumn.Name = "amountDataGridViewTextBoxColumn";
            this.amountDataGridViewTextBoxColumn.Width = 55;
            // 
            // all_money
            // 
            this.all_money.DataPropertyName = "all_money";
            this.all_money.HeaderText = "合计";
            this.all_money.Name = "all_money";
            this.all_money.ReadOnly = true;
            this.all_money.Width = 65;
            // 
            // medicine_idDataGridViewTextBoxColumn
            // 
            this.medicine_idDataGridViewTextBoxColumn.DataPropertyName = "medicine_id";
            this.medicine_idDataGridViewTextBoxColumn.HeaderText = "id";
            this.medicine_idDataGridViewTextBoxColumn.Name = "medicine_idDataGridViewTextBoxColumn";
            this.medicine_idDataGridViewTextBoxColumn.Visible = false;
            // 
            // groupBox_balance_medicine_insert
            // 
            this.groupBox_balance_medicine_insert.Controls.Add(this.label4);
            this.groupBox_balance_medicine_insert.Controls.Add(this.dataGridView_medicine_select);
            this.groupBox_balance_medicine_insert.Controls.Add(this.label7);
            this.groupBox_balance_medicine_insert.Controls.Add(this.label6);
            this.groupBox_balance_medicine_insert.Controls.Add(this.label12);
            this.groupBox_balance_medicine_insert.Controls.Add(this.label_balance_medicine_all_money);
            this.groupBox_balance_medicine_insert.Controls.Add(this.label10);
            this.groupBox_balance_medicine_insert.Controls.Add(this.label_balance_medicine_price);
            this.groupBox_balance_medicine_insert.Controls.Add(this.label_balance_medicine_name);
            this.groupBox_balance_medicine_insert.Controls.Add(this.label_balance_medicine_unit);
            this.groupBox_balance_medicine_insert.Controls.Add(this.textBox_balance_medicine_amount);
            this.groupBox_balance_medicine_insert.Controls.Add(this.button_balance_temporary_insert);
            this.groupBox_balance_medicine_insert.Controls.Add(this.textBox_balance_medicine_name);
            this.groupBox_balance_medicine_insert.Controls.Add(this.label3);
            this.groupBox_balance_medicine_insert.Enabled = false;
            this.groupBox_balance_medicine_insert.Location = new System.Drawing.Point(14, 43);
            this.groupBox_balance_medicine_insert.Name = "groupBox_balance_medicine_insert";
            this.groupBox_balance_medicine_insert.Size = new System.Drawing.Size(694, 169);
            this.groupBox_balance_medicine_insert.TabIndex = 6;
            this.groupBox_balance_medicine_insert.TabStop = false;
            this.groupBox_balance_medicine_insert.Text = "输入商品信息";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(129, 109);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 12);
            this.label4.TabIndex = 19;
            this.label4.Text = " 数量";
            // 
            // dataGridView_medicine_select
            // 
            this.dataGridView_medicine_select.AllowUserToAddRows = false;
            this.dataGridView_medicine_select.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView_medicine_select.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dataGridView_medicine_select.CausesValidation = false;
            this.dataGridView_medicine_select.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_medicine_select.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn1,
            this.factorDataGridViewTextBoxColumn1,
            this.guige,
            this.unitDataGridViewTextBoxColumn1,
            this.priceDataGridViewTextBoxColumn1,
            this.idDataGridViewTextBoxColumn});
            this.dataGridView_medicine_select.Location = new System.Drawing.Point(260, 13);
            this.dataGridView_medicine_select.Margin = new System.Windows.Forms.Padding(0);
            this.dataGridView_medicine_select.Name = "dataGridView_medicine_select";
            this.dataGridView_medicine_select.RowHeadersWidth = 4;
            this.dataGridView_medicine_select.RowTemplate.Height = 23;
            this.dataGridView_medicine_select.Size = new System.Drawing.Size(423, 150);
            this.dataGridView_medicine_select.TabIndex = 7;
            this.dataGridView_medicine_select.Tag = "";
            this.dataGridView_medicine_select.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_medicine_select_CellDoubleClick);
            this.dataGridView_medicine_select.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView_medicine_select_KeyDown);
            // 
            // nameDataGridViewTextBoxColumn1
            // 
            this.nameDataGridViewTextBoxColumn1.DataPropertyName = "name";
            this.nameDataGridViewTextBoxColumn1.HeaderText = "商品名称";
            this.nameDataGridViewTextBoxColumn1.MinimumWidth = 2;
            this.nameDataGridViewTextBoxColumn1.Name = "nameDataGridViewTextBoxColumn1";
            this.nameDataGridViewTextBoxColumn1.ReadOnly = true;
            this.nameDataGridViewTextBoxColumn1.Width = 136;
            // 
            // factorDataGridViewTextBoxColumn1
            // 
            this.factorDataGridViewTextBoxColumn1.DataPropertyName = "factor";
            this.factorDataGridViewTextBoxColumn1.HeaderText = "生产厂家";
            this.factorDataGridViewTextBoxColumn1.Name = "factorDataGridViewTextBoxColumn1";
            this.factorDataGridViewTextBoxColumn1.ReadOnly = true;
            this.factorDataGridViewTextBoxColumn1.Width = 85;
            // 
            // guige
            // 
            this.guige.DataPropertyName = "standard";
            this.guige.HeaderText = "商品规格";
            this.guige.Name = "guige";
            this.guige.Width = 85;
            // 
            // unitDataGridViewTextBoxColumn1
            // 
            this.unitDataGridViewTextBoxColumn1.DataPropertyName = "unit";
            this.unitDataGridViewTextBoxColumn1.HeaderText = "单位";
            this.unitDataGridViewTextBoxColumn1.Name = "unitDataGridViewTextBoxColumn1";
            this.unitDataGridViewTextBoxColumn1.ReadOnly = true;
            this.unitDataGridViewTextBoxColumn1.Width = 55;
            // 
            // priceDataGridViewTextBoxColumn1
            // 
            this.priceDataGridViewTextBoxColumn1.DataPropertyName = "price";
            this.priceDataGridViewTextBoxColumn1.HeaderText = "单价";
            this.priceDataGridViewTextBoxColumn1.Name = "priceDataGridViewTextBoxColumn1";
            this.priceDataGridViewTextBoxColumn1.ReadOnly = true;
            this.priceDataGridViewTextBoxColumn1.Width = 55;
            // 
            // idDataGridViewTextBoxColumn
            // 
            this.idDataGridViewTextBoxColumn.DataPropertyName = "id";
            this.idDataGridViewTextBoxColumn.HeaderText = "id";
            this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            this.idDataGridViewTextBoxColumn.Visible = false;
            this.idDataGridViewTextBoxColumn.Width = 5;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(27, 145);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.TabIndex = 18;
            this.label7.Text = "合计";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(27, 109);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 17;
            this.label6.Text = "单价";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(93, 145);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(17, 12);
            this.label12.TabIndex = 16;
            this.label12.Text = "元";
            // 
            // label_balance_medicine_all_money
            // 
            this.label_balance_medicine_all_money.AutoSize = true;
            this.label_balance_medicine_all_money.Location = new System.Drawing.Point(62, 145);
            this.label_balance_medicine_all_money.Name = "label_balance_medicine_all_money";
            this.label_balance_medicine_all_money.Size = new System.Drawing.Size(11, 12);
            this.label_balance_medicine_all_money.TabIndex = 15;
            this.label_balance_medicine_all_money.Text = "0";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(93, 109);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(17, 12);
            this.label10.TabIndex = 14;
            this.label10.Text = "元";
            // 
            // label_balance_medicine_price
            // 
            this.label_balance_medicine_price.AutoSize = true;
            this.label_balance_medicine_price.Location = new System.Drawing.Point(60, 109);
            this.label_balance_medicine_price.Name = "label_balance_medicine_price";
            this.label_balance_medicine_price.Size = new System.Drawing.Size(11, 12);
            this.label_balance_medicine_price.TabIndex = 13;
            this.label_balance_medicine_price.Text = "0";
            // 
            // label_balance_medicine_name
            // 
            this.label_balance_medicine_name.AutoSize = true;
            this.label_balance_medicine_name.Location = new System.Drawing.Point(27, 81);
            this.label_balance_medicine_name.Name = "label_balance_medicine_name";
            this.label_balance_medicine_name.Size = new System.Drawing.Size(53, 12);
            this.label_balance_medicine_name.TabIndex = 11;
            this.label_balance_medicine_name.Text = "商品名称";
            // 
            // label_balance_medicine_unit
            // 
            this.label_balance_medicine_unit.AutoSize = true;
            this.label_balance_medicine_unit.Location = new System.Drawing.Point(216, 109);
            this.label_balance_medicine_unit.Name = "label_balance_medicine_unit";
            this.label_balance_medicine_unit.Size = new System.Drawing.Size(29, 12);
            this.label_balance_medicine_unit.TabIndex = 10;
            this.label_balance_medicine_unit.Text = "单位";
            // 
            // textBox_balance_medicine_amount
            // 
            this.textBox_balance_medicine_amount.Location = new System.Drawing.Point(171, 106);
            this.textBox_balance_medicine_amount.Name = "textBox_balance_medicine_amount";
            this.textBox_balance_medicine_amount.Size = new System.Drawing.Size(39, 21);
            this.textBox_balance_medicine_amount.TabIndex = 8;
            this.textBox_balance_medicine_amount.Text = "0";
            this.textBox_balance_medicine_amount.TextChanged += new System.EventHandler(this.textBox_balance_medicine_amount_TextChanged);
            // 
            // button_balance_temporary_insert
            // 
            this.button_balance_temporary_insert.Location = new System.Drawing.Point(150, 140);
            this.button_balance_temporary_insert.Name = "button_balance_temporary_insert";
            this.button_balance_temporary_insert.Size = new System.Drawing.Size(84, 23);
            this.button_balance_temporary_insert.TabIndex = 9;
            this.button_balance_temporary_insert.Text = "加入购物袋";
            this.button_balance_temporary_insert.UseVisualStyleBackColor = true;
            this.button_balance_temporary_insert.Click += new System.EventHandler(this.button_balance_temporary_insert_Click);
            // 
            // textBox_balance_medicine_name
            // 
            this.textBox_balance_medicine_name.Location = new System.Drawing.Point(29, 47);
            this.textBox_balance_medicine_name.Name = "textBox_balance_medicine_name";
            this.textBox_balance_medicine_name.Size = new System.Drawing.Size(220, 21);
            this.textBox_balance_medicine_name.TabIndex = 6;
            this.textBox_balance_medicine_name.TextChanged += new System.EventHandler(this.textBox_balance_medicine_name_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(30, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "商品名称查询";
            // 
            // textBox_balance_housemaster_name
            // 
            this.textBox_balance_housemaster_name.Location = new System.Drawing.Point(78, 16);
            this.textBox_balance_housemaster_name.Name = "textBox_balance_housemaster_name";
            this.textBox_balance_housemaster_name.Size = new System.Drawing.Size(100, 21);
            this.textBox_balance_housemaster_name.TabIndex = 1;
            this.textBox_balance_housemaster_name.TextChanged += new System.EventHandler(this.textBox_balance_housemaster_name_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "户主姓名：";
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Text = "notifyIcon1";
            this.notifyIcon1.Visible = true;
            // 
            // Main
            // 
            this.AcceptButton = this.button_balance_insert;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.ClientSize = new System.Drawing.Size(756, 547);
            this.Controls.Add(this.groupBox_Balance_insert);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "小型超市商品处方账目信息管理系统";
            this.Load += new System.EventHandler(this.Main_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Main_FormClosed);
            this.ImeModeChanged += new System.EventHandler(this.Main_ImeModeChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.groupBox_Balance_insert.ResumeLayout(false);
            this.groupBox_Balance_insert.PerformLayout();
            this.groupBox_balance_medicine_box.ResumeLayout(false);
            this.groupBox_balance_medicine_box.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_balance)).EndInit();
            this.groupBox_balance_medicine_insert.ResumeLayout(false);
            this.groupBox_balance_medicine_insert.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_medicine_select)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 账目信息管理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 用户信息管理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 商品管理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 系统数据库管理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 管理员信息ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 关于我们ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 还款信息录入ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 按照户主查询ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 户主信息录入ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 户主信息修改ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 商品信息录入ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 商品信息更改ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 密码更改ToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripMenuItem 退出ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 购物者信息录入ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 购物者信息修改ToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox_Balance_insert;
        private System.Windows.Forms.TextBox textBox_balance_housemaster_name;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox_balance_medicine_insert;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox_balance_medicine_name;
        private System.Windows.Forms.Button button_balance_temporary_insert;
        private System.Windows.Forms.TextBox textBox_balance_medicine_amount;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label_balance_medicine_price;
        private System.Windows.Forms.Label label_balance_medicine_name;
        private System.Windows.Forms.Label label_balance_medicine_unit;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label_balance_medicine_all_money;
        private System.Windows.Forms.GroupBox groupBox_balance_medicine_box;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ToolStripMenuItem 按照地点查询ToolStripMenuItem;
        private System.Windows.Forms.Button button_balance_delete;
        private System.Windows.Forms.Button button_balance_insert;
        private System.Windows.Forms.ComboBox comboBox_balance_suffer_name;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button_housemaster_suffer;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.ToolStripMenuItem 临时还款录入ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 系统参数toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 添加地址ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 修改地址ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 详细账单查询ToolStripMenuItem;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_update;
        private System.Windows.Forms.DataGridView dataGridView_medicine_select;
        private System.Windows.Forms.Label label_all_fare;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridView dataGridView_balance;
        private System.Windows.Forms.ToolStripMenuItem 打印商品详单ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 添加默认购物者ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 修改默认购物者ToolStripMenuItem;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox textBox_real_money;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ToolStripMenuItem 商品批量修改ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 陈账详单查询ToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn factorDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn guige;
        private System.Windows.Forms.DataGridViewTextBoxColumn unitDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn priceDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn index;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn factor;
        private System.Windows.Forms.DataGridViewTextBoxColumn standard;
        private System.Windows.Forms.DataGridViewTextBoxColumn unit;
        private System.Windows.Forms.DataGridViewTextBoxColumn priceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn amountDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn all_money;
        private System.Windows.Forms.DataGridViewTextBoxColumn medicine_idDataGridViewTextBoxColumn;
        private System.Windows.Forms.ToolStripMenuItem 数据备份ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 数据还原ToolStripMenuItem;
    }
}
