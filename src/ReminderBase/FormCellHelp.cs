using System.Drawing;
using System.Windows.Forms;

namespace ReminderBase
{
    /// <summary>
    /// Help for one mail account: the mailbox of the cell number needs its password and its
    /// mail-to-SMS notice.
    /// </summary>
    public class FormCellHelp : Form
    {
        private Label labelHelp;

        public FormCellHelp(FormReminderBase owner)
        {
            labelHelp = new Label();
            labelHelp.Dock = DockStyle.Fill;
            labelHelp.Padding = new Padding(10);
            labelHelp.Text = "请确认手机号邮箱的密码填写正确，并已在邮箱中开通新邮件到达短信通知。";
            Controls.Add(labelHelp);
            ClientSize = new Size(360, 80);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "邮箱设置帮助";
            Owner = owner;
        }

        public void SetCell(string cell)
        {
            labelHelp.Text = "请确认手机号 " + cell + " 的邮箱密码填写正确，并已在邮箱中开通新邮件到达短信通知。";
        }
    }
}
