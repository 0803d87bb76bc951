using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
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
                if (find(type) != null)
                    return find(type);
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
