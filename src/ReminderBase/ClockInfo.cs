namespace ReminderBase
{
    /// <summary>
    /// One alarm of the more-alarms dialog: perwhat is the dialog's indicator, freq its period.
    /// </summary>
    public class ClockInfo
    {
        public bool enabled;
        public string perwhat;
        public string freq;
        public int hour;
        public int minute;
        public string remark;
        // Set once the alarm fired in its minute, so it fires only once there.
        public bool done;
    }
}
