// Stand-in for the per-class hook that the protector of the original build injected into
// FormAgreementWithdraw's constructor; there is nothing for it to do here.
namespace ReminderBase
{
    public partial class FormAgreementWithdraw
    {
        private static void InitializeBase(object e)
        {
        }
    }
}
