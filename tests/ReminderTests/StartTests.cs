/*
 * Starts both main forms the way their launchers do and checks the first-run agreement. Agree is
 * the handler given to Dialogs. It ticks the box and presses the agree button of whichever
 * agreement form appears, and it returns false for any other form. The remaining tests cover a
 * saved agreement skipping the dialog, back-filling of a saved row, the agree button's enabling,
 * and the disclaimer links starting an outside viewer.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ReminderBase;
using StockReminder;
using StockWithdraw;
using Xunit;

namespace ReminderTests
{
    /// <summary>
    /// Starting the programs and the first-run agreement.
    /// </summary>
    public class StartTests
    {
        /// <summary>
        /// The two agreement forms name their agree buttons differently (buttonAgree and btnAgree),
        /// so each type gets its own branch.
        /// </summary>
        internal static bool Agree(Form form)
        {
            if (form is FormAgreementReminder)
            {
                Priv.Get<CheckBox>(form, "checkBoxAgree").Checked = true;
                Priv.Get<Button>(form, "buttonAgree").PerformClick();
                return true;
            }
            if (form is FormAgreementWithdraw)
            {
                Priv.Get<CheckBox>(form, "checkBoxAgree").Checked = true;
                Priv.Get<Button>(form, "btnAgree").PerformClick();
                return true;
            }
            return false;
        }

        [Fact]
        public void FormStockStartsAsLauncherDoesWithItsGridAndMarket()
        {
            using (new WorkFolder())
            using (Dialogs dialogs = new Dialogs(Agree))
            {
                FormStock form = Ui.Open(new FormStock(), true);

                // The only dialog recorded is the reminder agreement form.
                Assert.Equal(new[] { "FormAgreementReminder" }, dialogs.Texts);
                Assert.True(form.Visible);
                // The grid Ui.Grid finds is the form's own dgvSymbols, and the market is an
                // EmMarket.
                Assert.Same(Priv.Get<DataGridView>(form, "dgvSymbols"), Ui.Grid(form));
                Assert.IsType<EmMarket>(Priv.Get<MarketBase>(form, "mkt"));
                Ui.Close(form);
            }
        }

        [Fact]
        public void FormStockWithdrawStartsWithItsGridAndWithdrawPanels()
        {
            using (new WorkFolder())
            using (Dialogs dialogs = new Dialogs(Agree))
            {
                FormStockWithdraw form = Ui.Open(new FormStockWithdraw(), true);

                Assert.Equal(new[] { "FormAgreementWithdraw" }, dialogs.Texts);
                Assert.Same(Priv.Get<DataGridView>(form, "dgvSymbols"), Ui.Grid(form));
                Assert.True(Priv.Get<Panel>(form, "panelParmWatch").Visible);
                Assert.True(Priv.Get<Panel>(form, "panelParmReminder").Visible);
                Ui.Close(form);
            }
        }

        [Fact]
        public void SavedAgreementOpensNoDialogAndBackFillsSavedRows()
        {
            using (new WorkFolder())
            {
                FormStock first = Ui.OpenStock();
                DataGridView grid = Ui.Grid(first);
                // A row saved without category, as an older config holds it.
                Priv.Set(first, "gdvLoaded", false);
                grid.Rows[grid.Rows.Add()].Cells[Ui.S(360)].Value = "300750";
                Ui.Close(first);

                using (Dialogs dialogs = new Dialogs())
                {
                    // The agreement was accepted on the first open, so this second open must show
                    // no dialog.
                    FormStock form = Ui.Open(new FormStock(), true);

                    Assert.Empty(dialogs.Texts);
                    DataGridViewRow row = Ui.Grid(form).Rows[0];
                    Assert.Equal("300750", row.Cells[Ui.S(360)].Value);
                    // On load, the missing category and the id 24 column are filled in.
                    Assert.Equal(Ui.S(442), row.Cells[Ui.S(14)].Value);
                    Assert.Equal(Ui.S(2326), row.Cells[Ui.S(24)].Value);
                    Ui.Close(form);
                }
            }
        }

        [Fact]
        public void AgreeButtonFollowsTheBoxAndTheButtonsSetAgree()
        {
            using (Dialogs dialogs = new Dialogs())
            {
                FormAgreementReminder form = new FormAgreementReminder();
                form.Show();
                CheckBox box = Priv.Get<CheckBox>(form, "checkBoxAgree");
                Button agree = Priv.Get<Button>(form, "buttonAgree");
                // The agree button's enabled state follows the box both ways.
                Assert.False(agree.Enabled);
                box.Checked = true;
                Assert.True(agree.Enabled);
                box.Checked = false;
                Assert.False(agree.Enabled);
                box.Checked = true;
                agree.PerformClick();
                Ui.Pump(50);
                // Agreeing sets the public agree field and shows no dialog.
                Assert.True(form.agree);
                Assert.Empty(dialogs.Texts);

                FormAgreementReminder cancelled = new FormAgreementReminder();
                cancelled.Show();
                // Cancelling leaves agree false and shows one message.
                Priv.Get<Button>(cancelled, "buttonCancel").PerformClick();
                Ui.Pump(200);
                Assert.False(cancelled.agree);
                // The not-agreed message.
                Assert.Single(dialogs.Texts);
            }
        }

        [Fact]
        public void DisclaimerLinksOfBothAgreementDialogsOpenTheDisclaimerInTheViewer()
        {
            // The stubs folder sits five levels above the test output folder.
            string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs"));
            // The dialogs add the name to the base folder as it is; the program's ends in '/', the
            // test domain's doesn't, so the disclaimer is put where they look.
            string disclaimer = AppDomain.CurrentDomain.BaseDirectory + "werwer.txt";
            // placed records whether this test made the copy, so the finally block deletes only
            // its own copy.
            bool placed = !File.Exists(disclaimer);
            if (placed)
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "werwer.txt"), disclaimer);
            try
            {
                // With stubs first on the PATH, the viewer each link starts is the one found
                // there.
                using (new FirstOnPath(stubs))
                {
                    Priv.Call(new FormAgreementReminder(), "labelDisclaimer_Click", null, EventArgs.Empty);
                    Priv.Call(new FormAgreementWithdraw(), "labelDisclaimer_Click", null, EventArgs.Empty);
                }
                // Waits 1.5 s for both viewers to start before looking for them.
                Thread.Sleep(1500);

                // Both viewers still show the disclaimer.
                ProcessStartInfo pgrep = new ProcessStartInfo("pgrep", "-f \"Notepad.exe " + disclaimer + "$\"");
                pgrep.UseShellExecute = false;
                pgrep.RedirectStandardOutput = true;
                // pgrep matches command lines that end with the disclaimer path. Exactly two must
                // exist, and both are killed so they don't outlive the test.
                string[] viewers = Process.Start(pgrep).StandardOutput.ReadToEnd().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                Assert.Equal(2, viewers.Length);
                foreach (string pid in viewers)
                    Process.GetProcessById(int.Parse(pid)).Kill();
            }
            finally
            {
                if (placed)
                    File.Delete(disclaimer);
            }
        }
    }
}
