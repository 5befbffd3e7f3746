/*
 * Two per-row checks decide whether a grid row should raise a reminder. Each reads numbers from
 * named cells, compares them with a threshold, and keeps the row's last state in a cell's Tag, so
 * a message comes back only when that state first changes. ParseRowValue compares a current value
 * with a limit; BuildRowMessage compares a price with high and low settings.
 */
using System;
using System.Windows.Forms;

namespace ReminderBase
{
public partial class FormReminderBase : Form
{
    private string ParseRowValue(DataGridViewRow e)
    {
        string message = "";
        DataGridViewCell limitCell = e.Cells[StringTable.LookupTable.aHmRHEO1HM(622)];
        if (limitCell.Tag == null)
        {
            SetRowMode(e, ReminderMode.Normal);
        }
        // The cast expects the Tag to hold a ReminderMode, which is why the null branch above
        // calls SetRowMode first.
        ReminderMode mode = (ReminderMode)limitCell.Tag;

        string text = limitCell.Value.ToString();
        decimal factor = 1.0m;
        // A trailing suffix marks a scaled value: one character is removed and the number is
        // multiplied by 0.01, so 5 followed by the suffix becomes 0.05.
        if (text.EndsWith(StringTable.LookupTable.aHmRHEO1HM(1514)))
        {
            text = text.Substring(0, text.Length - 1);
            factor = 0.01m;
        }
        // This parse sits outside the try, so bad limit text throws to the caller, while a bad
        // current value below ends in an empty result.
        decimal limit = Convert.ToDecimal(text) * factor;

        try
        {
            text = e.Cells[StringTable.LookupTable.aHmRHEO1HM(160)].Value.ToString();
            factor = 1.0m;
            if (text.EndsWith(StringTable.LookupTable.aHmRHEO1HM(1514)))
            {
                text = text.Substring(0, text.Length - 1);
                factor = 0.01m;
            }
            decimal current = Convert.ToDecimal(text) * factor;

            // Reaching the limit reports once: a row already Reminded gets the empty message, and
            // dropping below the limit resets the row to Normal so it can fire again.
            if (limit <= current)
            {
                if (mode != ReminderMode.Reminded)
                {
                    message = StringTable.LookupTable.aHmRHEO1HM(7266);
                    SetRowMode(e, ReminderMode.Reminded);
                }
                return message;
            }

            if (mode != ReminderMode.Normal)
            {
                SetRowMode(e, ReminderMode.Normal);
            }
        }
        catch
        {
        }
        return "";
    }

    /// <summary>
    /// The price rule: returns a message only on the call where the row's price first reaches its
    /// high setting (NewHigh) or its low setting (Alert); back between them the row re-arms (None).
    /// A blank or unparsable setting checks nothing.
    /// </summary>
    private string BuildRowMessage(DataGridViewRow e)
    {
        DataGridViewCell priceCell = e.Cells[StringTable.LookupTable.aHmRHEO1HM(510)];
        if (priceCell.Tag == null)
        {
            SetRowStatus(e, ReminderKind.None);
        }
        ReminderKind kind = (ReminderKind)priceCell.Tag;
        // The price is parsed without TryParse, unlike the settings, so an unparsable price
        // throws.
        decimal price = Convert.ToDecimal(priceCell.Value.ToString());
        decimal high, low;

        // High is checked first, so with high 10 and low 12 a price of 11 gets the high message.
        if (decimal.TryParse(Convert.ToString(e.Cells[StringTable.LookupTable.aHmRHEO1HM(1910)].Value), out high) && price >= high)
        {
            if (kind == ReminderKind.NewHigh)
                return "";
            SetRowStatus(e, ReminderKind.NewHigh);
            return "，已涨到设定的高价" + high;
        }
        if (decimal.TryParse(Convert.ToString(e.Cells[StringTable.LookupTable.aHmRHEO1HM(1884)].Value), out low) && price <= low)
        {
            if (kind == ReminderKind.Alert)
                return "";
            SetRowStatus(e, ReminderKind.Alert);
            return "，已跌到设定的低价" + low;
        }
        if (kind != ReminderKind.None)
        {
            SetRowStatus(e, ReminderKind.None);
        }
        return "";
    }
}
}
