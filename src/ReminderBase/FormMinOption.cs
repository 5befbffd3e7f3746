using System;
using System.Drawing;
using System.Windows.Forms;

namespace ReminderBase
{
    public class FormMinOption : Form
    {
        private System.ComponentModel.IContainer components;

        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private CheckBox checkBox1;
        private Button button1;

        public FormMinOption(bool minChooseNormal)
        {
            InitializeComponent();

            // When false, neither button starts checked, so MinChooseNormal stays false unless the
            // user picks the taskbar option.
            radioButton2.Checked = minChooseNormal;
        }

        public bool RememberMinOption()
        {
            return checkBox1.Checked;
        }

        /// <summary>
        /// True means taskbar; false means tray or no choice.
        /// </summary>
        public bool MinChooseNormal()
        {
            return radioButton2.Checked;
        }

        /// <summary>
        /// With ControlBox off, this button is the only way to close.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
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
            radioButton1 = new RadioButton();
            radioButton2 = new RadioButton();
            checkBox1 = new CheckBox();
            button1 = new Button();
            SuspendLayout();

            radioButton1.AutoSize = true;
            radioButton1.Location = new Point(166, 22);
            radioButton1.Name = "radioButton1";
            radioButton1.Size = new Size(145, 17);
            radioButton1.TabIndex = 0;
            radioButton1.TabStop = true;
            radioButton1.Text = "隐藏到桌面右下角托盘";
            radioButton1.UseVisualStyleBackColor = true;

            radioButton2.AutoSize = true;
            radioButton2.Location = new Point(35, 22);
            radioButton2.Name = "radioButton2";
            radioButton2.Size = new Size(109, 17);
            radioButton2.TabIndex = 0;
            radioButton2.Text = "隐藏到任务栏";
            radioButton2.UseVisualStyleBackColor = true;

            checkBox1.AutoSize = true;
            checkBox1.Location = new Point(12, 61);
            checkBox1.Name = "checkBox1";
            checkBox1.Size = new Size(74, 17);
            checkBox1.TabIndex = 1;
            checkBox1.Text = "记住选择";
            checkBox1.UseVisualStyleBackColor = true;

            button1.Location = new Point(139, 63);
            button1.Name = "button1";
            button1.Size = new Size(75, 23);
            button1.TabIndex = 2;
            button1.Text = "确 定";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;

            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(341, 98);
            ControlBox = false;
            Controls.Add(button1);
            Controls.Add(checkBox1);
            Controls.Add(radioButton2);
            Controls.Add(radioButton1);
            Name = "FormMinOption";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "设置";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
