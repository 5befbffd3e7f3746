/*
 * Drives FormStock's reminder rules. Some tests do end-to-end runs through the run button; others
 * make direct Priv calls to SendReminder, BuildRowMessage, ParseRowValue, TryShowWarning and the
 * two price checks. Sent reminders are read back with Ui.Messages. What was last reminded is kept
 * on the cells, as the Tag of the price or change cell and the back colour of the limit cell, so
 * the order of calls inside each test carries the state the later asserts depend on.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using ReminderBase;
using StockReminder;
using Xunit;

namespace ReminderTests
{
    /// <summary>
    /// The rules each row runs after its quote arrives, and the reminders they send.
    /// </summary>
    public class ReminderRuleTests
    {
        static FormStock Quiet()
        {
            return Ui.Quiet(Ui.OpenStock());
        }

        [Fact]
        public void RunOverARowAtItsHighSendsOneMessageAndMarksTheRow()
        {
            using (new WorkFolder())
            using (new Dialogs())
            {
                FormStock form = Quiet();
                DataGridView grid = Ui.Grid(form);
                DataGridViewRow row = Ui.AddCode(grid, "600000");
                // The limit in column id 1910 is 9.5, below the quoted 10.00, so the first run
                // must remind.
                Ui.Type(grid, row.Index, Ui.S(1910), "9.5");
                Button run = Priv.Get<Button>(form, "buttonRun");

                run.PerformClick();
                string[] messages = Ui.Messages(form);
                Assert.Single(messages);
                // The message starts with the code and name, and also carries the price and the
                // quote time.
                Assert.StartsWith("600000示例甲", messages[0]);
                Assert.Contains("10.00", messages[0]);
                Assert.Contains((string)row.Cells[Ui.S(834)].Value, messages[0]);
                // The price cell's Tag records NewHigh, and the limit cell turns beige.
                Assert.Equal(ReminderKind.NewHigh, row.Cells[Ui.S(510)].Tag);
                Assert.Equal(Color.Beige, row.Cells[Ui.S(1910)].Style.BackColor);

                // A second run on the same quote sends nothing more.
                run.PerformClick();
                Assert.Single(Ui.Messages(form));
                Ui.Close(form);
            }
        }

        [Fact]
        public void FourthUnregisteredReminderIsTheDefaultMessageAndHandsTheLinkToXdgOpen()
        {
            using (WorkFolder folder = new WorkFolder())
            using (Dialogs dialogs = new Dialogs())
            {
                // A stand-in xdg-open on the PATH keeps the addresses it is handed.
                string opened = Path.Combine(folder.Path, "opened.txt");
                // The script appends its first argument to opened.txt. chmod makes it executable
                // so it can run from the PATH.
                File.WriteAllText(Path.Combine(folder.Path, "xdg-open"), "#!/bin/sh\necho \"$1\" >> " + opened + "\n");
                Process.Start("chmod", "+x " + Path.Combine(folder.Path, "xdg-open")).WaitForExit();
                using (new FirstOnPath(folder.Path))
                {
                    FormStock form = Quiet();
                    // Three reminders go out as given. The fourth is replaced by the fixed text
                    // and opens tburl through the script.
                    for (int i = 1; i <= 4; i++)
                        Priv.Call(form, "SendReminder", "600000 reminder " + i);
                    // The script runs in its own process, so the test pumps messages in 20 ms
                    // steps, up to about two seconds, until the file appears.
                    for (int i = 0; i < 100 && !File.Exists(opened); i++)
                        Ui.Pump(20);

                    Assert.Equal(new[] { "600000 reminder 1", "600000 reminder 2", "600000 reminder 3", "提醒消息" }, Ui.Messages(form));
                    Assert.Equal(new[] { Priv.Get<string>(form, "tburl") }, File.ReadAllLines(opened));
                    Assert.True(form.Visible);
                    Assert.Empty(dialogs.Texts);
                    Ui.Close(form);
                }
            }
        }

        [Fact]
        public void SecondReminderAndTheButtonBringTheMessageWindowForwardWithItsLines()
        {
            using (new WorkFolder())
            {
                FormStock form = Quiet();
                Form window = Priv.Get<Form>(form, "messageForm");
                // The first reminder leaves the main form active.
                Priv.Call(form, "SendReminder", "first");
                form.Activate();
                Ui.Pump(200);
                Assert.Same(form, Form.ActiveForm);
                // The second reminder brings messageForm to the front.
                Priv.Call(form, "SendReminder", "second");
                Ui.Pump(200);
                Assert.Same(window, Form.ActiveForm);

                form.Activate();
                Ui.Pump(200);
                Button button = Priv.Get<Button>(form, "buttonMessage");
                // The button does the same as the second reminder.
                button.PerformClick();
                Ui.Pump(200);
                Assert.Same(window, Form.ActiveForm);

                // Closing only hides the window. The button shows it again, and both earlier lines
                // are kept.
                window.Close();
                Assert.False(window.Visible);
                button.PerformClick();
                Assert.True(window.Visible);
                Assert.Equal(new[] { "first", "second" }, Ui.Messages(form));
                Ui.Close(form);
            }
        }

        [Fact]
        public void PriceRuleWarnsOnceAtHighOrLowAndReArmsBetween()
        {
            using (new WorkFolder())
            {
                FormStock form = Quiet();
                // The price is 10, the high limit 9.5 and the low limit 8.
                DataGridViewRow row = Ui.Row(form, Ui.S(510), "10", Ui.S(1910), "9.5", Ui.S(1884), "8");
                Func<string> check = () => (string)Priv.Call(form, "BuildRowMessage", row);

                // 10 ≥ 9.5 reminds once; the same price again is silent.
                Assert.NotEqual("", check());
                Assert.Equal("", check());
                // Moving to 9, between the limits, clears the Tag to None, so the return to 10
                // reminds again.
                row.Cells[Ui.S(510)].Value = "9";
                Assert.Equal("", check());
                Assert.Equal(ReminderKind.None, row.Cells[Ui.S(510)].Tag);
                row.Cells[Ui.S(510)].Value = "10";
                Assert.NotEqual("", check());

                // At 7.5 the price is at or below 8: the Tag becomes Alert, the low cell turns
                // green, and a repeat is silent.
                row.Cells[Ui.S(510)].Value = "7.5";
                Assert.NotEqual("", check());
                Assert.Equal(ReminderKind.Alert, row.Cells[Ui.S(510)].Tag);
                Assert.Equal(Color.Green, row.Cells[Ui.S(1884)].Style.BackColor);
                Assert.Equal("", check());

                // With a blank high limit and a non-numeric low limit nothing fires, and the Tag
                // goes back to None.
                row.Cells[Ui.S(1910)].Value = "";
                row.Cells[Ui.S(1884)].Value = "abc";
                Assert.Equal("", check());
                Assert.Equal(ReminderKind.None, row.Cells[Ui.S(510)].Tag);
                Ui.Close(form);
            }
        }

        [Fact]
        public void ChangeWarningIsSentOnceAndScalesPercentSettings()
        {
            using (new WorkFolder())
            {
                FormStock form = Quiet();
                // Change "3%" against a limit of "0.04".
                DataGridViewRow row = Ui.Row(form, Ui.S(622), "3%", Ui.S(160), "0.04");
                Func<string> check = () => (string)Priv.Call(form, "ParseRowValue", row);

                // Traced: the first check returns Ui.S(7266), sets the Tag to Reminded and leaves
                // the value as "3%"; a repeat is silent. A limit of "2%" is silent and resets the
                // Tag to Normal, and a limit of "3%" reminds again.
                Assert.Equal(Ui.S(7266), check());
                Assert.Equal(ReminderMode.Reminded, row.Cells[Ui.S(622)].Tag);
                Assert.Equal("3%", row.Cells[Ui.S(622)].Value);
                Assert.Equal("", check());
                row.Cells[Ui.S(160)].Value = "2%";
                Assert.Equal("", check());
                Assert.Equal(ReminderMode.Normal, row.Cells[Ui.S(622)].Tag);
                row.Cells[Ui.S(160)].Value = "3%";
                Assert.Equal(Ui.S(7266), check());
                Ui.Close(form);
            }
        }

        [Fact]
        public void OnlyAQuoteDatedBeforeTodayIsStale()
        {
            using (new WorkFolder())
            using (Dialogs dialogs = new Dialogs())
            {
                FormStock form = Quiet();
                DataGridViewRow row = Ui.Row(form, Ui.S(904), DateTime.Today.ToString("yyyy-MM-dd"));
                // Today's date is not stale: no dialog and false.
                Assert.False((bool)Priv.Call(form, "TryShowWarning", row));
                Assert.Empty(dialogs.Texts);

                // Yesterday's date returns true and shows Ui.S(7452) once.
                row.Cells[Ui.S(904)].Value = DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd");
                Assert.True((bool)Priv.Call(form, "TryShowWarning", row));
                Assert.Equal(new[] { Ui.S(7452) }, dialogs.Texts);
                Ui.Close(form);
            }
        }

        [Fact]
        public void PriceChecksRejectMissingOrNonPositiveValues()
        {
            using (new WorkFolder())
            {
                FormStock form = Quiet();
                Func<DataGridViewRow, bool> cur = r => (bool)Priv.Call(form, "ValidCurPrice", r);
                Func<DataGridViewRow, bool> old = r => (bool)Priv.Call(form, "IsValidOldPrice", r);

                // The current price is rejected when column id 702 holds 0, when column id 510 is
                // missing, or when 510 is not a number.
                Assert.False(cur(Ui.Row(form, Ui.S(702), "0", Ui.S(510), "10")));
                Assert.False(cur(Ui.Row(form, Ui.S(702), "9")));
                Assert.False(cur(Ui.Row(form, Ui.S(702), "9", Ui.S(510), "abc")));
                Assert.True(cur(Ui.Row(form, Ui.S(702), "9", Ui.S(510), "10")));

                // The old price is rejected when column id 702 is not a number, when column id 622
                // is missing, or when 622 is negative.
                Assert.False(old(Ui.Row(form, Ui.S(702), "x", Ui.S(622), "2%")));
                Assert.False(old(Ui.Row(form, Ui.S(702), "9")));
                Assert.False(old(Ui.Row(form, Ui.S(702), "9", Ui.S(622), "-1%")));
                Assert.True(old(Ui.Row(form, Ui.S(702), "9", Ui.S(622), "2%")));
                Ui.Close(form);
            }
        }
    }
}
