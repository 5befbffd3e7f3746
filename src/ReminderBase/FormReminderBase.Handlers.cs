/*
 * Event handlers for the main reminder window. They cover closing cleanup, the auto-run timer and
 * the controls it locks, sound preview and replacement, row reordering in EntryGrid,
 * minimize-to-tray handling, and a clock reminder that fires at a set hour and minute.
 * RefreshControlStates arms reminderTimer, and each tick of that timer calls RunButtonClick.
 * UpdateClockPanel arms clockTimer, and HandleClockTick uses panelClock.Tag as a flag so
 * SendReminder runs once per matching minute. PlaySound and BrowseSoundFile use the same file name
 * under the application base directory, so a chosen file replaces the sound that PlaySound plays.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Media;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ReminderBase
{
    public partial class FormReminderBase : Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleFormClosing(object sender, FormClosingEventArgs e)
        {
            ShowOccasionalNotice();
            // messageForm is closed and disposed here, so nothing may use it after this point;
            // SaveConfig runs last, after the notice and the message form are done.
            messageForm.Close();
            messageForm.Dispose();
            SaveConfig();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowCellHelp(object sender, EventArgs e)
        {
            FormCellHelp form = new FormCellHelp(this);
            form.Show();
            form.BringToFront();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleReminderTick(object sender, EventArgs e)
        {
            // The timer is stopped while RunButtonClick runs so ticks cannot pile up. It restarts
            // only while checkBoxAutoRun is still checked.
            reminderTimer.Enabled = false;
            if (!checkBoxAutoRun.Checked)
            {
                return;
            }
            RunButtonClick(null, null);
            reminderTimer.Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshControlStates(object sender, EventArgs e)
        {
            // The two failure-display options are disabled and hidden while auto-run is checked,
            // and shown again when it is cleared.
            checkBoxShowMailFailure.Enabled = !checkBoxAutoRun.Checked;
            checkBoxShowReadFailures.Enabled = !checkBoxAutoRun.Checked;
            if (checkBoxAutoRun.Checked)
            {
                checkBoxShowMailFailure.Visible = false;
                checkBoxShowReadFailures.Visible = false;
                // Manual Run, both row-move buttons and the interval input stay locked for as long
                // as the timer is armed.
                buttonRun.Enabled = false;
                buttonMoveUp.Enabled = false;
                buttonMoveDown.Enabled = false;
            }
            else
            {
                checkBoxShowMailFailure.Visible = true;
                checkBoxShowReadFailures.Visible = true;
                buttonRun.Enabled = true;
                buttonMoveUp.Enabled = true;
                buttonMoveDown.Enabled = true;
            }
            // The input is in seconds and the timer takes milliseconds; for example 2.5 becomes
            // 2500, and any fraction of a millisecond is cut off by the int cast.
            reminderTimer.Interval = (int) (intervalInput.Value * 1000);
            intervalInput.Enabled = !checkBoxAutoRun.Checked;
            reminderTimer.Enabled = checkBoxAutoRun.Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PlaySound(object sender, EventArgs e)
        {
            try
            {
                using (SoundPlayer player = new SoundPlayer())
                {
                    // The file sits at a fixed name in the base directory; Load reads it
                    // synchronously, so a missing or unreadable file throws inside the try and the
                    // catch shows a message box instead.
                    player.SoundLocation = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, StringTable.LookupTable.aHmRHEO1HM(8094));
                    player.Load();
                    player.Play();
                }
            }
            catch
            {
                MessageBox.Show(StringTable.LookupTable.aHmRHEO1HM(8114));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BrowseSoundFile(object sender, EventArgs e)
        {
            openFileDialog.FileName = "";
            openFileDialog.Filter = StringTable.LookupTable.aHmRHEO1HM(8142);
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // The copy is skipped when the chosen file already is the target path, since copying a
            // file onto itself fails; otherwise the copy overwrites any earlier sound.
            if (openFileDialog.FileName != Path.Combine(AppDomain.CurrentDomain.BaseDirectory, StringTable.LookupTable.aHmRHEO1HM(8094)))
            {
                File.Copy(openFileDialog.FileName, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, StringTable.LookupTable.aHmRHEO1HM(8094)), true);
            }
            MessageBox.Show(StringTable.LookupTable.aHmRHEO1HM(8208));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenLink(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start(tburl);
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // Mono's shell execute finds xdg-open but never runs it, so the address goes to it directly.
                Process.Start("xdg-open", tburl);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MoveRowUp(object sender, EventArgs e)
        {
            // With fewer than three rows nothing moves; the last row never moves and row 0 has
            // nothing above it, so with three rows only row 1 can move up.
            if (EntryGrid.Rows.Count < 3)
            {
                return;
            }
            int index = EntryGrid.CurrentCell.RowIndex;
            if (index == EntryGrid.Rows.Count - 1)
            {
                return;
            }
            if (index == 0)
            {
                return;
            }
            // The row is removed and reinserted one place higher, then selected and given the
            // current cell, so repeated clicks keep moving the same entry.
            DataGridViewRow row = EntryGrid.Rows[index];
            EntryGrid.Rows.Remove(row);
            EntryGrid.Rows.Insert(index - 1, row);
            row.Selected = true;
            EntryGrid.CurrentCell = row.Cells[0];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MoveRowDown(object sender, EventArgs e)
        {
            // The last two rows never move down, so with three rows only row 0 can move, to
            // position 1.
            if (EntryGrid.Rows.Count < 3)
            {
                return;
            }
            int index = EntryGrid.CurrentCell.RowIndex;
            if (index == EntryGrid.Rows.Count - 1)
            {
                return;
            }
            if (index == EntryGrid.Rows.Count - 2)
            {
                return;
            }
            // Same remove-and-insert step as MoveRowUp, but one place lower, with the selection
            // following the row.
            DataGridViewRow row = EntryGrid.Rows[index];
            EntryGrid.Rows.Remove(row);
            EntryGrid.Rows.Insert(index + 1, row);
            row.Selected = true;
            EntryGrid.CurrentCell = row.Cells[0];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleResize(object sender, EventArgs e)
        {
            // Only a change into the minimized state is handled; restores and ordinary resizes
            // return at once.
            if (WindowState != FormWindowState.Minimized)
            {
                return;
            }
            // The minimize-option dialog is shown only while rememberMinOption is false. Its answers
            // are then kept for later minimizes.
            if (!rememberMinOption)
            {
                // The dialog opens with the current choice preselected; both answers are read back
                // before it is disposed.
                FormMinOption form = new FormMinOption(minimizeToTaskbar);
                form.ShowDialog();
                rememberMinOption = form.RememberMinOption();
                minimizeToTaskbar = form.MinChooseNormal();
                form.Dispose();
            }
            // minimizeToTaskbar holds MinChooseNormal: true keeps the minimized window on the
            // taskbar, false hides it to the tray icon.
            if (minimizeToTaskbar)
            {
                return;
            }
            // Going to the tray sets the icon, removes the taskbar button and shows notifyIcon1;
            // RestoreFromTray reverses all three.
            notifyIcon1.Icon = ico;
            ShowInTaskbar = false;
            notifyIcon1.Visible = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RestoreFromTray(object sender, EventArgs e)
        {
            // Restoring acts only on a minimized window; it returns it to Normal, activates it,
            // and puts it back on the taskbar.
            if (WindowState != FormWindowState.Minimized)
            {
                return;
            }
            WindowState = FormWindowState.Normal;
            this.Activate();
            ShowInTaskbar = true;
            notifyIcon1.Visible = false;
        }

        /// <summary>
        /// This hook does nothing here; a subclass may override it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void CaseInit()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleClockTick(object sender, EventArgs e)
        {
            // The timer is paused for the duration of the tick, so a slow SendReminder cannot
            // overlap the next tick.
            clockTimer.Enabled = false;
            int hour = (int) hourInput.Value;
            int minute = (int) minuteInput.Value;
            int currentHour = DateTime.Now.Hour;
            int currentMinute = DateTime.Now.Minute;
            // Tag is cleared once the clock leaves the set minute, which lets the next match fire.
            // With 9:30 set, the first tick at 9:30 sends the reminder and marks Tag; later ticks
            // in that minute send nothing.
            if (hour != currentHour || minute != currentMinute)
            {
                panelClock.Tag = null;
            }
            else if (panelClock.Tag == null)
            {
                panelClock.Tag = StringTable.LookupTable.aHmRHEO1HM(8230);
                // The message joins the user's clock text with the hour and minute values,
                // separated by table strings.
                SendReminder(string.Concat(clockMessageInput.Text, StringTable.LookupTable.aHmRHEO1HM(1206), hourInput.Value, StringTable.LookupTable.aHmRHEO1HM(8242), minuteInput.Value, StringTable.LookupTable.aHmRHEO1HM(8248)));
            }
            clockTimer.Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateClockPanel()
        {
            if (!checkBoxClock.Checked)
            {
                clockTimer.Enabled = false;
                return;
            }
            // Clearing Tag whenever the time or the checkbox changes means a matching minute can
            // fire again. For example, unchecking and rechecking during 9:30 sends the 9:30
            // reminder a second time.
            panelClock.Tag = null;
            clockTimer.Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleHourChanged(object sender, EventArgs e)
        {
            UpdateClockPanel();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleMinuteChanged(object sender, EventArgs e)
        {
            UpdateClockPanel();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleClockToggled(object sender, EventArgs e)
        {
            UpdateClockPanel();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowMessageForm(object sender, EventArgs e)
        {
            messageForm.Show();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowMoreReminders(object sender, EventArgs e)
        {
            // The dialog works on clockEntries directly; the using block disposes it once the
            // modal dialog closes.
            using (FormMoreTimerReminder form = new FormMoreTimerReminder(clockEntries))
            {
                form.ShowDialog();
            }
        }
    }
}
