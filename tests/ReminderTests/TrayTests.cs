/*
 * Checks minimising FormStock to the tray. TrayAndRemember answers FormMinOption by choosing the
 * tray and ticking remember. Minimize sets the window state and pumps messages so the form's
 * resize handling runs. The first form asks once and hides into the tray; a second form reads the
 * remembered choice and asks nothing.
 */
using System;
using System.Windows.Forms;
using ReminderBase;
using StockReminder;
using Xunit;

namespace ReminderTests
{
    /// <summary>
    /// Minimizing to the tray.
    /// </summary>
    public class TrayTests
    {
        static bool TrayAndRemember(Form dialog)
        {
            if (!(dialog is FormMinOption))
                return false;
            Priv.Get<RadioButton>(dialog, "radioButtonTray").Checked = true;
            Priv.Get<CheckBox>(dialog, "checkBoxRemember").Checked = true;
            Priv.Get<Button>(dialog, "buttonOK").PerformClick();
            return true;
        }

        static void Minimize(Form form)
        {
            form.WindowState = FormWindowState.Minimized;
            Ui.Pump(500);
        }

        [Fact]
        public void RememberedTrayChoiceHidesTheWindowAndDoubleClickBringsItBack()
        {
            using (new WorkFolder())
            using (Dialogs dialogs = new Dialogs(TrayAndRemember))
            {
                FormStock form = Ui.OpenStock();
                NotifyIcon icon = Priv.Get<NotifyIcon>(form, "notifyIcon1");
                Minimize(form);
                Assert.Equal(new[] { "FormMinOption" }, dialogs.Texts);
                Assert.False(form.ShowInTaskbar);
                Assert.True(icon.Visible);
                // The tray icon shows the form's ico field.
                Assert.Same(Priv.Get<System.Drawing.Icon>(form, "ico"), icon.Icon);
                Ui.Close(form);

                // The choice is remembered in the config. Under Mono a window that changed its
                // taskbar entry can't be minimized again, so this one starts without it.
                FormStock again = new FormStock();
                again.ShowInTaskbar = false;
                again.Show();
                icon = Priv.Get<NotifyIcon>(again, "notifyIcon1");
                Minimize(again);
                // Still only one dialog: the remembered choice is used without asking.
                Assert.Single(dialogs.Texts);
                Assert.Equal(FormWindowState.Minimized, again.WindowState);
                Assert.True(icon.Visible);

                // Restoring returns the window to Normal, puts it back in the taskbar and hides
                // the icon.
                Priv.Call(again, "RestoreFromTray", null, EventArgs.Empty);
                Assert.Equal(FormWindowState.Normal, again.WindowState);
                Assert.True(again.ShowInTaskbar);
                Assert.False(icon.Visible);
                Ui.Close(again);
            }
        }
    }
}
