// Stand-in for the per-class hooks that the protector of the original build injected into the
// constructors of StockReminder's Settings and Resources; there is nothing for them to do here.
namespace StockReminder.Properties
{
    internal sealed partial class Settings
    {
        internal static void KIeFMZrjxTv8rLZqE2m(object e)
        {
        }
    }

    internal partial class Resources
    {
        internal static void RaOOAwWRZHeBvbN2w4n(object e)
        {
        }
    }
}
