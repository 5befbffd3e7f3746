/*
 * Exercises FormStock's watch-list grid. It covers the category and market derived from a typed
 * code or a chosen category, the highlight and alarm when one typed value meets another, and the
 * move buttons. Some tests work on a loose row with the static helpers GenCatMarketFromCode and
 * GenMarketFromCat. Others type into the open form's grid so its cell-change handlers run.
 */
using System.Drawing;
using System.Windows.Forms;
using StockReminder;
using Xunit;

namespace ReminderTests
{
    /// <summary>
    /// Editing StockReminder's watch list.
    /// </summary>
    public class GridTests
    {
        static DataGridViewRow CodeRow(string code)
        {
            DataGridViewRow row = Ui.BareRow(360, 14, 24);
            row.Cells[Ui.S(360)].Value = code;
            return row;
        }

        /// <summary>
        /// Both ref values start empty, so an unrecognised code returns two empty strings.
        /// </summary>
        static string[] CatMarket(string code)
        {
            string cat = "", market = "";
            FormStock.GenCatMarketFromCode(CodeRow(code), ref cat, ref market);
            return new[] { cat, market };
        }

        [Fact]
        public void TypedCodesGetCategoryAndMarketAndACategoryChangeMovesTheMarket()
        {
            using (new WorkFolder())
            {
                FormStock form = Ui.OpenStock();
                DataGridView grid = Ui.Grid(form);
                DataGridViewRow six = Ui.AddCode(grid, "300750");
                DataGridViewRow five = Ui.AddCode(grid, "00700");
                // A six-digit and a five-digit code get different category and market values.
                Assert.Equal(Ui.S(442), six.Cells[Ui.S(14)].Value);
                Assert.Equal(Ui.S(2326), six.Cells[Ui.S(24)].Value);
                Assert.Equal(Ui.S(476), five.Cells[Ui.S(14)].Value);
                Assert.Equal(Ui.S(1496), five.Cells[Ui.S(24)].Value);

                // A name is typed first, to show that changing the category clears it.
                six.Cells[Ui.S(52)].Value = "name";
                six.Cells[Ui.S(14)].Value = Ui.S(460);
                Assert.Equal("", six.Cells[Ui.S(52)].Value);
                // The market follows the new category, not the code.
                Assert.Equal(Ui.S(2190), six.Cells[Ui.S(24)].Value);
                Ui.Close(form);
            }
        }

        [Fact]
        public void CategoryAndMarketFromTheCode()
        {
            Assert.Equal(new[] { Ui.S(476), Ui.S(1496) }, CatMarket("00700"));
            // 299999 and 300000 share a category but differ in market, so the market splits at
            // 300000; the spaces around " 300000 " are ignored.
            Assert.Equal(new[] { Ui.S(442), Ui.S(2190) }, CatMarket("299999"));
            Assert.Equal(new[] { Ui.S(442), Ui.S(2326) }, CatMarket(" 300000 "));
            // Letters, or seven digits, match no code form.
            Assert.Equal(new[] { "", "" }, CatMarket("abcdef"));
            Assert.Equal(new[] { "", "" }, CatMarket("1234567"));
        }

        [Fact]
        public void FixedCategoriesSetTheMarketAndOthersFollowTheCode()
        {
            // Each pair is a category and the market it must always give, whatever the code.
            foreach (var pair in new[] { new[] { 460, 2190 }, new[] { 468, 2326 }, new[] { 476, 1496 } })
            {
                DataGridViewRow row = CodeRow("123456");
                row.Cells[Ui.S(14)].Value = Ui.S(pair[0]);
                FormStock.GenMarketFromCat(row);
                Assert.Equal(Ui.S(pair[1]), row.Cells[Ui.S(24)].Value);
            }
            // A category not in that list takes its market from the code: 299999 gives the same
            // market as in CategoryAndMarketFromTheCode.
            DataGridViewRow other = CodeRow("299999");
            other.Cells[Ui.S(14)].Value = Ui.S(442);
            FormStock.GenMarketFromCat(other);
            Assert.Equal(Ui.S(2190), other.Cells[Ui.S(24)].Value);
        }

        [Fact]
        public void LowAtOrAboveHighHighlightsAndSoundsTheAlarm()
        {
            using (new WorkFolder())
            using (Dialogs dialogs = new Dialogs())
            {
                FormStock form = Ui.OpenStock();
                DataGridView grid = Ui.Grid(form);
                DataGridViewRow row = Ui.AddCode(grid, "600000");

                Ui.Type(grid, row.Index, Ui.S(1884), "10");
                Ui.Type(grid, row.Index, Ui.S(1910), "11");
                // After the second value, the first cell is highlighted and no dialog is shown.
                Assert.Equal(Color.Yellow, row.Cells[Ui.S(1884)].Style.BackColor);
                Assert.Empty(dialogs.Texts);

                // Setting the second cell to 9, below the first cell's 10, highlights it and
                // sounds the alarm.
                Ui.Type(grid, row.Index, Ui.S(1910), "9");
                Assert.Equal(Color.Yellow, row.Cells[Ui.S(1910)].Style.BackColor);
                // No sound file here: the alarm's "can't play" message.
                Assert.Equal(new[] { Ui.S(8114) }, dialogs.Texts);

                Ui.Type(grid, row.Index, Ui.S(160), "9");
                // A third column takes 9 without a highlight or another dialog.
                Assert.NotEqual(Color.Yellow, row.Cells[Ui.S(160)].Style.BackColor);
                Assert.Single(dialogs.Texts);
                Ui.Close(form);
            }
        }

        [Fact]
        public void RowsMoveUpAndDownButNeverPastTheNewRow()
        {
            using (new WorkFolder())
            {
                FormStock form = Ui.OpenStock();
                DataGridView grid = Ui.Grid(form);
                foreach (string code in new[] { "600000", "000001", "300750" })
                    Ui.Row(form, Ui.S(360), code);
                Button up = Priv.Get<Button>(form, "buttonMoveUp");
                Button down = Priv.Get<Button>(form, "buttonMoveDown");

                grid.CurrentCell = grid.Rows[1].Cells[0];
                up.PerformClick();
                Assert.Equal("000001", grid.Rows[0].Cells[Ui.S(360)].Value);
                up.PerformClick();
                Assert.Equal("000001", grid.Rows[0].Cells[Ui.S(360)].Value);
                down.PerformClick();
                down.PerformClick();
                Assert.Equal("000001", grid.Rows[2].Cells[Ui.S(360)].Value);
                down.PerformClick();
                // Moving down from the last code row does nothing; the new row stays last.
                Assert.Equal("000001", grid.Rows[2].Cells[Ui.S(360)].Value);
                Assert.True(grid.Rows[3].IsNewRow);
                Ui.Close(form);
            }
        }
    }
}
