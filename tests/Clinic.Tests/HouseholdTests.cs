/*
 * Covers households and shoppers: entering a head of household, editing households and shoppers in
 * grids, and adding a shopper to an existing household. It also covers the shared name-list forms
 * that serve both the address and the default-shopper tables. Tests seed rows with Sql, work the
 * forms through their menu handlers and buttons, then read housemaster, suffer, Encash and the
 * list tables back to see what each save wrote. One test follows a new household from entry,
 * through billing on the main screen, to a temporary repayment.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Clinic.Tests
{
    public class HouseholdTests : FormTest
    {
        [Fact]
        public void HouseholdIsEnteredWithItsHeadAsShopperAndAnOpeningRepayment()
        {
            Sql("insert into address(name) values('东街'),('西街')");
            Housemaster_insert form = Open<Housemaster_insert>("户主信息录入ToolStripMenuItem_Click");
            // Saving with a blank name is refused before anything is written, so the household
            // count stays 0.
            Assert.Equal(new[] { "户主姓名不能为空！" }, Boxes(() => Call(form, "button1_Click")));
            Assert.Equal(0L, Scalar("select count(*) from housemaster"));

            SetText(form, "textBox_housemaster_name", "张三");
            // Index 1 is the second address inserted above, 西街, which is what the saved row holds.
            Get<ComboBox>(form, "comboBox_address").SelectedIndex = 1;
            Assert.Equal(new[] { "户主 张三 添加成功！" }, Boxes(() => Call(form, "button1_Click")));
            Assert.Equal(new object[] { 1L, "张三", "西街", 0.0 }, Sql("select id,name,address,balance from housemaster").Single());
            // Saving a household also adds its head as a shopper linked by housemaster_id 1. It
            // also opens an Encash row with paid and owe both 0.
            Assert.Equal(new object[] { "张三", 1L }, Sql("select name,housemaster_id from suffer").Single());
            Assert.Equal(new object[] { 1L, 0.0, 0.0 }, Sql("select housemaster_id,paid,owe from Encash").Single());
        }

        [Fact]
        public void HouseholdEnteredHereIsBilledAndRepaysAtOnce()
        {
            Sql("insert into medicine(name,factor,standard,unit,price) values('食盐','盐厂','500g','袋',2.5)");
            Housemaster_insert form = Open<Housemaster_insert>("户主信息录入ToolStripMenuItem_Click");
            SetText(form, "textBox_housemaster_name", "张三");
            Boxes(() => Call(form, "button1_Click"));

            Main main = Show();
            SetText(main, "textBox_balance_housemaster_name", "张三");
            Assert.Equal("张三", Get<ComboBox>(main, "comboBox_balance_suffer_name").Text);
            Assert.Empty(Boxes(() => Call(main, "button_housemaster_suffer_Click")));
            Assert.True(Get<GroupBox>(main, "groupBox_balance_medicine_insert").Enabled);
            SetText(main, "textBox_balance_medicine_name", "食盐");
            Call(main, "button_balance_temporary_insert_Click");
            // With the amount left at its default of 1, one bag of salt at 2.5 is posted after
            // answering Yes. This raises the balance from 0 to 2.5.
            Boxes(() => Call(main, "button_balance_insert_Click"), "Yes");
            Assert.Equal(2.5, Scalar("select balance from housemaster"));

            Temporary_Encash repay = Open<Temporary_Encash>("临时还款录入ToolStripMenuItem_Click");
            SetText(repay, "textBox_housemaster_name", "张三");
            SetText(repay, "textBox_money", "2");
            Assert.Equal(new[] { "张三 临时还款 2元成功！" }, Boxes(() => Call(repay, "button1_Click")));
            // The repayment lowers the balance by its amount: 2.5 − 2 = 0.5.
            Assert.Equal(0.5, Scalar("select balance from housemaster"));
        }

        [Fact]
        public void HouseholdsFoundByPartOfTheNameAreRewritten()
        {
            Sql("insert into housemaster(name,address,balance) values('张三','东街',0),('张四','东街',0),('李五','西街',0)");
            Sql("insert into suffer(name,housemaster_id,relation) values('张四',2,'户主'),('王二',2,'儿子')");
            Housemaster_Update form = Open<Housemaster_Update>("户主信息修改ToolStripMenuItem_Click");
            // Typing part of a name filters the grid: 张 matches 张三 and 张四 but not 李五.
            SetText(form, "textBox_name", "张");
            DataGridView grid = Get<DataGridView>(form, "dataGridView_housemaster_update");
            Assert.Equal(new[] { "张三", "张四" }, Grid(grid, "nameDataGridViewTextBoxColumn"));
            grid.Rows[1].Cells["nameDataGridViewTextBoxColumn"].Value = "张思";
            grid.Rows[1].Cells["addressDataGridViewTextBoxColumn"].Value = "南街";
            grid.Rows[0].Cells["addressDataGridViewTextBoxColumn"].Value = "北街";
            // Only row 1 is ticked. Row 1's rename and new address are saved, while row 0's new
            // address 北街 is dropped.
            Tick(grid, 1, "indexDataGridViewCheckBoxColumn");
            Assert.Equal(new[] { "修改成功！" }, Boxes(() => Call(form, "button1_Click")));
            Assert.Equal(new[] { "张三|东街", "张思|南街", "李五|西街" }, Sql("select name,address from housemaster order by id").Select(r => string.Join("|", r)));
            // The suffer row carrying the head's old name follows the rename to 张思. The other
            // shopper, 王二, keeps its name.
            Assert.Equal(new object[] { "张思", "王二" }, Sql("select name from suffer order by id").Select(r => r[0]));
        }

        [Fact]
        public void ShopperIsAddedToAnExistingHousehold()
        {
            Sql("insert into housemaster(name,address,balance) values('张三','东街',0)");
            Sql("insert into suffer_relation(name) values('妻子'),('儿子')");
            Suffer_insert form = Open<Suffer_insert>("购物者信息录入ToolStripMenuItem_Click");
            SetText(form, "textBox_housemaster_name", "张");
            SetText(form, "textBox_suffer_name", "李四");
            // The household name must match exactly: 张 alone is refused even though 张三 exists.
            Assert.Equal(new[] { "户主 张 不存在，请重新填写！" }, Boxes(() => Call(form, "button1_Click")));

            SetText(form, "textBox_housemaster_name", "张三");
            Assert.Equal("存在！", Text(form, "label2"));
            Get<ComboBox>(form, "comboBox_relation").SelectedIndex = 1;
            Assert.Equal(new[] { "购物者 李四 添加成功！" }, Boxes(() => Call(form, "button1_Click")));
            // Index 1 of the relation combo is the second inserted relation, 儿子. The new shopper
            // is linked to household id 1.
            Assert.Equal(new object[] { "李四", 1L, "儿子" }, Sql("select name,housemaster_id,relation from suffer").Single());
        }

        [Fact]
        public void ShoppersOfAHouseholdAreRewritten()
        {
            Sql("insert into housemaster(name,address,balance) values('张三','东街',0),('王五','东街',0)");
            Sql("insert into suffer(name,housemaster_id,relation) values('张三',1,'户主'),('李四',1,'妻子'),('王五',2,'户主')");
            Suffer_update form = Open<Suffer_update>("购物者信息修改ToolStripMenuItem_Click");
            SetText(form, "textBox_housemaster_name", "张三");
            DataGridView grid = Get<DataGridView>(form, "dataGridView_suffer_update");
            // Only the shoppers of 张三's household are listed. 王五's head row is left out and stays
            // unchanged below.
            Assert.Equal(new[] { "张三", "李四" }, Grid(grid, "nameDataGridViewTextBoxColumn"));
            grid.Rows[1].Cells["nameDataGridViewTextBoxColumn"].Value = "李思";
            grid.Rows[1].Cells["relationDataGridViewTextBoxColumn"].Value = "女儿";
            Tick(grid, 1, "indexDataGridViewCheckBoxColumn");
            Boxes(() => Call(form, "button1_Click"));
            Assert.Equal(new[] { "张三|户主", "李思|女儿", "王五|户主" }, Sql("select name,relation from suffer order by id").Select(r => string.Join("|", r)));
        }

        /// <summary>
        /// One Address_Insert form serves both list tables. The menu handler that opens it decides
        /// which table is written and which item word appears in every message.
        /// </summary>
        [Theory]
        [InlineData("添加地址ToolStripMenuItem_Click", "address", "地址")]
        [InlineData("添加默认购物者ToolStripMenuItem_Click", "suffer_relation", "默认购物者")]
        public void ListNameIsAddedOnce(string menu, string table, string item)
        {
            Address_Insert form = Open<Address_Insert>(menu);
            Assert.Equal(new[] { item + "不能为空！" }, Boxes(() => Call(form, "button1_Click")));
            SetText(form, "textBox_name", "东街");
            Assert.Equal(new[] { item + " 东街 添加成功！" }, Boxes(() => Call(form, "button1_Click")));
            SetText(form, "textBox_name", "东街");
            Assert.Equal(new[] { "此" + item + "已经存在！" }, Boxes(() => Call(form, "button1_Click")));
            // group_concat yields just one 东街, so the empty save and the duplicate save added
            // nothing and the valid save added a single row.
            Assert.Equal("东街", Scalar("select group_concat(name) from " + table));
        }

        [Theory]
        [InlineData("修改地址ToolStripMenuItem_Click", "address")]
        [InlineData("修改默认购物者ToolStripMenuItem_Click", "suffer_relation")]
        public void ListNamesAreRewritten(string menu, string table)
        {
            Sql("insert into " + table + "(name) values('甲'),('乙')");
            Address_Update form = Open<Address_Update>(menu);
            DataGridView grid = Get<DataGridView>(form, "dataGridView_update");
            Assert.Equal(new[] { "甲", "乙" }, Grid(grid, "nameDataGridViewTextBoxColumn"));
            grid.Rows[0].Cells["nameDataGridViewTextBoxColumn"].Value = "丙";
            grid.Rows[1].Cells["nameDataGridViewTextBoxColumn"].Value = "丙";
            Tick(grid, 0, "indexDataGridViewCheckBoxColumn");
            Tick(grid, 1, "indexDataGridViewCheckBoxColumn");
            // Both rows are renamed to 丙 and ticked. The second message collected begins with the
            // row 2 error, and only its first 8 characters are compared.
            Assert.Equal("您输入的第2行的", Boxes(() => Call(form, "button1_Click"))[1].Substring(0, 8));
            // Row 1 is saved as 丙 while row 2 keeps 乙, so a refused row does not undo the rows
            // saved before it.
            Assert.Equal(new[] { "丙", "乙" }, Sql("select name from " + table + " order by id").Select(r => r[0]));
        }
    }
}
