/*
 * Refreshes the reminder grid from a data fetch, colors each row by the sign of one numeric cell,
 * passes ticked rows on for processing, and collects the rows that returned nothing into one
 * optional notice. RunButtonClick picks ReadAllRows or ReadSelectedRows according to
 * ReadMarketOneByOne. ReadAllRows calls mkt.ThreadReadFromWeb once, then reads each row's result
 * through mkt.GetCode and mkt.GetResult. The other helpers check price cells, store mode and kind
 * values in cell Tags with matching background colors, and build a text label for a row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ReminderBase
{
    public partial class FormReminderBase : Form
    {
        private void RunButtonClick(object sender, EventArgs e)
        {
            // Nothing runs and the button is not touched when account validation fails.
            if (!ValidateAccounts())
            {
                return;
            }
            // A null sender leaves the button's enabled state alone; only a call that passes a
            // sender disables and then re-enables it.
            if (sender != null)
            {
                buttonRun.Enabled = false;
            }
            try
            {
                if (!ReadMarketOneByOne)
                {
                    ReadAllRows();
                }
                else
                {
                    ReadSelectedRows();
                }
            }
            finally
            {
                // Running in finally re-enables the button even when a read throws.
                if (sender != null)
                {
                    buttonRun.Enabled = true;
                }
            }
        }

        private void ApplyRowFormatting(DataGridViewRow row, Dictionary<string, string> values)
        {
            // Result keys with no matching column name are skipped, so extra keys cost nothing.
            foreach (var pair in values)
            {
                if (row.DataGridView.Columns[pair.Key] != null)
                {
                    row.Cells[pair.Key].Value = pair.Value;
                }
            }
            // Value.ToString() throws if this cell is still null, and Decimal.Parse throws on
            // non-numeric text, so the cell must hold a number once the values are copied in.
            var profitText = row.Cells[StringTable.LookupTable.GetString(538)].Value.ToString();
            if (profitText.Contains(StringTable.LookupTable.GetString(1514)))
            {
                // This drops the last character whenever the GetString(1514) text appears anywhere
                // in the value, not only when it is at the end.
                profitText = profitText.Substring(0, profitText.Length - 1);
            }
            var profit = Decimal.Parse(profitText);
            var color = Color.Black;
            // Positive is red, negative is green, and zero stays black.
            if (profit > 0.0M)
            {
                color = Color.Red;
            }
            else if (profit < 0.0M)
            {
                color = Color.Green;
            }
            var lastIndex = row.Cells[StringTable.LookupTable.GetString(538)].ColumnIndex;
            // Recolors every cell from column 0 up to and including the profit column; for
            // example, if that column's index is 5, cells 0 to 5 change.
            for (var index = 0; index <= lastIndex; index++)
            {
                row.Cells[index].Style.ForeColor = color;
            }
        }

        private void ReadAllRows()
        {
            // The interval value is passed only when auto-run is ticked; otherwise 0 is passed.
            decimal threshold = 0;
            string failures = "";
            if (checkBoxAutoRun.Checked)
            {
                threshold = intervalInput.Value;
            }
            mkt.ThreadReadFromWeb(threshold);
            // The first pass formats every row that has a non-empty result, whether or not it is
            // ticked.
            foreach (DataGridViewRow row in EntryGrid.Rows)
            {
                var code = mkt.GetCode(row);
                Dictionary<string, string> result = mkt.GetResult(code);
                if (result == null || result.Count == 0)
                {
                    continue;
                }
                ApplyRowFormatting(row, result);
            }
            // Lets the grid repaint between the two passes.
            Application.DoEvents();
            foreach (DataGridViewRow row in EntryGrid.Rows)
            {
                // The second pass handles only rows whose GetString(360) cell reads as true.
                if (!row.Cells[StringTable.LookupTable.GetString(360)].GetBoolValue())
                {
                    continue;
                }
                var code = mkt.GetCode(row);
                Dictionary<string, string> result = mkt.GetResult(code);
                if (result != null && result.Count != 0)
                {
                    ProcessRow(row);
                    continue;
                }
                // Records a failure for a ticked row with no result, using a 1-based row number;
                // for example, grid index 2 is shown as 3, followed by the row's code.
                failures = string.Concat(new string[] { failures, StringTable.LookupTable.GetString(6972), (row.Index + 1).ToString(), StringTable.LookupTable.GetString(6978), code, StringTable.LookupTable.GetString(4400) });
            }
            Application.DoEvents();
            ShowReadFailures(failures);
        }

        /// <summary>
        /// Shows a notice only when there is failure text and checkBoxShowReadFailures is ticked;
        /// empty text never shows one.
        /// </summary>
        private void ShowReadFailures(string text)
        {
            if (text.Length <= 0)
            {
                return;
            }
            if (!checkBoxShowReadFailures.Checked)
            {
                return;
            }
            // The failure text sits between a fixed prefix piece and several fixed suffix pieces.
            MessageBox.Show(StringTable.LookupTable.GetString(6994) + text + StringTable.LookupTable.GetString(7020) + StringTable.LookupTable.GetString(7046) + StringTable.LookupTable.GetString(7072) + StringTable.LookupTable.GetString(7110) + StringTable.LookupTable.GetString(7156));
        }

        protected bool ValidCurPrice(DataGridViewRow row)
        {
            Decimal basePrice = 0.0M;
            // A null or unparsable base price leaves 0, so the check below fails the row instead
            // of throwing.
            try
            {
                basePrice = Decimal.Parse(row.Cells[StringTable.LookupTable.GetString(702)].Value.ToString());
            }
            catch
            {
            }
            if (basePrice <= 0.0M)
            {
                return false;
            }
            if (row.Cells[StringTable.LookupTable.GetString(510)].Value == null)
            {
                return false;
            }
            string priceText;
            // Unlike IsValidOldPrice, this text is parsed as it stands, with no GetString(1514)
            // character removed.
            priceText = row.Cells[StringTable.LookupTable.GetString(510)].Value.ToString();
            try
            {
                // The price must be strictly positive; zero, negative or unparsable text gives
                // false.
                if (Decimal.Parse(priceText) > 0.0M)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        private bool IsValidOldPrice(DataGridViewRow row)
        {
            decimal basePrice = 0.0M;
            string priceText;
            try
            {
                // Any parse failure, including a null cell value, is swallowed and leaves
                // basePrice at 0.
                basePrice = Decimal.Parse(row.Cells[StringTable.LookupTable.GetString(702)].Value.ToString());
            }
            catch
            {
            }
            if (basePrice <= 0.0M)
            {
                return false;
            }
            try
            {
                if (row.Cells[StringTable.LookupTable.GetString(622)].Value == null)
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
            priceText = row.Cells[StringTable.LookupTable.GetString(622)].Value.ToString();
            if (priceText.Contains(StringTable.LookupTable.GetString(1514)))
            {
                // Removes the final character when the GetString(1514) text appears, as
                // ApplyRowFormatting does, so the rest can parse as a decimal.
                priceText = priceText.Substring(0, priceText.Length - 1);
            }
            try
            {
                if (Decimal.Parse(priceText) > 0.0M)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        private void SetRowMode(DataGridViewRow row, ReminderMode mode)
        {
            // The mode is kept in the Tag of the GetString(622) cell, and the background of the
            // GetString(160) cell shows whether it is set.
            row.Cells[StringTable.LookupTable.GetString(622)].Tag = mode;
            if (mode == ReminderMode.None)
            {
                row.Cells[StringTable.LookupTable.GetString(160)].Style.BackColor = Color.Empty;
            }
            else
            {
                row.Cells[StringTable.LookupTable.GetString(160)].Style.BackColor = Color.Beige;
            }
        }

        private void SetRowStatus(DataGridViewRow row, ReminderKind kind)
        {
            // The kind is kept in the Tag of the GetString(510) cell. Exactly one of two cells is
            // highlighted: beige on the GetString(1910) cell for None or NewHigh, green on the
            // GetString(1884) cell for Retreat or Alert, and neither for any other value.
            row.Cells[StringTable.LookupTable.GetString(510)].Tag = kind;
            switch (kind)
            {
                case ReminderKind.None:
                case ReminderKind.NewHigh:
                    row.Cells[StringTable.LookupTable.GetString(1910)].Style.BackColor = Color.Beige;
                    row.Cells[StringTable.LookupTable.GetString(1884)].Style.BackColor = Color.Empty;
                    break;
                case ReminderKind.Retreat:
                case ReminderKind.Alert:
                    row.Cells[StringTable.LookupTable.GetString(1910)].Style.BackColor = Color.Empty;
                    row.Cells[StringTable.LookupTable.GetString(1884)].Style.BackColor = Color.Green;
                    break;
                default:
                    row.Cells[StringTable.LookupTable.GetString(1910)].Style.BackColor = Color.Empty;
                    row.Cells[StringTable.LookupTable.GetString(1884)].Style.BackColor = Color.Empty;
                    break;
            }
        }

        private string BuildRowLabel(DataGridViewRow row)
        {
            var label = ParseRowValue(row);
            // An empty ParseRowValue result is returned unchanged, so the row cells are read only
            // when there is something to label.
            if (label.Length > 0)
            {
                // Every cell read here except GetString(192) must be non-null, or ToString throws.
                label = string.Concat(new string[] { row.Cells[StringTable.LookupTable.GetString(360)].Value.ToString(), row.Cells[StringTable.LookupTable.GetString(52)].Value.ToString(), StringTable.LookupTable.GetString(7240), row.Cells[StringTable.LookupTable.GetString(622)].Value.ToString(), label, StringTable.LookupTable.GetString(7248), row.Cells[StringTable.LookupTable.GetString(834)].Value.ToString() });
                // The GetString(192) cell is optional and is appended after a separator only when
                // it has a value.
                if (row.Cells[StringTable.LookupTable.GetString(192)].Value != null)
                {
                    label = label + StringTable.LookupTable.GetString(7248) + row.Cells[StringTable.LookupTable.GetString(192)].Value.ToString();
                }
            }
            return label;
        }
    }
}
