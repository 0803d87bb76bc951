/*
 * Drives the goods entry, bulk goods edit, goods report, password change and about forms through
 * their menu handlers, checking both the message boxes a button raises and the rows left in the
 * database. Each test opens a form with Open by menu handler name, fills controls with SetText,
 * and presses buttons with Call wrapped in Boxes, which returns the messages shown in order. It
 * then reads tables back with Sql or Scalar. The first test also starts the main screen to see
 * that a newly entered good can be looked up there.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Xunit;

namespace Clinic.Tests
{
    public class GoodsAndAdminTests : FormTest
    {
        [Fact]
        public void GoodEnteredHereIsFoundByTheMainScreen()
        {
            Medicine_insert form = Open<Medicine_insert>("商品信息录入ToolStripMenuItem_Click");
            SetText(form, "textBox_name", "食盐");
            SetText(form, "textBox_factor", "盐厂");
            SetText(form, "textBox_standard", "500g");
            SetText(form, "textBox_unit", "袋");
            SetText(form, "textBox_price", "2.5");
            Assert.Equal(new[] { "商品 食盐 添加成功！" }, Boxes(() => Call(form, "button1_Click")));
            // The price typed as the text 2.5 comes back from the table as the number 2.5, so the
            // form converts it before writing.
            Assert.Equal(new object[] { "食盐", "盐厂", "500g", "袋", 2.5 }, Sql("select name,factor,standard,unit,price from medicine").Single());

            Main main = Show();
            SetText(main, "textBox_balance_medicine_name", "食盐");
            // The main screen fills the price label as soon as the exact name is typed, without
            // any button press.
            Assert.Equal("2.5", Text(main, "label_balance_medicine_price"));
        }

        [Fact]
        public void BadGoodsEntriesWriteNothing()
        {
            Sql("insert into medicine(name,price) values('食盐',2.5)");
            Medicine_insert form = Open<Medicine_insert>("商品信息录入ToolStripMenuItem_Click");
            SetText(form, "textBox_price", "3");
            // A price is present, yet the empty-name message is the only one shown.
            Assert.Equal(new[] { "商品名称不能为空！" }, Boxes(() => Call(form, "button1_Click")));
            SetText(form, "textBox_name", "食盐");
            Assert.Equal(new[] { "商品 食盐 已经存在！" }, Boxes(() => Call(form, "button1_Click")));
            SetText(form, "textBox_name", "白糖");
            SetText(form, "textBox_price", "三元");
            Assert.Equal(new[] { "商品单价必须是数字！" }, Boxes(() => Call(form, "button1_Click")));
            // After three refused clicks only the seeded row remains, so no failed check writes
            // anything.
            Assert.Equal(1L, Scalar("select count(*) from medicine"));
        }

        [Fact]
        public void AllGoodsAreSavedBackButABadPriceRow()
        {
            Sql("insert into medicine(name,factor,standard,unit,price) values('食盐','盐厂','500g','袋',2.5),('酱油','酱厂','1L','瓶',8)");
            Medicine_all_Update form = Open<Medicine_all_Update>("商品批量修改ToolStripMenuItem_Click");
            DataGridView grid = Get<DataGridView>(form, "dataGridView_medicine_all_update");
            Assert.Equal(new[] { "食盐", "酱油" }, Grid(grid, "nameDataGridViewTextBoxColumn"));
            grid.Rows[0].Cells["unitDataGridViewTextBoxColumn"].Value = "包";
            grid.Rows[0].Cells["priceDataGridViewTextBoxColumn"].Value = "3";
            grid.Rows[1].Cells["priceDataGridViewTextBoxColumn"].Value = "八元";
            // No row is ticked. Every grid row is saved except the one whose price is not a
            // number, and the final message reports that count, 1.
            Assert.Equal(new[] { "您输入的第2行的字符串不正确！", "共保存 1 条商品信息！" }, Boxes(() => Call(form, "button1_Click")));
            // Row 0 gets both edits, 包 and 3. Row 1 keeps 瓶|8 because its whole row was refused.
            Assert.Equal(new[] { "包|3", "瓶|8" }, Sql("select unit,price from medicine order by id").Select(r => string.Join("|", r)));
        }

        [Fact]
        public void GoodsListIsReportedUnderTheShopName()
        {
            Sql("insert into zxc(kew,qwe) values('owner01','好邻居超市')");
            Sql("insert into medicine(name,factor,standard,unit,price) values('食盐','盐厂','500g','袋',2.5),('酱油','酱厂','1L','瓶',8)");
            Medicine_detail_print form = Open<Medicine_detail_print>("打印商品详单ToolStripMenuItem_Click");
            ReportDocument report = Report(form);
            // The title object text8 in the second section holds the stored shop name from zxc
            // followed by the fixed report caption.
            Assert.Equal("好邻居超市商品详单", ((TextObject)report.ReportDefinition.Sections[1].ReportObjects["text8"]).Text);
            Assert.Equal(new[] { "食盐|盐厂|500g|袋|2.5", "酱油|酱厂|1L|瓶|8" }, report.DataSource.Tables["medicine"].Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));
        }

        [Fact]
        public void PasswordChangesOnlyForTheRightOldOneAndTwoEqualNewOnes()
        {
            Admin_update_password form = Open<Admin_update_password>("密码更改ToolStripMenuItem_Click");
            SetText(form, "textBox_name", "admin");
            SetText(form, "textBox_old_password", "wrong");
            SetText(form, "textBox_new_password", "new1");
            SetText(form, "textBox_new_password_again", "new1");
            Assert.Equal(new[] { "用户名或原密码不正确！" }, Boxes(() => Call(form, "button1_Click")));
            SetText(form, "textBox_old_password", "admin");
            SetText(form, "textBox_new_password_again", "new2");
            Assert.Equal(new[] { "两次输入的新密码不一致！" }, Boxes(() => Call(form, "button1_Click")));
            // With the new password empty and the confirmation still new2, only the empty message
            // appears, so emptiness is tested before the two new values are compared.
            SetText(form, "textBox_new_password", "");
            Assert.Equal(new[] { "新密码不能为空！" }, Boxes(() => Call(form, "button1_Click")));
            // Three refusals leave the stored password at its starting value.
            Assert.Equal("admin", Scalar("select password from admin"));

            SetText(form, "textBox_new_password", "new2");
            Assert.Equal(new[] { "密码修改成功！" }, Boxes(() => Call(form, "button1_Click")));
            Assert.Equal("new2", Scalar("select password from admin"));
        }

        [Fact]
        public void AboutShowsTheProgramAndTheShopAndCloses()
        {
            About_us form = Open<About_us>("关于我们ToolStripMenuItem_Click");
            // The about box copies the main form's caption. With no zxc row, it shows the default
            // shop name.
            Assert.Equal(new Main().Text, Text(form, "label_title"));
            Assert.Equal("本超市", Text(form, "label_clinic_name"));
            Get<Button>(form, "button1").PerformClick();
            // The close button disposes the form rather than only hiding it.
            Assert.True(form.IsDisposed);
        }
    }
}
