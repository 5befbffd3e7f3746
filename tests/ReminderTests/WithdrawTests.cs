/*
 * Exercises FormStockWithdraw. It does a full run, then makes direct Priv calls to the
 * trailing-stop, alarm, profit and stop-loss rules, and ends with a save and load of the withdraw
 * settings. As the traced values show, col_FundsChg keeps the higher of itself and each new latest
 * price. The trailing stop is recomputed from it, the cost and the col_Shl percent. The Tag on the
 * latest-price cell carries the last alarm kind from one call to the next.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ReminderBase;
using StockWithdraw;
using Xunit;

namespace ReminderTests
{
    /// <summary>
    /// StockWithdraw's grid, its withdraw rules and its reminders.
    /// </summary>
    public class WithdrawTests
    {
        static FormStockWithdraw Quiet()
        {
            return Ui.Quiet(Ui.OpenWithdraw());
        }

        static string Trail(DataGridViewRow row)
        {
            return (string)row.Cells["col_TrailSPrice"].Value;
        }

        /// <summary>
        /// Sets the latest price and the starting Tag before calling BuildWithdrawMessage, so each
        /// call starts from a known kind.
        /// </summary>
        static string Alarm(FormStockWithdraw form, DataGridViewRow row, string last, object startKind)
        {
            row.Cells[Ui.S(510)].Value = last;
            row.Cells[Ui.S(510)].Tag = startKind;
            return (string)Priv.Call(form, "BuildWithdrawMessage", row);
        }

        [Fact]
        public void RunOverARowBelowItsTrailingStopSendsOneMessage()
        {
            using (new WorkFolder())
            using (new Dialogs())
            {
                FormStockWithdraw form = Quiet();
                DataGridView grid = Ui.Grid(form);
                DataGridViewRow row = Ui.AddCode(grid, "600000");
                Assert.Equal(Ui.S(442), row.Cells[Ui.S(14)].Value);
                Assert.Equal(Ui.S(2326), row.Cells[Ui.S(24)].Value);
                // Traced: cost 8, col_Shl 20 and col_FundsChg 12 give 12 − (12 − 8) × 20% = 11.20.
                Ui.Type(grid, row.Index, "col_CostPrice", "8");
                Ui.Type(grid, row.Index, "col_Shl", "20");
                Ui.Type(grid, row.Index, "col_FundsChg", "12");
                Assert.Equal("11.20", Trail(row));
                Button run = Priv.Get<Button>(form, "buttonRun");

                // The quote of 10.00 is under 11.20, so one message is sent. The lower price
                // leaves col_FundsChg at 12.
                run.PerformClick();
                Assert.Equal("10.00", row.Cells[Ui.S(510)].Value);
                Assert.Equal("12", row.Cells["col_FundsChg"].Value);
                string[] messages = Ui.Messages(form);
                Assert.Single(messages);
                Assert.StartsWith("600000示例甲", messages[0]);
                Assert.Contains("Price fell below the withdraw range", messages[0]);

                // A repeat run adds no message.
                run.PerformClick();
                Assert.Single(Ui.Messages(form));
                Ui.Close(form);
            }
        }

        [Fact]
        public void TrailingStopFollowsTheHighAndIsClearedOnBadSettings()
        {
            using (new WorkFolder())
            using (Dialogs dialogs = new Dialogs())
            {
                FormStockWithdraw form = Quiet();
                DataGridView grid = Ui.Grid(form);
                DataGridViewRow row = Ui.Row(form, Ui.S(360), "600000", "col_CostPrice", "8", "col_Shl", "20", "col_FundsChg", "10");

                // The latest price, as the quote writes it.
                row.Cells[Ui.S(510)].Value = "13";
                Assert.Equal("13", row.Cells["col_FundsChg"].Value);
                // The high rises to 13: 13 − (13 − 8) × 20% = 12.00. The later 11 leaves the high
                // at 13.
                Assert.Equal("12.00", Trail(row));
                row.Cells[Ui.S(510)].Value = "11";
                Assert.Equal("13", row.Cells["col_FundsChg"].Value);
                Assert.Empty(dialogs.Texts);

                // A cost of 14, above the high, clears the stop, and cost 8 brings back 12.00. A
                // negative col_Shl clears it again. The two bad settings account for the two
                // dialogs.
                Ui.Type(grid, row.Index, "col_CostPrice", "14");
                Assert.Equal("", Trail(row));
                Ui.Type(grid, row.Index, "col_CostPrice", "8");
                Assert.Equal("12.00", Trail(row));
                Ui.Type(grid, row.Index, "col_Shl", "-5");
                Assert.Equal("", Trail(row));
                Assert.Equal(2, dialogs.Texts.Count);
                Ui.Close(form);
            }
        }

        [Fact]
        public void AlarmKindMovesBetweenAboveNearAndBelow()
        {
            using (new WorkFolder())
            {
                FormStockWithdraw form = Quiet();
                Priv.Get<NumericUpDown>(form, "numericUpDownRangeRatio").Value = 1;
                // Trailing stop 10: the range runs from 9.9 to 10.1.
                DataGridViewRow row = Ui.Row(form, "col_TrailSPrice", "10", "col_Shl", "20");
                // The prices below are set with the edit hook off, so the trailing stop stays.
                Priv.Set(form, "gdvLoaded", false);
                // AlertKind is a non-public nested enum, so its values are made by reflection.
                Type kinds = typeof(FormWithdrawBase).GetNestedType("AlertKind", System.Reflection.BindingFlags.NonPublic);
                object above = Enum.Parse(kinds, "Above"), near = Enum.Parse(kinds, "Near"), below = Enum.Parse(kinds, "Below");

                // Starting from Above: 9.8, under the range, becomes Below with the sell message.
                // 10 becomes Near. 9.95 warns of the drop under the stop, and 10.05 stays Above
                // silently.
                Assert.Equal("Price fell below the withdraw range, consider selling", Alarm(form, row, "9.8", above));
                Assert.Equal(below, row.Cells[Ui.S(510)].Tag);
                Assert.Equal("Price reached the withdraw price", Alarm(form, row, "10", above));
                Assert.Equal(near, row.Cells[Ui.S(510)].Tag);
                Assert.Equal("Price dropped under the withdraw price", Alarm(form, row, "9.95", above));
                Assert.Equal("", Alarm(form, row, "10.05", above));
                Assert.Equal(above, row.Cells[Ui.S(510)].Tag);

                // Starting from Near: 10.2, above the range, says keep and becomes Above. 9.8
                // warns of the fall, and 9.95 is silent.
                Assert.Equal("Keep as is", Alarm(form, row, "10.2", near));
                Assert.Equal(above, row.Cells[Ui.S(510)].Tag);
                Assert.StartsWith("Price fell below", Alarm(form, row, "9.8", near));
                Assert.Equal("", Alarm(form, row, "9.95", near));

                // Starting from Below: 10.2 says keep, 10 reports reaching the stop, and 10.05
                // says keep and becomes Near. 9.8 is silent.
                Assert.Equal("Keep as is", Alarm(form, row, "10.2", below));
                Assert.Equal("Price reached the withdraw price", Alarm(form, row, "10", below));
                Assert.Equal("Keep as is", Alarm(form, row, "10.05", below));
                Assert.Equal(near, row.Cells[Ui.S(510)].Tag);
                Assert.Equal("", Alarm(form, row, "9.8", below));

                // A first check with no withdraw % starts from Near.
                row.Cells["col_Shl"].Value = "0";
                // With col_Shl at 0 and no starting kind, the Tag becomes Near and nothing is
                // sent.
                Assert.Equal("", Alarm(form, row, "10.05", null));
                Assert.Equal(near, row.Cells[Ui.S(510)].Tag);

                // A row with an empty last price or withdraw % is skipped.
                Assert.Equal("", Alarm(form, row, "", null));
                row.Cells["col_Shl"].Value = "";
                Assert.Equal("", Alarm(form, row, "10.05", null));
                Ui.Close(form);
            }
        }

        [Fact]
        public void ProfitBelowTheMinimumSkipsTheWithdrawAlarm()
        {
            using (new WorkFolder())
            {
                FormStockWithdraw form = Quiet();
                // Cost 10 against a high of 10.5 is a 5% profit.
                DataGridViewRow row = Ui.Row(form, "col_CostPrice", "10", "col_FundsChg", "10.5");
                Func<bool> below = () => (bool)Priv.Call(form, "IsProfitBelowWithdraw", row);
                // With chkReminder off the check is never true; with it on, 5% counts as below the
                // form's minimum.
                Assert.False(below());
                Priv.Get<CheckBox>(form, "chkReminder").Checked = true;
                Assert.True(below());
                // A high of 12 (20% profit) is no longer below the minimum.
                row.Cells["col_FundsChg"].Value = "12";
                Assert.False(below());
                Ui.Close(form);
            }
        }

        [Fact]
        public void StopLossIsSentOnceWhenWatched()
        {
            using (new WorkFolder())
            using (new Dialogs())
            {
                FormStockWithdraw form = Quiet();
                // The latest price of 8.5 is under the cost of 10.
                DataGridViewRow row = Ui.Row(form, Ui.S(360), "600000", Ui.S(52), "name", Ui.S(510), "8.5", Ui.S(834), "10:00:00", "col_CostPrice", "10");
                // With chkWatch off, nothing is sent.
                Priv.Call(form, "CheckLossReminder", row);
                Assert.Empty(Ui.Messages(form));

                Priv.Get<CheckBox>(form, "chkWatch").Checked = true;
                // With chkWatch on, two checks still give a single message.
                Priv.Call(form, "CheckLossReminder", row);
                Priv.Call(form, "CheckLossReminder", row);
                string[] messages = Ui.Messages(form);
                Assert.Single(messages);
                Assert.Contains("Price fell below the stop loss level", messages[0]);
                Ui.Close(form);
            }
        }

        [Fact]
        public void WithdrawPanelsRoundTripThroughTheConfigLine()
        {
            using (WorkFolder folder = new WorkFolder())
            {
                FormStockWithdraw form = Quiet();
                // All four withdraw settings are changed before saving.
                Priv.Get<CheckBox>(form, "chkReminder").Checked = true;
                Priv.Get<NumericUpDown>(form, "numWithdraw").Value = 25;
                Priv.Get<CheckBox>(form, "chkWatch").Checked = true;
                Priv.Get<NumericUpDown>(form, "numReminderPrice").Value = 7;
                string path = Path.Combine(folder.Path, "more.txt");
                // The writer is disposed before the file is read, which flushes it.
                using (StreamWriter writer = new StreamWriter(path))
                    form.SaveMore2File(writer);
                Ui.Close(form);

                FormStockWithdraw again = Quiet();
                using (StreamReader reader = new StreamReader(path))
                    again.LoadMoreFromFile(reader);
                Assert.True(Priv.Get<CheckBox>(again, "chkReminder").Checked);
                Assert.Equal(25, Priv.Get<NumericUpDown>(again, "numWithdraw").Value);
                Assert.True(Priv.Get<CheckBox>(again, "chkWatch").Checked);
                Assert.Equal(7, Priv.Get<NumericUpDown>(again, "numReminderPrice").Value);
                Ui.Close(again);
            }
        }
    }
}
