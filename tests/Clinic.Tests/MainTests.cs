/*
 * Exercises the main billing screen: reading the shop name at start, looking up a household and
 * confirming its shopper, and finding goods. It also covers filling and editing the temporary bag,
 * posting a bill with or without a discount, and backup, restore and the closing prompt. Every
 * test starts after SeedHousehold, and the assertions rely on it leaving household 张三 (id 1) with
 * shoppers 张三 and 李四. They also rely on goods 食盐 (id 1) at 2.5, 酱油 (id 2) at 8, and 白糖. Several
 * tests begin from Ready and use Add to put a good into the bag.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Clinic.BaseClass;
using Xunit;

namespace Clinic.Tests
{
    public class MainTests : FormTest
    {
        public MainTests()
        {
            // Runs before every test here, since xUnit builds a new instance of the class for each
            // test.
            SeedHousehold();
        }

        [Fact]
        public void StartReadsTheShopNameAndShowsAnUnpostedBag()
        {
            // The first start finds no zxc row, so the shop name stays at the default 本超市.
            Show();
            Assert.Equal("本超市", CVariables.超市名称);
            Sql("insert into zxc(kew,qwe) values('owner01','好邻居超市')");
            Sql("insert into balance_temporary(medicine_id,amount,medicine_price) values(1,2,2.5),(2,1,8)");
            // A second start reloads both the shop name and any unposted bag rows left in
            // balance_temporary.
            Main main = Show();
            Assert.Equal("好邻居超市", CVariables.超市名称);
            Assert.Equal(new[] { "食盐", "酱油" }, Grid(Get<DataGridView>(main, "dataGridView_balance"), "nameDataGridViewTextBoxColumn"));
            // The bag total is 2 × 2.5 + 1 × 8 = 13, and the real-money box starts at that total.
            Assert.Equal("13", Text(main, "label_all_fare"));
            Assert.Equal("13", Text(main, "textBox_real_money"));
        }

        [Fact]
        public void HouseholdIsLookedUpAndConfirmedAfterItsLastRepayment()
        {
            // With Encash emptied, household 1 has no repayment at all, yet confirming it below
            // still raises no message.
            Sql("delete from Encash");
            Sql("insert into housemaster(id,name,address,balance) values(2,'赵六','西街',0)");
            Main main = Show();
            SetText(main, "textBox_balance_housemaster_name", "赵六");
            // 赵六 exists but has no shoppers, so confirming asks for a shopper to be chosen.
            Assert.Equal(new[] { "请选择该户主的购物者！" }, Boxes(() => Call(main, "button_housemaster_suffer_Click")));
            SetText(main, "textBox_balance_housemaster_name", "张三");
            Assert.True(Get<Button>(main, "button_housemaster_suffer").Visible);
            Assert.Equal(new[] { "张三", "李四" }, Get<ComboBox>(main, "comboBox_balance_suffer_name").Items.Cast<System.Data.DataRowView>().Select(r => r["name"]));
            Assert.Empty(Boxes(() => Call(main, "button_housemaster_suffer_Click")));
            Assert.True(Get<GroupBox>(main, "groupBox_balance_medicine_insert").Enabled);

            // An unknown name hides the confirm button and locks the goods group again.
            SetText(main, "textBox_balance_housemaster_name", "王五");
            Assert.False(Get<Button>(main, "button_housemaster_suffer").Visible);
            Assert.False(Get<GroupBox>(main, "groupBox_balance_medicine_insert").Enabled);

            // An Encash row dated tomorrow puts the last repayment after the purchase time.
            // Confirming is therefore refused and the goods box stays disabled.
            Sql("insert into Encash(housemaster_id,time,paid,owe) values(1,?,0,0)", DateTime.Now.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss"));
            SetText(main, "textBox_balance_housemaster_name", "张三");
            Assert.Equal(new[] { "您选择的购物时间在该户主上次结账之前，不适合记账，请重新选择时间！" }, Boxes(() => Call(main, "button_housemaster_suffer_Click")));
            Assert.False(Get<GroupBox>(main, "groupBox_balance_medicine_box").Enabled);
        }

        [Fact]
        public void GoodsAreFoundPickedAndPriced()
        {
            Main main = Ready();
            DataGridView found = Get<DataGridView>(main, "dataGridView_medicine_select");
            // A partial name only fills the result grid. The name label keeps its caption until an
            // exact name is typed.
            SetText(main, "textBox_balance_medicine_name", "糖");
            Assert.Equal(new[] { "白糖" }, Grid(found, "nameDataGridViewTextBoxColumn1"));
            Assert.Equal("商品名称", Text(main, "label_balance_medicine_name"));

            SetText(main, "textBox_balance_medicine_name", "酱油");
            Assert.Equal(new[] { "酱油", "8", "瓶", "1" }, new[] { "label_balance_medicine_name", "label_balance_medicine_price", "label_balance_medicine_unit", "textBox_balance_medicine_amount" }.Select(c => Text(main, c)));

            SetText(main, "textBox_balance_medicine_name", "糖");
            // A good can also be picked from the result grid, either by double-click or by Enter
            // on the current cell.
            Call(main, "dataGridView_medicine_select_CellDoubleClick", found, new DataGridViewCellEventArgs(0, 0));
            Assert.Equal("白糖", Text(main, "label_balance_medicine_name"));
            SetText(main, "textBox_balance_medicine_name", "盐");
            found.CurrentCell = found.Rows[0].Cells[0];
            Call(main, "dataGridView_medicine_select_KeyDown", found, new KeyEventArgs(Keys.Enter));
            Assert.Equal("食盐", Text(main, "label_balance_medicine_name"));

            SetText(main, "textBox_balance_medicine_amount", "3");
            // Line money is amount × price: 3 × 2.5 = 7.5.
            Assert.Equal("7.5", Text(main, "label_balance_medicine_all_money"));
            // A non-numeric amount is reported as soon as the text changes, without a button
            // press.
            Assert.Equal(new[] { "请输入正确的字符！" }, Boxes(() => SetText(main, "textBox_balance_medicine_amount", "x")));
        }

        [Fact]
        public void BagTakesEachGoodOnceAndFollowsItsEdits()
        {
            Main main = Ready();
            Add(main, "食盐", "2");
            Add(main, "酱油", "1");
            Assert.Equal("13", Text(main, "label_all_fare"));
            Assert.Equal("13", Text(main, "textBox_real_money"));
            SetText(main, "textBox_balance_medicine_name", "食盐");
            // A good already in the bag is refused. The next click then gets the no-goods message,
            // so the refused attempt leaves no good selected.
            Assert.Equal(new[] { "您已经添加此商品了，请重新填写！" }, Boxes(() => Call(main, "button_balance_temporary_insert_Click")));
            Assert.Equal(new[] { "没有添加商品信息，请填写商品信息后再放入购物袋！" }, Boxes(() => Call(main, "button_balance_temporary_insert_Click")));

            DataGridView bag = Get<DataGridView>(main, "dataGridView_balance");
            bag.Rows[0].Cells["amountDataGridViewTextBoxColumn"].Value = 4;
            bag.Rows[1].Cells["amountDataGridViewTextBoxColumn"].Value = 1.5;
            Tick(bag, 0, "index");
            Tick(bag, 1, "index");
            // Row 2's amount of 1.5 is refused as not a number, while row 1 is saved first. The
            // stored amounts become 4 and the old 1.
            Assert.Equal(new[] { "您输入的第2行的单价或数量不是数字！" }, Boxes(() => Call(main, "button_update_Click")));
            Assert.Equal(new object[] { 4.0, 1.0 }, Sql("select amount from balance_temporary order by medicine_id").Select(r => r[0]));
            // The new total is 4 × 2.5 + 1 × 8 = 18.
            Assert.Equal("18", Text(main, "label_all_fare"));

            Tick(bag, 0, "index");
            Call(main, "button_cancel_Click");
            Assert.Equal(new[] { "酱油" }, Grid(bag, "nameDataGridViewTextBoxColumn"));
            // Cancelling removes the salt row, leaving only 酱油, and the real money drops to its 8.
            Assert.Equal("8", Text(main, "textBox_real_money"));

            Assert.Equal(new[] { "购物袋清空成功！" }, Boxes(() => Call(main, "button_balance_delete_Click")));
            Assert.Equal(0L, Scalar("select count(*) from balance_temporary"));
            Assert.Empty(bag.Rows);
        }

        [Fact]
        public void PostingWritesTheBillItsLinesAndTheBalance()
        {
            Main main = Ready();
            // Posting an empty bag is refused even though the prompt answer Yes is supplied.
            Assert.Equal(new[] { "购物袋里没有商品，请先放入商品！" }, Boxes(() => Call(main, "button_balance_insert_Click"), "Yes"));
            Add(main, "食盐", "2");
            Add(main, "酱油", "1");
            Sql("update housemaster set balance=4");
            Assert.Equal(new[] { "您确定添加 张三 的账目吗？" }, Boxes(() => Call(main, "button_balance_insert_Click"), "Yes"));
            // The bill is written for household 1 and shopper id 2, with money equal to the bag
            // total of 13.
            Assert.Equal(new object[] { 1L, 2L, 13.0 }, Sql("select housemaster_id,suffer_id,money from balance").Single());
            Assert.Equal(new[] { "食盐|2|2.5", "酱油|1|8" }, Sql("select medicine_name,amount,medicine_price from balance_particular where balance_id=1 order by id").Select(r => string.Join("|", r)));
            // The household balance grows by the bill, 4 + 13 = 17, and the bag table is emptied.
            Assert.Equal(17.0, Scalar("select balance from housemaster"));
            Assert.Equal(0L, Scalar("select count(*) from balance_temporary"));
        }

        [Fact]
        public void PostingAnotherAmountAddsADiscountLine()
        {
            Main main = Ready();
            Add(main, "食盐", "2");
            Add(main, "酱油", "1");
            // The text has a letter O in place of a zero, so it is not a number and no bill is
            // written.
            SetText(main, "textBox_real_money", "1O");
            Assert.Equal(new[] { "实收金额不是数字，请重新填写！" }, Boxes(() => Call(main, "button_balance_insert_Click"), "Yes"));
            Assert.Equal(0L, Scalar("select count(*) from balance"));
            SetText(main, "textBox_real_money", "10");
            Boxes(() => Call(main, "button_balance_insert_Click"), "Yes");
            Assert.Equal(10.0, Scalar("select money from balance"));
            // Real money of 10 against a total of 13 adds a 折扣 line with amount 1 and price 10 −
            // 13 = −3, so the lines still sum to the money.
            Assert.Equal(new[] { "食盐|2|2.5", "酱油|1|8", "折扣|1|-3" }, Sql("select medicine_name,amount,medicine_price from balance_particular order by id").Select(r => string.Join("|", r)));
            Assert.Equal(20.0, Scalar("select balance from housemaster"));
        }

        [Fact]
        public void BackupRestoreAndClosing()
        {
            Main main = Show();
            // The backups folder is recreated empty so that the copy made next is the only file in
            // it.
            string folder = Path.Combine(Folder, "backups");
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
            Directory.CreateDirectory(folder);
            Get<FolderBrowserDialog>(main, "folderBrowserDialog1").SelectedPath = folder;
            Assert.Equal(new[] { "数据备份成功！" }, Boxes(() => Call(main, "数据备份ToolStripMenuItem_Click"), "OK"));
            string copy = Directory.GetFiles(folder).Single();
            // The copy's name ends in Cilnic.mdb, and its bytes match the database file exactly.
            Assert.EndsWith("Cilnic.mdb", copy);
            Assert.Equal(File.ReadAllBytes(Path.Combine(Folder, "db_Clinic.mdb")), File.ReadAllBytes(copy));

            Sql("insert into address(name) values('东街')");
            // The copy's path is passed to Boxes as the answer for the restore. Restoring it drops
            // the address inserted after the backup.
            Assert.Equal(new[] { "数据库还原成功！" }, Boxes(() => Call(main, "数据还原ToolStripMenuItem_Click"), copy));
            Assert.Equal(0L, Scalar("select count(*) from address"));
            // With no path supplied, the restore fails with its own message.
            Assert.Equal(new[] { "数据库还原失败！" }, Boxes(() => Call(main, "数据还原ToolStripMenuItem_Click")));

            FormClosingEventArgs cancel = new FormClosingEventArgs(CloseReason.UserClosing, false);
            Assert.Equal(new[] { "您是否要备份账目信息数据库！" }, Boxes(() => Call(main, "Main_FormClosing", main, cancel), "Cancel"));
            // Answering Cancel to the closing prompt keeps the form open by setting Cancel.
            Assert.True(cancel.Cancel);
            FormClosingEventArgs no = new FormClosingEventArgs(CloseReason.UserClosing, false);
            Boxes(() => Call(main, "Main_FormClosing", main, no), "No");
            Assert.False(no.Cancel);
            Directory.Delete(folder, true);
            Directory.CreateDirectory(folder);
            // Answering Yes then OK makes a backup while closing and shows the success message,
            // leaving one file in the emptied folder.
            Assert.Equal(new[] { "您是否要备份账目信息数据库！", "恭喜您：数据备份成功，一定记得保存好数据文件！" }, Boxes(() => Call(main, "Main_FormClosing", main, no), "Yes", "OK"));
            Assert.Single(Directory.GetFiles(folder));
        }
    }
}
