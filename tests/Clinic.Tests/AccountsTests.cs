/*
 * Checks repayment and the account queries against one seeded household, 张三's, whose balance of 10
 * grows to 23 once PostBill puts a bag worth 13 on it for 李四. Each test builds its bill through
 * the main screen, then drives the repayment or query form that Main's menu opens, reading its
 * labels, grids and the report it fills from the database. The seeded 2020 repayment is the
 * cut-off between older rows and the ones listed.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Xunit;

namespace Clinic.Tests
{
    public class AccountsTests : FormTest
    {
        public AccountsTests()
        {
            // Runs after the base constructor has made a fresh database, so every test starts from
            // the same household, shoppers and goods.
            SeedHousehold();
        }

        [Fact]
        public void RepaymentClosesTheAccountUpToNow()
        {
            PostBill();
            // Dates reach SQLite as text to the second, so waiting past a second keeps the
            // repayment's time after the bill's; the old-details report at the end relies on the
            // bill falling before it.
            Thread.Sleep(1100);
            Encash_insert form = Open<Encash_insert>("还款信息录入ToolStripMenuItem_Click");
            SetText(form, "textBox_housemaster_name", "张");
            // A part of the name matches no household.
            Assert.Equal("不存在！", Text(form, "label2"));
            SetText(form, "textBox_housemaster_name", "张三");
            // 23 is the seeded balance 10 plus the bill 13; the last paid amount is the seeded
            // 2020 repayment's 0.
            Assert.Equal("23", Text(form, "label_fare"));
            Assert.Equal("0", Text(form, "label_last_paid"));
            SetText(form, "textBox_money", "");
            Assert.Equal(new[] { "还款金额必须是数字！" }, Boxes(() => Call(form, "button1_Click")));
            SetText(form, "textBox_money", "20");
            // 23 − 20 leaves 3 owed, which both the new Encash row and the household's balance
            // record.
            Assert.Equal(new[] { "张三 还款 20 元，尚欠 3 元！" }, Boxes(() => Call(form, "button1_Click")));
            Assert.Equal(new object[] { 20.0, 3.0 }, Sql("select paid,owe from Encash order by id desc").First());
            Assert.Equal(3.0, Scalar("select balance from housemaster"));

            Main main = Show();
            SetText(main, "textBox_balance_housemaster_name", "张三");
            // After a repayment the household can still be confirmed on the main screen with no
            // message.
            Assert.Empty(Boxes(() => Call(main, "button_housemaster_suffer_Click")));
            Assert.True(Get<GroupBox>(main, "groupBox_balance_medicine_insert").Enabled);
            Select_fare_by_housemaster_old_particular old = Open<Select_fare_by_housemaster_old_particular>("陈账详单查询ToolStripMenuItem_Click");
            SetText(old, "textBox_select_fare_housemaster_name", "张三");
            Call(old, "button1_Click");
            // Both goods of the bill now lie before the latest repayment, so the old-details
            // report lists them.
            Assert.Equal(new object[] { "食盐", "酱油" }, Report(old).DataSource.Tables["balance"].Rows.Cast<DataRow>().Select(r => r["medicine_name"]));
        }

        [Fact]
        public void HouseholdBillsSinceTheLastRepaymentAreListed()
        {
            // A bill of 99 dated before the seeded 2020 repayment, written straight into balance,
            // so it is left out of the list and never touches the household's balance.
            Sql("insert into balance(housemaster_id,suffer_id,money,time) values(1,1,99,'2019-06-01 00:00:00')");
            PostBill();
            Select_fare_by_housemaster form = Open<Select_fare_by_housemaster>("按照户主查询ToolStripMenuItem_Click");
            SetText(form, "textBox_housemaster_name", "张三");
            DataGridView grid = Get<DataGridView>(form, "dataGridView_balance");
            Assert.Equal(new[] { "李四|13" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["suffer_nameDataGridViewTextBoxColumn"].Value + "|" + r.Cells["moneyDataGridViewTextBoxColumn"].Value));
            // 10 + 13; the 99 row was not added to housemaster.balance.
            Assert.Equal("23", Text(form, "label_balance"));
            SetText(form, "textBox_housemaster_name", "张");
            Assert.Empty(grid.Rows);
        }

        [Fact]
        public void BillDetailsSinceTheLastRepaymentAreReported()
        {
            // A detail line from before the 2020 repayment, which the report must not show.
            Sql("insert into balance_particular(balance_id,housemaster_id,suffer_id,medicine_unit,medicine_name,amount,medicine_price,time) values(9,1,1,'瓶','旧账',1,5,'2019-06-01 00:00:00')");
            PostBill();
            Select_fare_by_housemaster_particular form = Open<Select_fare_by_housemaster_particular>("详细账单查询ToolStripMenuItem_Click");
            SetText(form, "textBox_select_fare_housemaster_name", "张三");
            Call(form, "button1_Click");
            ReportDocument report = Report(form);
            Assert.Equal("本超市购物欠款详单", ((TextObject)report.ReportDefinition.Sections[1].ReportObjects["text8"]).Text);
            Assert.Equal(new object[] { "食盐", "酱油" }, report.DataSource.Tables["balance"].Rows.Cast<DataRow>().Select(r => r["medicine_name"]));
            // The encash table holds the one seeded repayment, with nothing owed.
            Assert.Equal(new object[] { 0.0 }, report.DataSource.Tables["encash"].Rows.Cast<DataRow>().Select(r => r["owe"]));
        }

        [Fact]
        public void HouseholdsOfAnAddressAreListedWithTheirBalances()
        {
            Sql("insert into address(name) values('东街'),('西街')");
            Sql("insert into housemaster(name,address,balance) values('王五','西街',7),('赵六','东街',0)");
            Select_fare_by_address form = Open<Select_fare_by_address>("按照地点查询ToolStripMenuItem_Click");
            DataGridView grid = Get<DataGridView>(form, "dataGridView_housemaster");
            // At first the form shows the households of 东街, 张三 and 赵六, leaving out 王五 of 西街.
            Assert.Equal(new[] { "张三", "赵六" }, Grid(grid, "nameDataGridViewTextBoxColumn"));
            // Index 1 picks the other address, 西街, whose only household is 王五 with 7 owed.
            Get<ComboBox>(form, "comboBox_address").SelectedIndex = 1;
            Assert.Equal(new[] { "王五|7" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["nameDataGridViewTextBoxColumn"].Value + "|" + r.Cells["balanceDataGridViewTextBoxColumn"].Value));
        }
    }
}
