using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ReminderBase;
using StockReminder;
using Xunit;

namespace ReminderTests
{
    /// <summary>
    /// The daily clock and the more-alarms dialog.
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

        static void Check(FormStock form)
        {
            Priv.Call(form, "CheckReminders", null, EventArgs.Empty);
        }

        static ClockInfo Alarm(string perwhat, string freq, bool enabled = true)
        {
            return new ClockInfo { enabled = enabled, perwhat = perwhat, freq = freq, hour = DateTime.Now.Hour, minute = DateTime.Now.Minute, remark = perwhat + freq };
        }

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
                Priv.Get<Button>(form, "buttonClose").PerformClick();
                Assert.Equal(12, Priv.Get<List<ClockInfo>>(form, "clockEntries").Count);

                Check(form);
                Assert.Single(Ui.Messages(form));
                Assert.StartsWith("daily alarm", Ui.Messages(form)[0]);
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
                int weekday = DateTime.Now.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)DateTime.Now.DayOfWeek;
                int otherWeekday = weekday % 7 + 1;
                int otherDay = DateTime.Now.Day % 28 + 1;
                List<ClockInfo> alarms = Priv.Get<List<ClockInfo>>(form, "clockEntries");
                ClockInfo[] due = { Alarm("持仓股市值", null), Alarm("股市", "#" + weekday), Alarm("整体持仓", DateTime.Now.Day + ".") };
                ClockInfo[] notDue = { Alarm("股市", "#" + otherWeekday), Alarm("整体持仓", otherDay + ".") };
                ClockInfo disabled = Alarm("持仓股市值", null, false);
                disabled.done = true;
                alarms.AddRange(due.Concat(notDue));
                alarms.Add(disabled);

                Check(form);
                Assert.All(due, a => Assert.True(a.done));
                Assert.All(notDue, a => Assert.False(a.done));
                Assert.False(disabled.done);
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
                Priv.Get<TextBox>(form, "messageBox").Text = "clock";
                Priv.Get<NumericUpDown>(form, "hourInput").Value = DateTime.Now.Hour;
                Priv.Get<NumericUpDown>(form, "delayNumeric").Value = DateTime.Now.Minute;

                Priv.Call(form, "HandleClockTick", null, EventArgs.Empty);
                Priv.Call(form, "HandleClockTick", null, EventArgs.Empty);
                Assert.Single(Ui.Messages(form));
                Assert.StartsWith("clock", Ui.Messages(form)[0]);
                Assert.NotNull(clock.Tag);

                Priv.Get<NumericUpDown>(form, "delayNumeric").Value = (DateTime.Now.Minute + 1) % 60;
                Priv.Call(form, "HandleClockTick", null, EventArgs.Empty);
                Assert.Null(clock.Tag);
                Assert.Single(Ui.Messages(form));
                Ui.Close(form);
            }
        }
    }
}
