/*
 * Drives temporary repayment, goods editing and the old-details report against a household 张三 with
 * a balance of 100 and three goods, two of whose names contain 盐. Each test opens its form through
 * Main's menu handler, types into its controls so their change handlers run, answers message boxes
 * through Boxes, and then checks the database rows and the report tables the form produced. The
 * repayments these tests need are inserted straight into Encash.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Xunit;

namespace Clinic.Tests
{
    public class ExistingFormsTests : FormTest
    {
        public ExistingFormsTests()
        {
            // No Encash row is seeded, so the household starts as never having repaid.
            Sql("insert into housemaster(id,name,address,balance) values(1,'张三','东街',100)");
            Sql("insert into suffer(id,name,housemaster_id,relation) values(1,'张三',1,'户主')");
            Sql("insert into medicine(id,name,factor,standard,unit,price) values(1,'食盐','盐厂','500g','袋',2.5),(2,'粗盐','盐厂','1kg','袋',4),(3,'酱油','酱厂','1L','瓶',8)");
        }

        [Fact]
        public void TemporaryRepaymentWithAndWithoutDiscount()
        {
            Temporary_Encash form = Open<Temporary_Encash>("临时还款录入ToolStripMenuItem_Click");
            SetText(form, "textBox_housemaster_name", "张三");
            // With no repayment yet, the last-time label shows this zero date.
            Assert.Equal("0000-00-00 00:00:00", Text(form, "label_last_time"));
            SetText(form, "textBox_housemaster_name", "张三李");
            Assert.Equal("不存在！", Text(form, "label2"));
            // An unknown name also disables the group used to enter a repayment.
            Assert.False(Get<GroupBox>(form, "groupBox_insert_fare").Enabled);
            Sql("insert into Encash(housemaster_id,time,paid,owe) values(1,'2020-01-01 00:00:00',50,20)");
            // The name is typed again so the labels are reloaded with the repayment just inserted.
            SetText(form, "textBox_housemaster_name", "张三");
            // The letter O in "3O" keeps the amount from parsing as a number, and nothing is
            // written to balance.
            SetText(form, "textBox_money", "3O");
            Assert.Equal(new[] { "还款金额或折扣金额不是数字！" }, Boxes(() => Call(form, "button1_Click")));
            Assert.Equal(0L, Scalar("select count(*) from balance"));
            Assert.Equal("100", Text(form, "label_fare"));
            Assert.Equal("50", Text(form, "label_last_paid"));
            SetText(form, "textBox_money", "30");
            Assert.Equal(new[] { "张三 临时还款 30元成功！" }, Boxes(() => Call(form, "button1_Click")));
            // 100 − 30: a temporary repayment is stored as a balance row with negative money.
            Assert.Equal(70.0, Scalar("select balance from housemaster"));
            Assert.Equal(new object[] { -30.0, "临时还款" }, Sql("select money,diognose from balance").Single());

            SetText(form, "textBox_housemaster_name", "张三");
            SetText(form, "textBox_money", "20");
            SetText(form, "textBox_reback_money", "5");
            Get<DateTimePicker>(form, "dateTimePicker_temencash").Value = new DateTime(2026, 1, 2, 3, 4, 5);
            Boxes(() => Call(form, "button1_Click"));
            // 70 − 20 − 5: the discount lowers the balance too, and both go into one balance row
            // of −25.
            Assert.Equal(45.0, Scalar("select balance from housemaster"));
            Assert.Equal(-25.0, Scalar("select money from balance where id=2"));
            SetText(form, "textBox_housemaster_name", "张三");
            SetText(form, "textBox_money", "10");
            SetText(form, "textBox_reback_money", "1");
            Boxes(() => Call(form, "button1_Click"));
            // Each repayment gets a detail line of its negative amount, and a discount gets its
            // own 折扣 line under the same balance id; the first repayment had no discount, so it
            // has one line.
            Assert.Equal(new[] { "临时还款|-30|1", "临时还款|-20|2", "折扣|-5|2", "临时还款|-10|3", "折扣|-1|3" }, Sql("select medicine_name,medicine_price,balance_id from balance_particular order by id").Select(r => string.Join("|", r)));
        }

        [Fact]
        public void GoodsAreSearchedSavedAndDeleted()
        {
            Medicine_update form = Open<Medicine_update>("商品信息更改ToolStripMenuItem_Click");
            DataGridView grid = Get<DataGridView>(form, "dataGridView_medicine_update");
            SetText(form, "textBox_name", "盐");
            // The search matches part of a name, so 盐 finds both salts but not 酱油.
            Assert.Equal(new[] { "食盐", "粗盐" }, Grid(grid, "nameDataGridViewTextBoxColumn"));
            grid.Rows[0].Cells["priceDataGridViewTextBoxColumn"].Value = 3;
            // Tick writes "1" into the check box cell, marking row 0 for saving.
            Tick(grid, 0, "indexDataGridViewCheckBoxColumn");
            Assert.Equal(new[] { "修改成功！" }, Boxes(() => Call(form, "button1_Click_1")));
            Assert.Equal(3.0, Scalar("select price from medicine where id=1"));

            // Row 0 is still ticked, so two rows are deleted, with a box for each.
            Tick(grid, 1, "indexDataGridViewCheckBoxColumn");
            Assert.Equal(new[] { "删除成功！", "删除成功！" }, Boxes(() => Call(form, "button2_Click")));
            Assert.Equal(new object[] { 3L }, Sql("select id from medicine order by id").Select(r => r[0]));
            // The grid is searched again, and no remaining good contains 盐.
            Assert.Empty(Grid(grid, "nameDataGridViewTextBoxColumn"));
        }

        [Fact]
        public void OldDetailsListPurchasesBeforeTheLastRepayment()
        {
            Select_fare_by_housemaster_old_particular form = Open<Select_fare_by_housemaster_old_particular>("陈账详单查询ToolStripMenuItem_Click");
            // Before any repayment, entering the name shows this box.
            Assert.Equal(new[] { "这个户主还没有还过钱！" }, Boxes(() => SetText(form, "textBox_select_fare_housemaster_name", "张三")));

            Sql("insert into Encash(housemaster_id,time,paid,owe) values(1,'2026-03-01 00:00:00',50,20)");
            Sql("insert into balance_particular(balance_id,housemaster_id,suffer_id,medicine_unit,medicine_name,amount,medicine_price,time) values(1,1,1,'袋','食盐',2,2.5,'2026-02-01 10:00:00'),(2,1,1,'瓶','酱油',1,8,'2026-04-01 10:00:00'),(3,2,2,'袋','粗盐',1,4,'2026-02-01 10:00:00')");
            // Setting the same text again raises no TextChanged, so the box is cleared first to
            // make the handler run once more.
            SetText(form, "textBox_select_fare_housemaster_name", "");
            // Now that a repayment exists, no box appears.
            Assert.Empty(Boxes(() => SetText(form, "textBox_select_fare_housemaster_name", "张三")));
            Call(form, "button1_Click");
            ReportDocument report = Report(form);
            // Of the details, 食盐 (February) is before the March repayment, 酱油 (April) is after it,
            // and 粗盐 belongs to another household.
            Assert.Equal(new object[] { "食盐" }, report.DataSource.Tables["balance"].Rows.Cast<System.Data.DataRow>().Select(r => r["medicine_name"]));
            Assert.Equal(new object[] { 50.0 }, report.DataSource.Tables["encash"].Rows.Cast<System.Data.DataRow>().Select(r => r["paid"]));
            Assert.Equal("本超市陈账购物欠款详单", ((TextObject)report.ReportDefinition.Sections[1].ReportObjects["text8"]).Text);

            // 王五 has a detail line but no repayment; any box for him is closed unread, and the
            // report's balance table comes back empty.
            Sql("insert into housemaster(id,name,address,balance) values(2,'王五','西街',4)");
            Boxes(() => SetText(form, "textBox_select_fare_housemaster_name", "王五"));
            Call(form, "button1_Click");
            Assert.Empty(Report(form).DataSource.Tables["balance"].Rows);
        }
    }
}
