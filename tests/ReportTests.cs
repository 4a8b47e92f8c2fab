/*
 * NUnit tests that drive the report form and the main window through their private controls, read
 * by reflection, with a config written from CConfigTests.Sections. Forms opened with Show are
 * pumped once so the test can read them; forms that open during a click are handled by WhenOpen,
 * which must be armed before that click. The refusal and cancel tests compare the file's bytes
 * before and after to show nothing was written.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;

namespace MinerTool.Tests
{
    [TestFixture]
    public class ReportTests
    {
        static T Get<T>(object owner, string field)
        {
            // A misspelled name makes GetField return null and GetValue throw
            // NullReferenceException. The alarm test also reads _checked on a header cell, whose
            // type must declare that field.
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        // Runs act on the first open form of type T, from the message loop of the dialog that shows it.
        static void WhenOpen<T>(Action<T> act) where T : Form
        {
            // A Windows Forms timer ticks on the UI thread's message loop, including the nested
            // loop of a modal dialog, so it can act while the click that opened the dialog is
            // still running. It polls every 50 ms.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // Visible skips forms that exist but are not shown yet; stopping before act means
                // act runs once.
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form != null)
                {
                    timer.Stop();
                    act(form);
                }
            };
            timer.Start();
        }

        static report Open(CConfig config)
        {
            report form = new report(config);
            form.Show();
            // DoEvents handles the messages queued by Show before the test reads the controls.
            Application.DoEvents();
            return form;
        }

        [Test]
        public void OpeningShowsEachTypeAndAlarmSwitch()
        {
            CConfigTests.WriteConfig(CConfigTests.Sections);
            report form = Open(new CConfig());
            DataGridView grid = Get<DataGridView>(form, "dataGridView1");

            // One row per Type in Sections, in file order. enable cells hold booleans while
            // checklist keeps the file's True and False strings, and the hw header box starts
            // ticked because hw's alarm is on.
            Assert.AreEqual(2, grid.Rows.Count);
            Assert.AreEqual("A1", grid.Rows[0].Cells["name"].Value);
            Assert.AreEqual(true, grid.Rows[0].Cells["enable"].Value);
            Assert.AreEqual(false, grid.Rows[1].Cells["enable"].Value);
            Assert.AreEqual("500MH", grid.Rows[1].Cells["hashrate"].Value);
            Assert.AreEqual("0.1", grid.Rows[1].Cells["hw"].Value);
            Assert.AreEqual("False", form.checklist["min_chip_num"]);
            Assert.AreEqual("True", form.checklist["hw"]);
            Assert.IsTrue(Get<bool>(grid.Columns["hw"].HeaderCell, "_checked"));
            form.Dispose();
        }

        [Test]
        public void ClickOnHeaderTickSwitchesThatAlarm()
        {
            CConfigTests.WriteConfig(CConfigTests.Sections);
            report form = Open(new CConfig());
            DataGridView grid = Get<DataGridView>(form, "dataGridView1");
            DataGridViewColumnHeaderCell cell = grid.Columns["hashrate"].HeaderCell;
            MethodInfo click = cell.GetType().GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance);
            MouseEventArgs mouse = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
            // Row index -1 addresses the header row; y is half the header height, and x alone
            // decides whether the click lands on the box.
            int middle = grid.ColumnHeadersHeight / 2;

            // Over the header text, beside the box: nothing changes.
            click.Invoke(cell, new object[] { new DataGridViewCellMouseEventArgs(cell.ColumnIndex, -1, cell.Size.Width - 5, middle, mouse) });
            Assert.AreEqual("True", form.checklist["hashrate"]);

            // x = 8 lies near the left edge, on the box, so hashrate's alarm goes from True to
            // False.
            click.Invoke(cell, new object[] { new DataGridViewCellMouseEventArgs(cell.ColumnIndex, -1, 8, middle, mouse) });
            Assert.AreEqual("False", form.checklist["hashrate"]);
            form.Dispose();
        }

        /// <summary>
        /// Each case puts one bad value into row 1, which is L1, and expects that exact message in
        /// label1.
        /// </summary>
        [TestCase("hashrate", "10TB", "*Min hashrate 10TB has a wrong format，for example: 10TH")]
        [TestCase("hashrate", "TH10", "*Min hashrate TH10 has a wrong format，for example: 10TH")]
        [TestCase("min_fan_speed", "7000", "*Fan speed 7000 has a wrong format，for example: 300-7000")]
        [TestCase("min_fan_speed", "0-7000", "*Fan speed 0-7000 has a wrong format，for example: 300-7000")]
        [TestCase("min_fan_speed", "300-abc", "*Fan speed 300-abc has a wrong format，for example: 300-7000")]
        [TestCase("min_fan_num", "3a", "*Min fans 3a has a wrong format，for example: 3")]
        [TestCase("hw", "5.", "*HW error rate 5. has a wrong format，for example: 125")]
        public void SaveRefusesABadValue(string column, string value, string message)
        {
            CConfigTests.WriteConfig(CConfigTests.Sections);
            byte[] before = File.ReadAllBytes(CConfigTests.ConfigPath);
            report form = Open(new CConfig());
            Get<DataGridView>(form, "dataGridView1").Rows[1].Cells[column].Value = value;

            Get<Button>(form, "button2").PerformClick();

            Assert.AreEqual(message, Get<Label>(form, "label1").Text);
            // Unchanged bytes show the refused save wrote nothing.
            CollectionAssert.AreEqual(before, File.ReadAllBytes(CConfigTests.ConfigPath));
            form.Dispose();
        }

        [Test]
        public void SaveWritesTheAlarmsAndThresholds()
        {
            CConfigTests.WriteConfig(CConfigTests.Sections);
            CConfig config = new CConfig();
            report form = Open(config);
            DataGridView grid = Get<DataGridView>(form, "dataGridView1");
            grid.Rows[0].Cells["hashrate"].Value = "14TH";
            grid.Rows[1].Cells["enable"].Value = true;
            // The value .5 is accepted here, while 5. is refused in the cases above.
            grid.Rows[1].Cells["hw"].Value = ".5";
            form.checklist["temp_diff"] = "True";
            string shown = null;
            // Armed before the click so the box can be answered while the click is still running;
            // Controls[0] is the label, added first in messagebox, and AcceptButton is its OK
            // button.
            WhenOpen<messagebox>(box => { shown = box.Controls[0].Text; box.AcceptButton.PerformClick(); });

            Get<Button>(form, "button2").PerformClick();

            Assert.AreEqual("Saved successfully", shown);
            Assert.AreEqual(DialogResult.OK, form.DialogResult);
            Assert.IsFalse(form.Visible);
            // Both this instance's fields and a fresh load from the file are checked, so the save
            // updates memory as well as disk.
            Assert.AreEqual("14TH", config.TypeList["A1"]["hashrate"]);
            Assert.AreEqual("True", config.AlarmColumns["temp_diff"]);
            CConfig again = new CConfig();
            Assert.AreEqual("True", again.TypeList["L1"]["enable"]);
            Assert.AreEqual(".5", again.TypeList["L1"]["hw"]);
            Assert.AreEqual("14TH", again.TypeList["A1"]["hashrate"]);
            Assert.AreEqual("True", again.AlarmColumns["temp_diff"]);
            Assert.AreEqual("True", again.AlarmColumns["hw"]);
        }

        [Test]
        public void CancelClosesAndWritesNothing()
        {
            CConfigTests.WriteConfig(CConfigTests.Sections);
            byte[] before = File.ReadAllBytes(CConfigTests.ConfigPath);
            report form = Open(new CConfig());
            Get<DataGridView>(form, "dataGridView1").Rows[0].Cells["hashrate"].Value = "14TH";

            // button1 closes the form, leaving the hashrate edit only in the grid.
            Get<Button>(form, "button1").PerformClick();

            Assert.IsFalse(form.Visible);
            CollectionAssert.AreEqual(before, File.ReadAllBytes(CConfigTests.ConfigPath));
        }

        [Test]
        public void MainButtonOpensAlarmSettingsWithTheConfigTypes()
        {
            CConfigTests.WriteConfig(CConfigTests.Sections);
            main window = new main();
            window.Show();
            string[] names = null;
            // main opens report with ShowDialog, so the form is read and closed from inside that
            // modal loop, which lets PerformClick return.
            WhenOpen<report>(form =>
            {
                names = Get<DataGridView>(form, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["name"].Value).ToArray();
                form.Close();
            });

            Get<Button>(window, "button1").PerformClick();

            CollectionAssert.AreEqual(new[] { "A1", "L1" }, names);
            window.Dispose();
        }
    }
}
