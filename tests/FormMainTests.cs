/*
 * Runs Form_Main end to end against a throwaway SQLite file built from ZKBak.sql, with
 * Program.config pointed at a config that names that file. Each test either seeds rows through
 * Database or types into the form's controls, then clicks its buttons and reads the grids back as
 * formatted text. Setup builds the file and config, Start shows the form so that Load opens the
 * database, and Dispose closes the form and the shared connection before deleting the folder.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;

// Database's connection is static and shared by the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZKBak.Tests
{
    public class FormMainTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets its own folder, database
        /// and config.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "ZKBak.Tests." + Guid.NewGuid().ToString("N"));
        private readonly string dbFile;
        private Form_Main form;

        public FormMainTests()
        {
            Directory.CreateDirectory(dir);
            dbFile = Path.Combine(dir, "ZKBak.mdb");
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + dbFile))
            {
                conn.Open();
                SqliteCommand cmd = conn.CreateCommand();
                // Appends a single item row, number 1. Any other item number, such as 7, has no
                // name or unit.
                cmd.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ZKBak.sql"))
                    + "insert into MachineInfo values(1,'立定跳远','米',1);";
                cmd.ExecuteNonQuery();
            }
            // Program.Main opens ZKBak.exe.config; the tests point Program.config at their own.
            string configFile = Path.Combine(dir, "ZKBak.exe.config");
            // Setting DBFileName to a non-empty path lets Load open the database directly instead
            // of showing the open-file dialog.
            File.WriteAllText(configFile, "<configuration><appSettings><add key=\"DBFileName\" value=\"" + dbFile + "\" /></appSettings></configuration>");
            Program.config = ConfigurationManager.OpenMappedExeConfiguration(
                new ExeConfigurationFileMap { ExeConfigFilename = configFile }, ConfigurationUserLevel.None);
        }

        public void Dispose()
        {
            if (form != null)
            {
                form.Close();
                form.Dispose();
            }
            Database.Close();
            Directory.Delete(dir, true);
        }

        private void Seed(string card, int item, string value)
        {
            // Opens and closes around each insert, so the rows are already stored before the
            // form's Load opens the database itself.
            Database.Open(dbFile, "");
            Database.InsertOneRec(card, item, value);
            Database.Close();
        }

        private void Start()
        {
            form = new Form_Main();
            // Show raises Load, which sets up the grid columns, opens the database and lists every
            // result.
            form.Show();
        }

        private T Find<T>(string name) where T : Control
        {
            // Passing true searches nested controls as well. Single fails the test if the name is
            // missing or matches more than one control.
            return (T)form.Controls.Find(name, true).Single();
        }

        private void Save(string card, int item, string value)
        {
            Find<TextBox>("textBox_TestCardNO").Text = card;
            Find<NumericUpDown>("numericUpDown_MachineNO").Value = item;
            Find<TextBox>("textBox_TestValue").Text = value;
            Find<Button>("button_Save").PerformClick();
        }

        private string[][] Rows(string grid)
        {
            // FormattedValue goes through CellFormatting, so a stored byte-array value such as
            // 2.35 reads back as the text "2.35".
            return Find<DataGridView>(grid).Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.FormattedValue)).ToArray())
                .ToArray();
        }

        [Fact]
        public void Start_OpensConfiguredFileAndListsResultsAsText_CloseClosesIt()
        {
            Seed("1001", 1, "2.35");

            Start();

            Assert.Equal(new[] { new[] { "1001", "立定跳远", "1", "2.35" } }, Rows("dataGridView_MachineData"));
            Assert.Equal(new[] { new[] { "1001", "立定跳远", "1", "2.35" } }, Rows("dataGridView_MachineData2"));
            form.Close();
            // Closing the form raises FormClosed, which calls Database.Close.
            Assert.Equal(ConnectionState.Closed, Database.conn.State);
        }

        [Fact]
        public void Query_WithCard_ListsOnlyThatCard_LatestKeepsLaterResult()
        {
            Seed("1001", 1, "2.10");
            Seed("1002", 1, "1.90");
            Seed("1001", 1, "2.35");
            Start();

            Find<TextBox>("textBox_TestCardNO").Text = "1001";
            Find<Button>("button_Query").PerformClick();

            // The first grid lists both of card 1001's results in the order they were inserted.
            // The second grid keeps only the later one, 2.35.
            Assert.Equal(new[] { new[] { "1001", "立定跳远", "1", "2.10" }, new[] { "1001", "立定跳远", "1", "2.35" } },
                Rows("dataGridView_MachineData"));
            Assert.Equal(new[] { new[] { "1001", "立定跳远", "1", "2.35" } }, Rows("dataGridView_MachineData2"));
        }

        [Fact]
        public void Save_StoresRecordAndLogsItemNameAndUnit()
        {
            Start();

            Save("1001", 1, "2.35");

            Assert.Equal(new[] { new[] { "1001", "立定跳远", "1", "2.35" } }, Rows("dataGridView_MachineData"));
            Assert.Equal(new[] { new[] { "1", "1001", "立定跳远", "2.35米", "保存成功" } }, Rows("dataGridView_Log"));
        }

        [Fact]
        public void Save_UnknownItem_IsStoredAndListedWithEmptyName()
        {
            Start();

            Save("1001", 7, "9.9");

            Assert.Equal(new[] { new[] { "1001", "", "7", "9.9" } }, Rows("dataGridView_MachineData"));
            // With no row for item 7, the name and unit come back empty, so the value is logged
            // without a unit.
            Assert.Equal(new[] { new[] { "1", "1001", "", "9.9", "保存成功" } }, Rows("dataGridView_Log"));
        }

        [Fact]
        public void Save_WithDatabaseClosed_LogsTheErrorInstead()
        {
            Start();
            Database.Close();

            Save("1001", 1, "2.35");

            string[] log = Rows("dataGridView_Log").Single();
            // The insert throws before GetMachineInfo runs, so the name stays empty and the log
            // shows the exception's message. The grid also stays empty because ShowData is never
            // reached.
            Assert.Equal(new[] { "1", "1001", "", "2.35" }, log.Take(4));
            Assert.NotEqual("保存成功", log[4]);
            Assert.NotEmpty(log[4]);
            Assert.Empty(Rows("dataGridView_MachineData"));
        }
    }
}
