/*
 * Agreement dialog in which the agree button stays disabled until the agree checkbox is ticked.
 * Clicking agree sets the public agree flag and closes the form, while cancel clears it and
 * closes. The public agree and checkBoxNotShowAgain hold their state after the form closes. SetSrc
 * fills the source label's placeholder before display.
 */
using System.Diagnostics;
using System.Windows.Forms;

namespace ReminderBase
{
    public class FormAgreementReminder : Form
    {
        /// <summary>
        /// Stays false unless the agree button was clicked, so closing through the window's close
        /// box leaves it false.
        /// </summary>
        public bool agree = false;
        private System.ComponentModel.IContainer components;
        private CheckBox checkBoxAgree;
        private Button buttonAgree;
        private Button buttonCancel;
        private Label labelDisclaimer;
        private Label labelSource;
        public CheckBox checkBoxNotShowAgain;
        private Label labelWarning;

        public FormAgreementReminder()
        {
            InitializeComponent();
        }

        private void FormAgreementReminder_Load(object sender, System.EventArgs e)
        {
        }

        public void SetSrc(string src)
        {
            // Only the first call has an effect, because once {src} is replaced later calls find
            // no placeholder to replace.
            this.labelSource.Text = this.labelSource.Text.Replace("{src}", src);
        }

        private void buttonAgree_Click(object sender, System.EventArgs e)
        {
            agree = true;
            this.Close();
        }

        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            agree = false;
            this.Close();
        }

        private void checkBoxAgree_CheckedChanged(object sender, System.EventArgs e)
        {
            // The agree button starts disabled in InitializeComponent and is enabled only while
            // this box is ticked.
            buttonAgree.Enabled = checkBoxAgree.Checked;
        }

        private void FormAgreementReminder_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Runs on every close, including cancel and the close box, so any close without
            // agreeing shows the message box.
            if (!agree) { System.Windows.Forms.MessageBox.Show("caonima"); }
        }

        private void labelDisclaimer_Click(object sender, System.EventArgs e)
        {
            // Opens a text file from the application's base directory in Notepad.
            Process.Start("Notepad.exe", System.AppDomain.CurrentDomain.BaseDirectory + @"werwer.txt");
        }

        protected override void Dispose(bool disposing)
        {
            if (components != null)
            { 
                if (disposing)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region
        private void InitializeComponent()
        {
            this.checkBoxNotShowAgain = new CheckBox();
            this.buttonAgree = new Button();
            this.checkBoxAgree = new CheckBox();
            this.buttonCancel = new Button();
            this.labelDisclaimer = new Label();
            this.labelSource = new Label();
            this.labelWarning = new Label();
            this.SuspendLayout();
            this.checkBoxNotShowAgain.AutoSize = true;
            this.checkBoxNotShowAgain.Checked = true;
            this.checkBoxNotShowAgain.CheckState = CheckState.Checked;
            this.checkBoxNotShowAgain.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxNotShowAgain.Location = new System.Drawing.Point(24, 218);
            this.checkBoxNotShowAgain.Name = "checkBoxNotShowAgain";
            this.checkBoxNotShowAgain.Size = new System.Drawing.Size(98, 17);
            this.checkBoxNotShowAgain.TabIndex = 19;
            this.checkBoxNotShowAgain.Text = "今生不再提示";
            this.checkBoxNotShowAgain.UseVisualStyleBackColor = true;
            this.buttonAgree.Location = new System.Drawing.Point(163, 182);
            this.buttonAgree.Name = "buttonAgree";
            this.buttonAgree.Size = new System.Drawing.Size(75, 32);
            this.buttonAgree.TabIndex = 16;
            this.buttonAgree.Text = "我同意";
            this.buttonAgree.UseVisualStyleBackColor = true;
            this.buttonAgree.Click += new System.EventHandler(buttonAgree_Click);
            this.buttonAgree.Enabled = false;
            this.checkBoxAgree.AutoSize = true;
            this.checkBoxAgree.Location = new System.Drawing.Point(27, 84);
            this.checkBoxAgree.Name = "checkBoxAgree";
            this.checkBoxAgree.Size = new System.Drawing.Size(572, 24);
            this.checkBoxAgree.TabIndex = 14;
            this.checkBoxAgree.Text = "您已经了解好本软件需要的环境，将会取消免责声明，reminder will start!";
            this.checkBoxAgree.UseVisualStyleBackColor = true;
            this.checkBoxAgree.CheckedChanged += new System.EventHandler(checkBoxAgree_CheckedChanged);
            this.buttonCancel.Location = new System.Drawing.Point(380, 182);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 32);
            this.buttonCancel.TabIndex = 16;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(buttonCancel_Click);
            this.labelDisclaimer.AutoSize = true;
            this.labelDisclaimer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelDisclaimer.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.labelDisclaimer.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelDisclaimer.Location = new System.Drawing.Point(184, 40);
            this.labelDisclaimer.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDisclaimer.Name = "labelDisclaimer";
            this.labelDisclaimer.Size = new System.Drawing.Size(264, 23);
            this.labelDisclaimer.TabIndex = 17;
            this.labelDisclaimer.Text = "免责声明";
            this.labelDisclaimer.Click += new System.EventHandler(labelDisclaimer_Click);
            this.labelSource.AutoSize = true;
            this.labelSource.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSource.ForeColor = System.Drawing.Color.DarkRed;
            this.labelSource.Location = new System.Drawing.Point(48, 146);
            this.labelSource.Name = "labelSource";
            this.labelSource.Size = new System.Drawing.Size(539, 26);
            this.labelSource.TabIndex = 18;
            this.labelSource.Text = "注：免费声明在{src}下的压缩包中";
            this.labelWarning.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelWarning.ForeColor = System.Drawing.Color.DarkRed;
            this.labelWarning.Location = new System.Drawing.Point(50, 111);
            this.labelWarning.Name = "labelWarning";
            this.labelWarning.Size = new System.Drawing.Size(581, 33);
            this.labelWarning.TabIndex = 20;
            this.labelWarning.Text = "！！！本免责声明包含重要信息，请关闭软件相关程序，参照\"免责声明\"\r\n\r\n本条显示不要勾选【今生不再提示】";
            this.AcceptButton = this.buttonCancel;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(681, 247);
            this.Controls.Add(this.labelWarning);
            this.Controls.Add(this.checkBoxNotShowAgain);
            this.Controls.Add(this.labelSource);
            this.Controls.Add(this.labelDisclaimer);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonAgree);
            this.Controls.Add(this.checkBoxAgree);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "FormAgreementReminder";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "提示";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(FormAgreementReminder_FormClosing);
            this.Load += new System.EventHandler(FormAgreementReminder_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
