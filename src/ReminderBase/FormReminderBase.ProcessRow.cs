using System;
using System.Windows.Forms;

namespace ReminderBase
{
    public partial class FormReminderBase : Form
    {
        /// <summary>
        /// Per-row pipeline: an expired date warns and stops; otherwise the price reminder runs only
        /// for a valid current price, and the reminder step always runs.
        /// </summary>
        private void ProcessRow(DataGridViewRow e)
        {
            if (TryShowWarning(e))
                return;

            if (ValidCurPrice(e))
            {
                CheckPriceReminder(e);
            }

            ProcessRowReminder(e);
        }

        private bool TryShowWarning(DataGridViewRow e)
        {
            // Parse throws if the cell is empty or not a date.
            // Only a date before today is stale: a quote dated today parses as midnight and counts.
            if (DateTime.Parse(e.Cells[StringTable.LookupTable.aHmRHEO1HM(904)].Value.ToString()) < DateTime.Today)
            {
                MessageBox.Show(StringTable.LookupTable.aHmRHEO1HM(7452));
                // True tells ProcessRow to skip rating and reminders.
                return true;
            }
            return false;
        }
    }
}
