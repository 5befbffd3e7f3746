using System;
using System.Windows.Forms;

namespace ReminderBase
{
    public partial class FormReminderBase : Form
    {
        /// <summary>
        /// Per-row pipeline: an expired date warns and stops; otherwise the message is built only
        /// for a valid current price, and the reminder step always runs.
        /// </summary>
        private void ProcessRow(DataGridViewRow e)
        {
            if (TryShowWarning(e))
                return;

            if (ValidCurPrice(e))
            {
                BuildRowMessage(e);
            }

            ProcessRowReminder(e);
        }

        private bool TryShowWarning(DataGridViewRow e)
        {
            // Parse throws if the cell is empty or not a date.
            if (DateTime.Parse(e.Cells[StringTable.LookupTable.aHmRHEO1HM(904)].Value.ToString()) < DateTime.Now)
            {
                MessageBox.Show(StringTable.LookupTable.aHmRHEO1HM(7452));
                // True tells ProcessRow to skip rating and reminders.
                return true;
            }
            return false;
        }
    }
}
