/*
 * Checks how quotes are fetched and stored. One test presses the run button and reads the filled
 * rows; the others reach private members of EmMarket and FormStock through Priv to pin down the
 * CSV reader, the newer-quote rule, the combined code and the row colours. FakeCsvServer answers
 * HTTP locally and, while it lives, points string table entry 1218 at itself. It does this by
 * writing into the static dictionary behind StringTable.LookupTable, and it restores the old entry
 * on Dispose. ReadCsv wraps one such server around a single ReadHqCsv call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ReminderBase;
using StockReminder;
using Xunit;

namespace ReminderTests
{
    /// <summary>
    /// Reading quotes: the run button against the quote stand-in (started by .ci/run), and the
    /// market reader's rules.
    /// </summary>
    public class QuoteTests
    {
        /// <summary>
        /// Answers every request with one reply, at the address that string id 1218 names while
        /// it lives.
        /// </summary>
        sealed class FakeCsvServer : IDisposable
        {
            readonly HttpListener listener = new HttpListener();
            /// <summary>
            /// The live static dictionary behind StringTable.LookupTable, taken by reflection, so
            /// an edit here is seen by every reader of the table until Dispose undoes it.
            /// </summary>
            readonly Dictionary<int, string> table;
            /// <summary>
            /// Entry 1218 as it was before this server replaced it; Dispose writes it back.
            /// </summary>
            readonly string saved;

            public FakeCsvServer(string reply)
            {
                listener.Prefixes.Add("http://127.0.0.1:18766/");
                listener.Start();
                // A background thread serves every request with the same UTF-8 body. When Close is
                // called, GetContext throws and the empty catch ends the loop. IsBackground keeps
                // the thread from holding the test process open.
                new Thread(() =>
                {
                    try
                    {
                        while (true)
                        {
                            HttpListenerContext context = listener.GetContext();
                            byte[] body = Encoding.UTF8.GetBytes(reply);
                            context.Response.OutputStream.Write(body, 0, body.Length);
                            context.Response.Close();
                        }
                    }
                    catch
                    {
                    }
                }) { IsBackground = true }.Start();
                // The field is static, so GetValue is given null as the instance.
                table = (Dictionary<int, string>)typeof(StringTable.LookupTable).GetField("values", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                saved = table[1218];
                table[1218] = "http://127.0.0.1:18766/";
            }

            public void Dispose()
            {
                // The entry is restored before the listener closes, so no later reader gets this
                // server's address.
                table[1218] = saved;
                listener.Close();
            }
        }

        /// <summary>
        /// Builds a 52-field comma line of "1"s and overwrites the chosen indices. For example, {2:
        /// "name"} gives "1,1,name,1,…". An index of 52 or more throws IndexOutOfRangeException.
        /// </summary>
        static string Csv(Dictionary<int, string> values)
        {
            string[] fields = Enumerable.Repeat("1", 52).ToArray();
            foreach (var pair in values)
                fields[pair.Key] = pair.Value;
            return string.Join(",", fields);
        }

        /// <summary>
        /// Returns whatever ReadHqCsv stored on the HqInfo. The assert ties its bool result to that
        /// dictionary, so false always comes with an empty result.
        /// </summary>
        static Dictionary<string, string> ReadCsv(string reply)
        {
            using (new FakeCsvServer(reply))
            {
                EmMarket market = new EmMarket(new DataGridView());
                HqInfo info = new HqInfo("c", "00700", Ui.S(476), Ui.S(1496), 0);
                bool read = (bool)Priv.Call(market, "ReadHqCsv", info);
                Assert.Equal(read, info.Get().Count > 0);
                return info.Get();
            }
        }

        [Fact]
        public void RunFillsTheRowsFromTheQuoteServer()
        {
            using (new WorkFolder())
            using (Dialogs dialogs = new Dialogs())
            {
                FormStock form = Ui.OpenStock();
                DataGridView grid = Ui.Grid(form);
                DataGridViewRow up = Ui.AddCode(grid, "600000");
                DataGridViewRow down = Ui.AddCode(grid, "000001");
                DataGridViewRow hk = Ui.AddCode(grid, "00700");
                DataGridViewRow missing = Ui.AddCode(grid, "999999");
                // One click fetches every row. The unknown code leaves its price cell null and
                // produces exactly one dialog, and that dialog names only the failing code.
                Priv.Get<Button>(form, "buttonRun").PerformClick();

                Assert.Equal("示例甲", up.Cells[Ui.S(52)].Value);
                Assert.Equal("10.00", up.Cells[Ui.S(510)].Value);
                Assert.Equal("2.04%", up.Cells[Ui.S(538)].Value);
                // Cell 0 takes its fore colour from the sign of the change: red for the rising
                // row, green for the falling one.
                Assert.Equal(Color.Red, up.Cells[0].Style.ForeColor);
                Assert.Equal(Color.Green, down.Cells[0].Style.ForeColor);
                Assert.Equal("380.20", hk.Cells[Ui.S(510)].Value);
                // The date is parsed rather than compared as text, so any form DateTime.Parse
                // accepts passes as long as it is today.
                Assert.Equal(DateTime.Today, DateTime.Parse((string)hk.Cells[Ui.S(904)].Value));
                Assert.Null(missing.Cells[Ui.S(510)].Value);
                // The failure notice names the code that got no quote.
                Assert.Single(dialogs.Texts);
                Assert.Contains("999999", dialogs.Texts[0]);
                Assert.DoesNotContain("600000", dialogs.Texts[0]);
                Ui.Close(form);
            }
        }

        [Fact]
        public void OnlyANewerQuoteOrALaterDayReplacesTheStoredOne()
        {
            EmMarket market = new EmMarket(new DataGridView());
            Func<string, string, Dictionary<string, string>> quote = (time, date) => new Dictionary<string, string>
            {
                { Ui.S(834), time }, { Ui.S(904), date }
            };
            // hqs keeps the last quote for each code; here code "c" holds 10:01:00 on 2026-12-14.
            Priv.Get<Dictionary<string, Dictionary<string, string>>>(market, "hqs")["c"] = quote("10:01:00", "2026-12-14");

            // Traced: an empty quote is never newer, and a code with nothing stored always is. An
            // equal time counts as newer, while earlier times on the same day do not. A later date
            // wins even with an earlier time.
            Assert.False((bool)Priv.Call(market, "IsNewer", "c", new Dictionary<string, string>()));
            Assert.True((bool)Priv.Call(market, "IsNewer", "other", quote("09:00:00", "2026-12-14")));
            Assert.True((bool)Priv.Call(market, "IsNewer", "c", quote("10:01:00", "2026-12-14")));
            Assert.False((bool)Priv.Call(market, "IsNewer", "c", quote("10:00:01", "2026-12-14")));
            Assert.False((bool)Priv.Call(market, "IsNewer", "c", quote("10:00:00", "2026-12-14")));
            Assert.True((bool)Priv.Call(market, "IsNewer", "c", quote("09:30:00", "2026-12-15")));
        }

        [Fact]
        public void CsvReplyNeedsFiftyTwoFieldsAndFallsBackOnSentinels()
        {
            // Fifty-one fields is one short, so the reply is rejected and nothing is stored.
            Assert.Empty(ReadCsv(string.Join(",", Enumerable.Repeat("1", 51))));

            // Field 2 is the name, 26 the price and 28 the change. Field 34 gains a "%" ("1.5"
            // becomes "1.5%"), and field 37 is written with two decimals ("1234.5" becomes
            // "1234.50").
            Dictionary<string, string> quote = ReadCsv(Csv(new Dictionary<int, string>
            {
                { 2, "name" }, { 23, "9.80" }, { 26, "10.00" }, { 28, "2.04" }, { 34, "1.5" }, { 37, "1234.5" }
            }));
            Assert.Equal("name", quote[Ui.S(52)]);
            Assert.Equal("10.00", quote[Ui.S(510)]);
            Assert.Equal("2.04", quote[Ui.S(538)]);
            Assert.Equal("1.5%", quote[Ui.S(622)]);
            Assert.Equal("1234.50", quote[Ui.S(808)]);

            // With the sentinel Ui.S(1502) in field 26, the price falls back to field 23 (9.80)
            // and the change reads Ui.S(1520), even though field 28 still holds "1". The sentinel
            // in field 34 gives Ui.S(1508).
            quote = ReadCsv(Csv(new Dictionary<int, string> { { 23, "9.80" }, { 26, Ui.S(1502) }, { 34, Ui.S(1502) } }));
            Assert.Equal("9.80", quote[Ui.S(510)]);
            Assert.Equal(Ui.S(1520), quote[Ui.S(538)]);
            Assert.Equal(Ui.S(1508), quote[Ui.S(622)]);
        }

        [Fact]
        public void CombinedCodeJoinsCodeAndCategory()
        {
            DataGridViewRow row = Ui.BareRow(360, 14);
            EmMarket market = new EmMarket(row.DataGridView);

            // A row with no code yields an empty string.
            Assert.Equal("", market.GetCombineCode(row));
            row.Cells[Ui.S(360)].Value = "600000";
            Assert.Equal("600000", market.GetCode(row));
            row.Cells[Ui.S(14)].Value = Ui.S(442);
            // With a category, the code is followed by Ui.S(1206), the category and then
            // Ui.S(1212).
            Assert.Equal("600000" + Ui.S(1206) + Ui.S(442) + Ui.S(1212), market.GetCode(row));
        }

        [Fact]
        public void RowColourFollowsTheSignOfTheChange()
        {
            using (new WorkFolder())
            {
                FormStock form = Ui.OpenStock();
                DataGridViewRow row = Ui.Row(form, Ui.S(360), "600000");
                int changeColumn = row.Cells[Ui.S(538)].ColumnIndex;
                // Each pair maps a change text to its colour: negative gives green, "0" gives
                // black, positive gives red. The extra key names no column and must be passed over
                // without throwing.
                foreach (var pair in new[] { Tuple.Create("-1.5%", Color.Green), Tuple.Create("0", Color.Black), Tuple.Create("3", Color.Red) })
                {
                    Priv.Call(form, "ApplyRowFormatting", row, new Dictionary<string, string> { { Ui.S(538), pair.Item1 }, { "no such column", "x" } });
                    Assert.Equal(pair.Item1, row.Cells[Ui.S(538)].Value);
                    Assert.Equal(pair.Item2, row.Cells[0].Style.ForeColor);
                    Assert.Equal(pair.Item2, row.Cells[changeColumn].Style.ForeColor);
                    // The next column keeps another colour, so only cell 0 and the change cell are
                    // recoloured.
                    Assert.NotEqual(pair.Item2, row.Cells[changeColumn + 1].Style.ForeColor);
                }
                Ui.Close(form);
            }
        }
    }
}
