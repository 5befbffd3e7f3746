/*
 * Turns a grid row into a reminder text and delivers it three ways: a message window, a sound, and
 * one mail per ticked account row. CheckPriceReminder builds the text, and SendPriceReminder puts
 * row cell values around it. SendReminder counts every delivery in reminderRetryCount, and that
 * count decides when defaultMessage replaces the text. SendMailInBackground runs SendMailWorker on
 * a thread for each account and waits for it while pumping UI messages; it then reads the shared
 * isInitialized flag, which the worker sets on a successful send. ValidateAccounts checks the same
 * parallel control lists that the mail loop reads.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Net.Mail;
using System.Net;
using System.IO;
using System.Threading;

namespace ReminderBase
{
    public partial class FormReminderBase : Form
    {
        /// <summary>
        /// Sends only when IsValidOldPrice accepts the row and BuildRowLabel returns a non-empty
        /// text; an empty text means there is nothing to report.
        /// </summary>
        private void ProcessRowReminder(DataGridViewRow e)
        {
            if (IsValidOldPrice(e))
            {
                string msg = BuildRowLabel(e);
                if (msg.Length > 0)
                {
                    SendReminder(msg);
                }
            }
        }

        /// <summary>
        /// Virtual so a derived form can replace the whole check; here an empty message from
        /// BuildRowMessage sends nothing.
        /// </summary>
        protected virtual void CheckPriceReminder(DataGridViewRow row)
        {
            string msg = BuildRowMessage(row);
            if (msg.Length > 0)
            {
                SendPriceReminder(row, msg);
            }
        }

        /// <summary>
        /// Calls ToString on each fixed cell value without a null check, so those cells must hold
        /// values. The last cell is optional: it is appended only when non-null, after the same
        /// separator that precedes the final fixed cell.
        /// </summary>
        protected void SendPriceReminder(DataGridViewRow row, string msg)
        {
            msg = string.Concat(new string[] {
                row.Cells[StringTable.LookupTable.aHmRHEO1HM(360)].Value.ToString(),
                row.Cells[StringTable.LookupTable.aHmRHEO1HM(52)].Value.ToString(),
                StringTable.LookupTable.aHmRHEO1HM(502),
                row.Cells[StringTable.LookupTable.aHmRHEO1HM(510)].Value.ToString(),
                msg,
                StringTable.LookupTable.aHmRHEO1HM(7248),
                row.Cells[StringTable.LookupTable.aHmRHEO1HM(834)].Value.ToString() });

            if (row.Cells[StringTable.LookupTable.aHmRHEO1HM(192)].Value != null)
            {
                msg = msg + StringTable.LookupTable.aHmRHEO1HM(7248) + row.Cells[StringTable.LookupTable.aHmRHEO1HM(192)].Value.ToString();
            }

            SendReminder(msg);
        }

        /// <summary>
        /// The counter rises on every call, before any check. Once it passes ReminderCount4Unreg
        /// while HasMatchingLabelText is false, every later text becomes defaultMessage. OpenLink
        /// runs only on the first such call: with ReminderCount4Unreg at 3, call 4 opens it and
        /// calls 5 onward do not.
        /// </summary>
        protected void SendReminder(string msg)
        {
            reminderRetryCount++;
            if (!HasMatchingLabelText() && reminderRetryCount > ReminderCount4Unreg)
            {
                msg = defaultMessage;
                if (reminderRetryCount == ReminderCount4Unreg + 1)
                {
                    OpenLink(null, null);
                }
            }
            // DoEvents lets the message window paint before the mail loop below starts its waits.
            if (checkBoxShowMessage.Checked)
            {
                messageForm.SetMessage(StringTable.LookupTable.aHmRHEO1HM(6676), msg);
                messageForm.Show();
                Application.DoEvents();
            }
            if (checkBoxPlaySound.Checked)
            {
                PlaySound(null, null);
            }
            SendMailInBackground(msg);
        }

        /// <summary>
        /// Visits rows in grid order, taking only those whose cell in that column is selected. A
        /// row with no result adds an entry to desc with its one-based number (Index 0 shows as 1)
        /// and its code. All failures are shown together once the loop ends.
        /// </summary>
        private void ReadSelectedRows()
        {
            string desc = "";
            foreach (DataGridViewRow row in EntryGrid.Rows)
            {
                if (!row.Cells[StringTable.LookupTable.aHmRHEO1HM(360)].Selected)
                {
                    continue;
                }
                // The row is read first, and only then is its code used to look up the result.
                mkt.ThreadReadFromWeb(row);
                string code = mkt.GetCode(row);
                Dictionary<string, string> result = mkt.GetResult(code);
                if (result != null)
                {
                    ApplyRowFormatting(row, result);
                    Application.DoEvents();
                    ProcessRow(row);
                }
                else
                {
                    desc = string.Concat(new string[] {
                        desc,
                        StringTable.LookupTable.aHmRHEO1HM(6972),
                        (row.Index + 1).ToString(),
                        StringTable.LookupTable.aHmRHEO1HM(6978),
                        code,
                        StringTable.LookupTable.aHmRHEO1HM(4400) });
                }
                Application.DoEvents();
            }
            ShowReadFailures(desc);
        }

        /// <summary>
        /// Checks only ticked rows, in list order, and stops at the first empty field, focusing it
        /// and returning false. The four lists are indexed together, so each needs at least
        /// checkBoxes.Count entries. A missing password also opens FormCellHelp titled with the
        /// trimmed cell number.
        /// </summary>
        private bool ValidateAccounts()
        {
            for (int i = 0; i < checkBoxes.Count; i++)
            {
                CheckBox cb = checkBoxes[i];
                ComboBox cbCarrier = cbCarriers[i];
                TextBox tbCell = tbCells[i];
                TextBox tbPasswd = tbPasswds[i];
                if (!cb.Checked)
                {
                    continue;
                }
                if (cbCarrier.Text.Length == 0)
                {
                    cbCarrier.Focus();
                    MessageBox.Show(StringTable.LookupTable.aHmRHEO1HM(7524));
                    return false;
                }
                if (tbCell.Text.Trim().Length == 0)
                {
                    tbCell.Focus();
                    MessageBox.Show(StringTable.LookupTable.aHmRHEO1HM(7544));
                    return false;
                }
                if (tbPasswd.Text.Length == 0)
                {
                    tbPasswd.Focus();
                    MessageBox.Show(StringTable.LookupTable.aHmRHEO1HM(7562));
                    FormCellHelp f = new FormCellHelp(this);
                    f.Text = tbCell.Text.Trim();
                    f.Show();
                    f.Activate();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Sends one mail per ticked account, one after another. Each worker runs on a background
        /// thread while the loop spins on DoEvents until the thread ends, so the window stays
        /// responsive and the next send starts only after the previous one finished.
        /// </summary>
        private void SendMailInBackground(string msgBody)
        {
            for (int i = 0; i < checkBoxes.Count; i++)
            {
                CheckBox cb = checkBoxes[i];
                ComboBox cbCarrier = cbCarriers[i];
                TextBox tbCell = tbCells[i];
                TextBox tbPasswd = tbPasswds[i];
                Label lbCell = labels[i];

                if (!cb.Checked)
                {
                    continue;
                }

                // Once replaced, msgBody stays defaultMessage for the remaining accounts too,
                // because the same variable is reused.
                if (lbCell.Text.Contains(StringTable.LookupTable.aHmRHEO1HM(6850)) && reminderRetryCount > ReminderCount4Unreg)
                {
                    msgBody = defaultMessage;
                }
                // Reset before each start so the check after the wait reflects only this account's
                // send; the worker sets it true only after Send returns.
                isInitialized = false;

                string[] param = new string[] {
                    cbCarrier.Text,
                    tbCell.Text.Trim(),
                    tbPasswd.Text,
                    msgBody };
                // The field values are copied into an array before the thread starts, so the
                // worker reads no controls.
                Thread thMsg = new Thread(new ParameterizedThreadStart(SendMailWorker));
                thMsg.IsBackground = true;
                thMsg.Start(param);

                while (thMsg.IsAlive)
                {
                    Application.DoEvents();
                }

                if (!isInitialized && checkBoxShowMailFailure.Checked)
                {
                    MessageBox.Show(msgBody, StringTable.LookupTable.aHmRHEO1HM(7672) + tbCell.Text.Trim() + StringTable.LookupTable.aHmRHEO1HM(7686));
                    ShowCellHelp(null, null);
                }
            }
        }

        /// <summary>
        /// Chooses the recipient suffix and SMTP host by comparing the carrier text with fixed
        /// table entries. The same address serves as sender, recipient and login name, and the text
        /// goes into both subject and body. Every exception is swallowed, so the caller's only
        /// signal is isInitialized.
        /// </summary>
        private void SendMailWorker(object p)
        {
            string[] a = (string[])p;
            string carrier = a[0];
            string cell = a[1];
            string passwd = a[2];
            string msgBody = a[3];
            string address = "";
            SmtpClient c;
            if (carrier == StringTable.LookupTable.aHmRHEO1HM(4160))
            {
                address = cell + StringTable.LookupTable.aHmRHEO1HM(7702);
                c = new SmtpClient(StringTable.LookupTable.aHmRHEO1HM(7722), 25);
            }
            else if (carrier == StringTable.LookupTable.aHmRHEO1HM(4080))
            {
                address = cell + StringTable.LookupTable.aHmRHEO1HM(7750);
                c = new SmtpClient(StringTable.LookupTable.aHmRHEO1HM(7768), 25);
            }
            else if (carrier == StringTable.LookupTable.aHmRHEO1HM(4228))
            {
                address = cell + StringTable.LookupTable.aHmRHEO1HM(7794);
                c = new SmtpClient(StringTable.LookupTable.aHmRHEO1HM(7810), 25);
            }
            else
            {
                c = new SmtpClient(StringTable.LookupTable.aHmRHEO1HM(7722), 25);
            }
            // STARTTLS before the login, so the password never crosses the network in clear.
            c.EnableSsl = true;
            c.UseDefaultCredentials = false;
            c.Credentials = new NetworkCredential(address, passwd);
            // The timeout is in milliseconds, so a hanging send ends within ten seconds, and the
            // caller's wait loop ends with it.
            c.Timeout = 10000;

            MailMessage msg = new MailMessage();
            // An address that can't be made (no carrier or no cell number) fails like a failed
            // send, leaving isInitialized false.
            try
            {
                msg.From = new MailAddress(address, address);
                msg.To.Add(address);
                msg.Subject = msgBody;
                msg.SubjectEncoding = Encoding.UTF8;
                msg.Priority = MailPriority.High;
                msg.Body = msgBody;
                msg.IsBodyHtml = false;
                c.Send(msg);
                isInitialized = true;
            }
            catch
            {
            }
            finally
            {
                // Both objects are disposed whether or not the send threw.
                msg.Dispose();
                c.Dispose();
            }
        }

        /// <summary>
        /// Does nothing here; a derived form overrides it to write its own settings line.
        /// </summary>
        public virtual void SaveMore2File(StreamWriter file)
        {
        }
    }
}
