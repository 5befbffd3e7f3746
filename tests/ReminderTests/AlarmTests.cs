/*
 * Drives FormStock's alarms by calling its private check and tick handlers directly, in a fresh
 * WorkFolder each time. Alarms are set for the current hour and minute. Each test shows that a due
 * alarm fires once in that minute and, going by the count of messages, not again. The sound test
 * writes a small wave file and answers the file dialog itself, then checks the copy and playback.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ReminderBase;
using StockReminder;
using Xunit;

namespace ReminderTests
{
    /// <summary>
    /// The daily clock, the more-alarms dialog and the alarm's sound file.
    /// </summary>
    public class AlarmTests
    {
        static FormStock Quiet()
        {
            // Not within a second of the next minute, so an alarm set for now stays due.
            while (DateTime.Now.Second >= 58)
                Thread.Sleep(200);
            return Ui.Quiet(Ui.OpenStock());
        }

        /// <summary>
        /// Runs CheckReminders as an event would, with a null sender.
        /// </summary>
        static void Check(FormStock form)
        {
            Priv.Call(form, "CheckReminders", null, EventArgs.Empty);
        }

        /// <summary>
        /// An alarm due this minute. Its remark is perwhat joined with freq, so Alarm("股市", "#3")
        /// gets "股市#3" and a null freq leaves just perwhat.
        /// </summary>
        static ClockInfo Alarm(string perwhat, string freq, bool enabled = true)
        {
            return new ClockInfo { enabled = enabled, perwhat = perwhat, freq = freq, hour = DateTime.Now.Hour, minute = DateTime.Now.Minute, remark = perwhat + freq };
        }

        /// <summary>
        /// Handles only the more-alarms dialog. The control at index ColumnCount is taken as the
        /// first editable row's checkbox, with that row's other cells following in order. The
        /// control at first + 2 is left as it is, then buttonGo submits.
        /// </summary>
        static bool FillFirstRow(Form dialog)
        {
            if (!(dialog is FormMoreTimerReminder))
                return false;
            TableLayoutPanel table = Priv.Get<TableLayoutPanel>(dialog, "tableLayoutPanel1");
            int first = table.ColumnCount;
            ((CheckBox)table.Controls[first]).Checked = true;
            ((ComboBox)table.Controls[first + 1]).SelectedItem = "持仓股市值";
            ((NumericUpDown)table.Controls[first + 3]).Value = DateTime.Now.Hour;
            ((NumericUpDown)table.Controls[first + 4]).Value = DateTime.Now.Minute;
            table.Controls[first + 5].Text = "daily alarm";
            Priv.Get<Button>(dialog, "buttonGo").PerformClick();
            return true;
        }

        [Fact]
        public void AlarmSetInTheDialogFiresOnceInItsMinute()
        {
            using (new WorkFolder())
            using (new Dialogs(FillFirstRow))
            {
                FormStock form = Quiet();
                Priv.Get<Button>(form, "buttonMoreReminders").PerformClick();
                // Twelve entries come back, though only the dialog's first row was filled in.
                Assert.Equal(12, Priv.Get<List<ClockInfo>>(form, "clockEntries").Count);

                Check(form);
                Assert.Single(Ui.Messages(form));
                Assert.StartsWith("daily alarm", Ui.Messages(form)[0]);
                // The alarm is now done, so a second check in the same minute sends nothing more.
                Check(form);
                Assert.Single(Ui.Messages(form));
                Ui.Close(form);
            }
        }

        [Fact]
        public void DailyWeeklyAndMonthlyAlarmsAreDueOnTheirDay()
        {
            using (new WorkFolder())
            {
                FormStock form = Quiet();
                // Monday is 1 and Sunday 7.
                int weekday = DateTime.Now.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)DateTime.Now.DayOfWeek;
                // Always another weekday: 7 gives 1, 3 gives 4.
                int otherWeekday = weekday % 7 + 1;
                // Always another day, and at most 28 so every month has it: the 28th gives 1, the
                // 31st gives 4.
                int otherDay = DateTime.Now.Day % 28 + 1;
                List<ClockInfo> alarms = Priv.Get<List<ClockInfo>>(form, "clockEntries");
                // Daily has a null freq, weekly has "#" and the weekday, monthly has the day and a
                // dot.
                ClockInfo[] due = { Alarm("持仓股市值", null), Alarm("股市", "#" + weekday), Alarm("整体持仓", DateTime.Now.Day + ".") };
                ClockInfo[] notDue = { Alarm("股市", "#" + otherWeekday), Alarm("整体持仓", otherDay + ".") };
                ClockInfo disabled = Alarm("持仓股市值", null, false);
                disabled.done = true;
                alarms.AddRange(due.Concat(notDue));
                alarms.Add(disabled);

                Check(form);
                Assert.All(due, a => Assert.True(a.done));
                Assert.All(notDue, a => Assert.False(a.done));
                // The disabled alarm's done flag was set above and is now cleared, yet it sends
                // nothing.
                Assert.False(disabled.done);
                // Messages come in list order, each starting with its alarm's remark and '。'.
                Assert.Equal(due.Select(a => a.remark), Ui.Messages(form).Select(m => m.Substring(0, m.IndexOf('。'))));
                Ui.Close(form);
            }
        }

        [Fact]
        public void ClockPanelSendsOncePerMinute()
        {
            using (new WorkFolder())
            {
                FormStock form = Quiet();
                Panel clock = Priv.Get<Panel>(form, "panelClock");
                Priv.Get<TextBox>(form, "clockMessageInput").Text = "clock";
                Priv.Get<NumericUpDown>(form, "hourInput").Value = DateTime.Now.Hour;
                Priv.Get<NumericUpDown>(form, "minuteInput").Value = DateTime.Now.Minute;

                Priv.Call(form, "HandleClockTick", null, EventArgs.Empty);
                Priv.Call(form, "HandleClockTick", null, EventArgs.Empty);
                // Two ticks in the same minute give one message; the panel's non-null Tag is what
                // holds back the second.
                Assert.Single(Ui.Messages(form));
                Assert.StartsWith("clock", Ui.Messages(form)[0]);
                Assert.NotNull(clock.Tag);

                // At minute 59 this wraps to 0. A tick whose minute no longer matches clears the
                // Tag and sends nothing.
                Priv.Get<NumericUpDown>(form, "minuteInput").Value = (DateTime.Now.Minute + 1) % 60;
                Priv.Call(form, "HandleClockTick", null, EventArgs.Empty);
                Assert.Null(clock.Tag);
                Assert.Single(Ui.Messages(form));
                Ui.Close(form);
            }
        }

        [Fact]
        public void SoundFileChosenInTheDialogIsCopiedBesideTheProgramAndPlays()
        {
            string target = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Ui.S(8094));
            bool chosen = false;
            using (WorkFolder folder = new WorkFolder())
            using (Dialogs dialogs = new Dialogs(dialog =>
            {
                // The file dialog, once: the chosen file's name in its editable box, then its Open
                // button.
                if (chosen || dialog.GetType().Name != "DialogForm")
                    return false;
                chosen = true;
                dialog.Controls.OfType<ComboBox>().Single(box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = Path.Combine(folder.Path, "alarm.wav");
                // Posted, so Open is clicked from the dialog's own message loop after this handler
                // has returned.
                dialog.BeginInvoke((Action)dialog.AcceptButton.PerformClick);
                return true;
            }))
            {
                // A 16-bit mono PCM wave of 800 silent samples.
                using (BinaryWriter wav = new BinaryWriter(File.Create(Path.Combine(folder.Path, "alarm.wav"))))
                {
                    wav.Write(Encoding.ASCII.GetBytes("RIFF"));
                    // RIFF size: 36 bytes of format and chunk headers plus 1600 bytes of data,
                    // which is 800 samples at 2 bytes each.
                    wav.Write(36 + 1600);
                    wav.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
                    wav.Write(16);
                    wav.Write((short)1);
                    wav.Write((short)1);
                    wav.Write(8000);
                    // Byte rate is 8000 samples a second times 2 bytes, and the block size is 2.
                    wav.Write(16000);
                    wav.Write((short)2);
                    wav.Write((short)16);
                    wav.Write(Encoding.ASCII.GetBytes("data"));
                    wav.Write(1600);
                    wav.Write(new byte[1600]);
                }
                try
                {
                    FormStock form = Ui.OpenStock();
                    // Mono's dialog otherwise opens where it was last left, maybe a folder since deleted.
                    Priv.Get<OpenFileDialog>(form, "openFileDialog").InitialDirectory = folder.Path;
                    Priv.Get<Button>(form, "buttonChooseSound").PerformClick();
                    // The file dialog comes first, then one more dialog after the copy.
                    Assert.Equal(new[] { "DialogForm", Ui.S(8208) }, dialogs.Texts);
                    Assert.Equal(File.ReadAllBytes(Path.Combine(folder.Path, "alarm.wav")), File.ReadAllBytes(target));

                    Priv.Get<Button>(form, "buttonTestSound").PerformClick();
                    // Playing the copied file shows no further dialog.
                    Assert.Equal(2, dialogs.Texts.Count);
                    Ui.Close(form);
                }
                finally
                {
                    // Other tests expect no sound file beside the program.
                    File.Delete(target);
                }
            }
        }
    }
}
