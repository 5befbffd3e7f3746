using System.Windows.Forms;

namespace ReminderBase
{
    public static class DataGridViewCellExtensions
    {
        /// <summary>
        /// A bool value counts as itself; any other non-empty value counts as set.
        /// </summary>
        public static bool GetBoolValue(this DataGridViewCell cell)
        {
            if (cell.Value is bool)
                return (bool)cell.Value;
            return FormReminderBase.CellHasValue(cell);
        }
    }
}
