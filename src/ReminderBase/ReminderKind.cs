namespace ReminderBase
{
    /// <summary>
    /// Where a row's price stands against its high and low settings.
    /// </summary>
    public enum ReminderKind
    {
        None,
        NewHigh,
        Retreat,
        Alert
    }

    /// <summary>
    /// Whether a row's change warning was already sent.
    /// </summary>
    public enum ReminderMode
    {
        None,
        Normal,
        Reminded
    }
}
