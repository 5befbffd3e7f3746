/*
 * Sends reminders through FormStock's private SendReminder and checks the mail that arrives as
 * files under MailDir. Each mail is matched by its recipient header and decoded from base64. The
 * tests also call ValidateAccounts and IsDateRegistrationValid directly and read the code label
 * beside an account. Dialogs are counted to show which checks complain and in what order.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using StockReminder;
using Xunit;

namespace ReminderTests
{
    /// <summary>
    /// Mail reminders per account, against the SMTP stand-in that .ci/run starts, and the account
    /// checks.
    /// </summary>
    public class MailTests
    {
        /// <summary>
        /// Each received mail is one file here, with an X-RcptTo header naming its recipient.
        /// </summary>
        const string MailDir = "/tmp/stockreminder-mail/new";

        static void FillAccount(FormStock form, bool ticked, int carrier, string cell, string password)
        {
            Priv.Get<CheckBox>(form, "checkBoxRow1").Checked = ticked;
            ComboBox carriers = Priv.Get<ComboBox>(form, "comboBoxCarrier2");
            carriers.SelectedIndex = carrier;
            Priv.Get<TextBox>(form, "textBoxCell1").Text = cell;
            Priv.Get<TextBox>(form, "textBoxPasswd1").Text = password;
        }

        static string[] MailsTo(string address)
        {
            // No folder yet means no mail has arrived, not an error.
            if (!Directory.Exists(MailDir))
                return new string[0];
            return Directory.GetFiles(MailDir).Select(File.ReadAllText)
                .Where(mail => mail.Contains("X-RcptTo: " + address)).ToArray();
        }

        static string Body(string mail)
        {
            // The body starts after the first blank line and is base64 of UTF-8 text, so "提醒"
            // comes back intact.
            string body = mail.Substring(mail.IndexOf("\n\n", StringComparison.Ordinal) + 2).Trim();
            return Encoding.UTF8.GetString(Convert.FromBase64String(body));
        }

        /// <summary>
        /// The stand-in takes the login and the mail only after STARTTLS.
        /// </summary>
        [Fact]
        public void ReminderForATickedAccountArrivesAsOneMail()
        {
            using (new WorkFolder())
            using (Dialogs dialogs = new Dialogs())
            {
                FormStock form = Ui.Quiet(Ui.OpenStock());
                // A recipient unique to this run, so mails left by earlier runs in the shared
                // folder are not counted.
                string cell = "139" + DateTime.Now.Ticks % 100000000;
                FillAccount(form, true, 0, cell, "secret");
                // A fresh Guid makes the body unique as well.
                string text = "600000 提醒 " + Guid.NewGuid();

                Priv.Call(form, "SendReminder", text);

                string[] mails = MailsTo(cell + Ui.S(7702));
                // Exactly one mail arrives for this address, holding the text as sent, with no
                // dialog.
                Assert.Single(mails);
                Assert.Equal(text, Body(mails[0]));
                Assert.Empty(dialogs.Texts);

                // With no carrier, as a clock alarm may send without the run button's checks, the
                // mail fails and says so.
                FillAccount(form, true, -1, cell, "secret");
                Priv.Get<CheckBox>(form, "checkBoxShowMailFailure").Checked = true;
                Priv.Call(form, "SendReminder", text);
                // The failure dialog shows the reminder's text, and no second mail reaches the
                // address.
                Assert.Equal(new[] { text }, dialogs.Texts);
                Assert.Single(MailsTo(cell + Ui.S(7702)));
                // A FormCellHelp is open after the failed send and is closed here before the form.
                Application.OpenForms.OfType<ReminderBase.FormCellHelp>().Single().Close();
                Ui.Close(form);
            }
        }

        [Fact]
        public void TickedAccountNeedsCarrierCellAndPassword()
        {
            using (new WorkFolder())
            using (Dialogs dialogs = new Dialogs())
            {
                FormStock form = Ui.OpenStock();
                FillAccount(form, true, -1, "13800000000", "pw");
                Assert.False((bool)Priv.Call(form, "ValidateAccounts"));
                // A cell holding only a space counts as missing.
                FillAccount(form, true, 1, " ", "pw");
                Assert.False((bool)Priv.Call(form, "ValidateAccounts"));
                FillAccount(form, true, 1, "13800000000", "");
                Assert.False((bool)Priv.Call(form, "ValidateAccounts"));
                // Each failing check shows its own dialog, in the order tried.
                Assert.Equal(new[] { Ui.S(7524), Ui.S(7544), Ui.S(7562) }, dialogs.Texts);
                Form help = Application.OpenForms.OfType<ReminderBase.FormCellHelp>().Single();
                // A FormCellHelp is left open, titled with the cell number.
                Assert.Equal("13800000000", help.Text);
                help.Close();

                FillAccount(form, true, 1, "13800000000", "pw");
                Assert.True((bool)Priv.Call(form, "ValidateAccounts"));
                // An unticked account is not checked at all, even when empty.
                FillAccount(form, false, -1, "", "");
                Assert.True((bool)Priv.Call(form, "ValidateAccounts"));
                Ui.Close(form);
            }
        }

        [Fact]
        public void CodeLabelShowsCrossForAWrongCodeAndBlankForAnEmptyRow()
        {
            using (new WorkFolder())
            {
                FormStock form = Ui.OpenStock();
                Label first = Priv.Get<Label>(form, "labelRow2");
                Label second = Priv.Get<Label>(form, "labelRow3");
                Priv.Get<TextBox>(form, "textBoxCell1").Text = "13800000000";
                Priv.Get<TextBox>(form, "textBoxPasswd2").Text = "wrong";
                // The label updates as the boxes change, with no button pressed.
                Assert.Equal("×", first.Text);
                Priv.Get<TextBox>(form, "textBoxCell2").Text = "13900000000";
                Priv.Get<TextBox>(form, "textBoxCell3").Text = "20300101ABCDEFG";
                Assert.Equal("×", second.Text);
                Priv.Get<TextBox>(form, "textBoxCell1").Text = "";
                Priv.Get<TextBox>(form, "textBoxPasswd2").Text = "";
                // Once both boxes are empty again, the label is blank rather than a cross.
                Assert.Equal("", first.Text);
                Ui.Close(form);
            }
        }

        [Fact]
        public void DatedCodeIsRefusedWhenPastOrMalformed()
        {
            using (new WorkFolder())
            {
                FormStock form = Ui.OpenStock();
                Func<string, bool> valid = code => (bool)Priv.Call(form, "IsDateRegistrationValid", "13800000000", code);
                // Too short, a past date, today, a letter in the date, and month 13 with day 45:
                // each is refused.
                Assert.False(valid("2001"));
                Assert.False(valid("20000101ABCDEFG"));
                Assert.False(valid(DateTime.Today.ToString("yyyyMMdd") + "ABCDEFG"));
                Assert.False(valid("2030x231ABCDEFG"));
                Assert.False(valid("20301345ABCDEFG"));
                Ui.Close(form);
            }
        }
    }
}
