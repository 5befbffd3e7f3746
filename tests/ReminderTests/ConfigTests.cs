/*
 * Checks that FormStock keeps its settings across a close and a fresh start in the same
 * WorkFolder. Rows, account boxes, clock inputs, alarms and window size are set, and the form is
 * closed to save them. A new FormStock is then opened to read them back. Other tests break or trim
 * the saved file and check what loading keeps, whether the agreement is asked again and whether a
 * backup is written. One tests the password helper on its own.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ReminderBase;
using StockReminder;
using Xunit;

namespace ReminderTests
{
    /// <summary>
    /// Settings saved on close and loaded on start.
    /// </summary>
    public class ConfigTests
    {
        static string ConfigFile()
        {
            return Path.Combine(Environment.CurrentDirectory, Ui.S(1938));
        }

        [Fact]
        public void ClosedFormComesBackWithRowsAccountClockAndAlarms()
        {
            using (new WorkFolder())
            {
                FormStock form = Ui.OpenStock();
                DataGridView grid = Ui.Grid(form);
                DataGridViewRow row = Ui.AddCode(grid, "600000");
                Ui.Type(grid, row.Index, Ui.S(1884), "8");
                Ui.Type(grid, row.Index, Ui.S(1910), "12");
                Ui.AddCode(grid, "00700");
                Priv.Get<CheckBox>(form, "checkBoxRow1").Checked = true;
                Priv.Get<ComboBox>(form, "comboBoxCarrier2").SelectedIndex = 1;
                Priv.Get<TextBox>(form, "textBoxCell1").Text = "13800000000";
                // This comma, like those in the clock message and remark below, checks that values
                // holding commas come back whole.
                Priv.Get<TextBox>(form, "textBoxPasswd1").Text = "my,secret";
                Priv.Get<CheckBox>(form, "checkBoxClock").Checked = true;
                Priv.Get<NumericUpDown>(form, "hourInput").Value = 9;
                Priv.Get<NumericUpDown>(form, "minuteInput").Value = 30;
                Priv.Get<TextBox>(form, "clockMessageInput").Text = "open, 9:30";
                Priv.Get<NumericUpDown>(form, "intervalInput").Value = 5;
                // A weekly alarm on weekday 3 at 14:50; it is the only alarm, so it must come back
                // alone.
                Priv.Get<List<ClockInfo>>(form, "clockEntries").Add(new ClockInfo { enabled = true, perwhat = "股市", freq = "#3", hour = 14, minute = 50, remark = "weekly, then monthly" });
                form.Size = new Size(900, 560);
                Ui.Close(form);

                // The password is not stored as typed.
                Assert.DoesNotContain("my,secret", File.ReadAllText(ConfigFile()));

                using (Dialogs dialogs = new Dialogs())
                {
                    FormStock again = Ui.Open(new FormStock(), true);
                    // No dialog at all on the second start, so the agreement is not asked again.
                    Assert.Empty(dialogs.Texts);
                    DataGridView loaded = Ui.Grid(again);
                    // Two saved rows plus the grid's new row.
                    Assert.Equal(3, loaded.Rows.Count);
                    Assert.Equal("600000", loaded.Rows[0].Cells[Ui.S(360)].Value);
                    // The category cell is filled again, though only the code and two other cells
                    // were typed.
                    Assert.Equal(Ui.S(442), loaded.Rows[0].Cells[Ui.S(14)].Value);
                    Assert.Equal("8", loaded.Rows[0].Cells[Ui.S(1884)].Value);
                    Assert.Equal("12", loaded.Rows[0].Cells[Ui.S(1910)].Value);
                    Assert.Equal("00700", loaded.Rows[1].Cells[Ui.S(360)].Value);
                    Assert.True(Priv.Get<CheckBox>(again, "checkBoxRow1").Checked);
                    // The carrier at index 1 comes back by its text.
                    Assert.Equal(Ui.S(4080), Priv.Get<ComboBox>(again, "comboBoxCarrier2").Text);
                    Assert.Equal("13800000000", Priv.Get<TextBox>(again, "textBoxCell1").Text);
                    Assert.Equal("my,secret", Priv.Get<TextBox>(again, "textBoxPasswd1").Text);
                    Assert.True(Priv.Get<CheckBox>(again, "checkBoxClock").Checked);
                    Assert.Equal(9, Priv.Get<NumericUpDown>(again, "hourInput").Value);
                    Assert.Equal(30, Priv.Get<NumericUpDown>(again, "minuteInput").Value);
                    Assert.Equal("open, 9:30", Priv.Get<TextBox>(again, "clockMessageInput").Text);
                    Assert.Equal(5, Priv.Get<NumericUpDown>(again, "intervalInput").Value);
                    ClockInfo alarm = Priv.Get<List<ClockInfo>>(again, "clockEntries").Single();
                    Assert.Equal(new object[] { true, "股市", "#3", 14, 50, "weekly, then monthly" }, new object[] { alarm.enabled, alarm.perwhat, alarm.freq, alarm.hour, alarm.minute, alarm.remark });
                    Assert.Equal(new Size(900, 560), again.Size);
                    Ui.Close(again);
                }
            }
        }

        [Fact]
        public void SavedPasswordRoundTripsAndIsNotClearText()
        {
            // The helper is looked up by its full type name in the ReminderBase assembly, and its
            // static Hide and Restore are called by name.
            Type obfuscator = typeof(FormReminderBase).Assembly.GetType("ReminderBase.AccountObfuscator");
            // Both keys must round-trip the same text.
            foreach (string key in new[] { "", "[2062]" })
            {
                string hidden = (string)Priv.CallStatic(obfuscator, "Hide", key, "pa,ss\n密码");
                Assert.NotEqual("pa,ss\n密码", hidden);
                // The hidden form has no comma or newline, so it can sit on one line of the
                // settings file.
                Assert.DoesNotContain(",", hidden);
                Assert.DoesNotContain("\n", hidden);
                Assert.Equal("pa,ss\n密码", Priv.CallStatic(obfuscator, "Restore", key, hidden));
            }
        }

        [Fact]
        public void BrokenConfigKeepsWhatWasReadAndIsBackedUp()
        {
            using (new WorkFolder())
            {
                FormStock form = Ui.OpenStock();
                Ui.AddCode(Ui.Grid(form), "600000");
                Priv.Get<NumericUpDown>(form, "hourInput").Value = 10;
                form.Size = new Size(880, 540);
                Ui.Close(form);
                string[] lines = File.ReadAllLines(ConfigFile());
                // The first line that is exactly "1" is taken as the interval field; it must not
                // be the first line.
                int interval = Array.IndexOf(lines, "1");
                Assert.True(interval > 0);
                // Loading now fails at this line, partway through the file.
                lines[interval] = "not a number";
                File.WriteAllLines(ConfigFile(), lines);

                // ShowAgreement comes after the bad line, so the agreement is asked again.
                using (Dialogs dialogs = new Dialogs(StartTests.Agree))
                {
                    FormStock again = Ui.Open(new FormStock(), true);
                    // Only the agreement dialog appears, and after it the form is still shown.
                    Assert.Equal(new[] { "FormAgreementReminder" }, dialogs.Texts);
                    Assert.True(again.Visible);
                    // Values read before the bad line are kept: the hour and the window size.
                    Assert.Equal(10, Priv.Get<NumericUpDown>(again, "hourInput").Value);
                    Assert.Equal(new Size(880, 540), again.Size);
                    // The rows come after the bad line.
                    Assert.Equal(1, Ui.Grid(again).Rows.Count);
                    // The backup is the only other file in the folder. Its name ends in an added
                    // part followed by the config file's name, and it holds the broken lines
                    // unchanged.
                    string backup = Directory.GetFiles(Environment.CurrentDirectory).Single(f => f != ConfigFile());
                    Assert.EndsWith(Ui.S(7986) + Ui.S(1938), backup);
                    Assert.Equal(lines, File.ReadAllLines(backup));
                    Ui.Close(again);
                }
            }
        }

        [Fact]
        public void ConfigWithoutAlarmsLoadsTheRowsAfterThem()
        {
            using (new WorkFolder())
            {
                FormStock form = Ui.OpenStock();
                Ui.AddCode(Ui.Grid(form), "000001");
                Ui.Close(form);

                using (Dialogs dialogs = new Dialogs())
                {
                    FormStock again = Ui.Open(new FormStock(), true);
                    Assert.Empty(dialogs.Texts);
                    // No alarms were saved, and loading still reaches the rows stored after them.
                    Assert.Empty(Priv.Get<List<ClockInfo>>(again, "clockEntries"));
                    Assert.Equal("000001", Ui.Grid(again).Rows[0].Cells[Ui.S(360)].Value);
                    // Still only the settings file: a file without alarms is not treated as
                    // broken, so there is no backup.
                    Assert.Single(Directory.GetFiles(Environment.CurrentDirectory));
                    Ui.Close(again);
                }
            }
        }
    }
}
