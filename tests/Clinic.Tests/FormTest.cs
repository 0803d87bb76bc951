using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Clinic.Tests
{
    /// <summary>
    /// Each test starts on a fresh database made from src/db_Clinic.sql where ConnClass looks for it,
    /// and works the real forms through their private controls and handlers, as clicks would.
    /// </summary>
    public abstract class FormTest : IDisposable
    {
        protected static readonly string Folder = Application.StartupPath;

        protected FormTest()
        {
            string file = Path.Combine(Folder, "db_Clinic.mdb");
            File.Delete(file);
            SqliteConnection.CreateFile(file);
            Sql(File.ReadAllText(Path.Combine(Folder, "db_Clinic.sql")));
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
        }

        /// <summary>Runs SQL on the database; "?" marks take the values in order.</summary>
        protected static List<object[]> Sql(string sql, params object[] values)
        {
            using (SqliteConnection con = new SqliteConnection("Data Source=" + Path.Combine(Folder, "db_Clinic.mdb")))
            using (SqliteCommand cmd = new SqliteCommand(sql, con))
            {
                con.Open();
                foreach (object value in values)
                    cmd.Parameters.Add(new SqliteParameter { Value = value });
                List<object[]> rows = new List<object[]>();
                using (SqliteDataReader reader = cmd.ExecuteReader())
                    while (reader.Read())
                    {
                        object[] row = new object[reader.FieldCount];
                        reader.GetValues(row);
                        rows.Add(row);
                    }
                return rows;
            }
        }

        protected static object Scalar(string sql, params object[] values)
        {
            return Sql(sql, values).Select(r => r[0]).FirstOrDefault();
        }

        /// <summary>
        /// 张三's household (balance 10) with the shoppers 张三 and 李四, repaid in 2020, and three goods.
        /// </summary>
        protected static void SeedHousehold()
        {
            Sql("insert into housemaster(id,name,address,balance) values(1,'张三','东街',10)");
            Sql("insert into suffer(id,name,housemaster_id,relation) values(1,'张三',1,'户主'),(2,'李四',1,'妻子')");
            Sql("insert into Encash(housemaster_id,time,paid,owe) values(1,'2020-01-01 00:00:00',0,0)");
            Sql("insert into medicine(id,name,factor,standard,unit,price) values(1,'食盐','盐厂','500g','袋',2.5),(2,'酱油','酱厂','1L','瓶',8),(3,'白糖','糖厂','1kg','袋',6)");
        }

        protected static Main Show()
        {
            Main main = new Main();
            main.Show();
            return main;
        }

        /// <summary>The main screen with 张三's household confirmed for the shopper 李四.</summary>
        protected static Main Ready()
        {
            Main main = Show();
            SetText(main, "textBox_balance_housemaster_name", "张三");
            Get<ComboBox>(main, "comboBox_balance_suffer_name").SelectedIndex = 1;
            Call(main, "button_housemaster_suffer_Click");
            return main;
        }

        /// <summary>Searches a good by its full name, sets the amount and adds it to the bag.</summary>
        protected static void Add(Main main, string name, string amount)
        {
            SetText(main, "textBox_balance_medicine_name", name);
            SetText(main, "textBox_balance_medicine_amount", amount);
            Assert.Empty(Boxes(() => Call(main, "button_balance_temporary_insert_Click")));
        }

        /// <summary>Posts a bag of 2 食盐 and 1 酱油 (13) for 李四 through the main screen.</summary>
        protected static void PostBill()
        {
            Main main = Ready();
            Add(main, "食盐", "2");
            Add(main, "酱油", "1");
            Boxes(() => Call(main, "button_balance_insert_Click"), "Yes");
        }

        /// <summary>Opens the form as Main's menu handler does, and returns it.</summary>
        protected static T Open<T>(string menuHandler) where T : Form
        {
            Main main = new Main();
            Call(main, menuHandler);
            return Application.OpenForms.OfType<T>().Last();
        }

        /// <summary>A member of the form's class or of the class it derives from.</summary>
        static TMember Member<TMember>(object form, Func<Type, TMember> find) where TMember : class
        {
            for (Type type = form.GetType(); ; type = type.BaseType)
            {
                TMember member = find(type);
                if (member != null)
                    return member;
            }
        }

        const BindingFlags Own = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly;

        protected static T Get<T>(object form, string name)
        {
            return (T)Member(form, t => t.GetField(name, Own)).GetValue(form);
        }

        protected static void SetText(object form, string control, string text)
        {
            Get<Control>(form, control).Text = text;
        }

        protected static string Text(object form, string control)
        {
            return Get<Control>(form, control).Text;
        }

        /// <summary>Calls a handler; with no arguments it gets (null, EventArgs.Empty).</summary>
        protected static void Call(object form, string handler, params object[] args)
        {
            Member(form, t => t.GetMethod(handler, Own)).Invoke(form, args.Length == 0 ? new object[] { null, EventArgs.Empty } : args);
        }

        /// <summary>
        /// Runs the action and answers each modal window that it opens with the next answer: a button's
        /// text, or a file's path for a file dialog; past the answers the window is closed. Returns the
        /// message boxes' texts.
        /// </summary>
        protected static List<string> Boxes(Action action, params string[] answers)
        {
            List<string> texts = new List<string>();
            int answered = 0;
            Timer timer = new Timer { Interval = 30 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    if (box.GetType().Name == "MessageBoxForm")
                        texts.Add(Get<string>(box, "msgbox_text"));
                    string answer = answered < answers.Length ? answers[answered++] : null;
                    if (answer != null && answer.StartsWith("/"))
                    {
                        box.Controls.OfType<ComboBox>().Last(c => c.GetType() == typeof(ComboBox)).Text = answer;
                        answer = "Open";
                    }
                    Button button = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text == answer);
                    if (button != null)
                        button.PerformClick();
                    else
                        box.Close();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return texts;
        }

        /// <summary>The report that a form's crystalReportViewer1 shows.</summary>
        protected static ReportDocument Report(Form form)
        {
            return (ReportDocument)Get<CrystalReportViewer>(form, "crystalReportViewer1").ReportSource;
        }

        protected static List<string> Grid(DataGridView grid, string column)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToList();
        }

        protected static void Tick(DataGridView grid, int row, string column)
        {
            grid.Rows[row].Cells[column].Value = "1";
        }
    }
}
