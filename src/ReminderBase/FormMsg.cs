using System;
using System.Drawing;
using System.Windows.Forms;

namespace ReminderBase
{
    /// <summary>
    /// The message window. It keeps every message shown so far, and closing it only hides it, so
    /// the next reminder can show it again.
    /// </summary>
    public class FormMsg : Form
    {
        private TextBox textBoxMessages;

        public FormMsg()
        {
            textBoxMessages = new TextBox();
            textBoxMessages.Multiline = true;
            textBoxMessages.ReadOnly = true;
            textBoxMessages.ScrollBars = ScrollBars.Vertical;
            textBoxMessages.Dock = DockStyle.Fill;
            Controls.Add(textBoxMessages);
            ClientSize = new Size(420, 240);
            StartPosition = FormStartPosition.CenterScreen;
        }

        // Brings the window forward also when it is already open behind the main window.
        public new void Show()
        {
            base.Show();
            Activate();
        }

        public void SetMessage(string title, string msg)
        {
            Text = title;
            AddLine(msg);
        }

        public void AddMsg(string title, string msg)
        {
            AddLine(title + " " + msg);
        }

        private void AddLine(string line)
        {
            textBoxMessages.AppendText(line + Environment.NewLine);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }
    }
}
