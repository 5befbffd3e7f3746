/*
 * Dialog that asks how the window should be minimized, offering two radio buttons and a "remember"
 * checkbox. The caller passes the starting choice, shows the form, and reads MinChooseNormal and
 * RememberMinOption after it closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ReminderBase
{
    public class FormMinOption : Form
    {
        private System.ComponentModel.IContainer components;

        private RadioButton radioButtonTray;
        private RadioButton radioButtonTaskbar;
        private CheckBox checkBoxRemember;
        private Button buttonOK;

        public FormMinOption(bool minChooseNormal)
        {
            InitializeComponent();

            // Passing false leaves both radio buttons unchecked, since the tray button is never
            // checked here.
            radioButtonTaskbar.Checked = minChooseNormal;
        }

        public bool RememberMinOption()
        {
            return checkBoxRemember.Checked;
        }

        public bool MinChooseNormal()
        {
            // Returns false both when the tray button is chosen and when neither is.
            return radioButtonTaskbar.Checked;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // ControlBox is false, so this button is the form's own way to close.
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            radioButtonTray = new RadioButton();
            radioButtonTaskbar = new RadioButton();
            checkBoxRemember = new CheckBox();
            buttonOK = new Button();
            SuspendLayout();

            radioButtonTray.AutoSize = true;
            radioButtonTray.Location = new Point(166, 22);
            radioButtonTray.Name = "radioButtonTray";
            radioButtonTray.Size = new Size(145, 17);
            radioButtonTray.TabIndex = 0;
            radioButtonTray.TabStop = true;
            radioButtonTray.Text = "隐藏到桌面右下角托盘";
            radioButtonTray.UseVisualStyleBackColor = true;

            radioButtonTaskbar.AutoSize = true;
            radioButtonTaskbar.Location = new Point(35, 22);
            radioButtonTaskbar.Name = "radioButtonTaskbar";
            radioButtonTaskbar.Size = new Size(109, 17);
            radioButtonTaskbar.TabIndex = 0;
            radioButtonTaskbar.Text = "隐藏到任务栏";
            radioButtonTaskbar.UseVisualStyleBackColor = true;

            checkBoxRemember.AutoSize = true;
            checkBoxRemember.Location = new Point(12, 61);
            checkBoxRemember.Name = "checkBoxRemember";
            checkBoxRemember.Size = new Size(74, 17);
            checkBoxRemember.TabIndex = 1;
            checkBoxRemember.Text = "记住选择";
            checkBoxRemember.UseVisualStyleBackColor = true;

            buttonOK.Location = new Point(139, 63);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(75, 23);
            buttonOK.TabIndex = 2;
            buttonOK.Text = "确 定";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += buttonOK_Click;

            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(341, 98);
            ControlBox = false;
            Controls.Add(buttonOK);
            Controls.Add(checkBoxRemember);
            Controls.Add(radioButtonTaskbar);
            Controls.Add(radioButtonTray);
            Name = "FormMinOption";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "设置";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
