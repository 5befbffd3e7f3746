/*
 * Shows a twelve-row grid where the user edits a shared list of ClockInfo reminder entries. The
 * constructor builds the row controls, Load copies entries into rows, and the execute button
 * checks every row and writes all of them back into the same list object before closing. Every
 * lookup depends on the order of the Controls collection: six header labels at indices 0 to 5,
 * then six controls per row. So row x, column c is at index x * ColumnCount + c. The indicator
 * combo decides what the frequency combo offers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ReminderBase
{
    public partial class FormMoreTimerReminder : Form
    {
        /// <summary>
        /// The caller owns this list. buttonGo_Click refills it in place instead of replacing it,
        /// so the caller sees the edits.
        /// </summary>
        List<ClockInfo> clockEntries;

        public FormMoreTimerReminder(List<ClockInfo> cinfos)
        {
            InitializeComponent();
            // Must run after InitializeComponent so the header labels take indices 0 to 5 and the
            // row controls land where the index arithmetic expects them.
            CommonInitializeComponent();

            clockEntries = cinfos;
        }

        #region 窗体被调用
        private void FormMoreTimerReminder_Load(object sender, EventArgs e)
        {
            for (int x = 1; x < tableLayoutPanel1.RowCount; x++)
            {
                // Rows past the list length keep their default values. Entries beyond the twelfth
                // are never shown.
                if (x <= clockEntries.Count)
                {
                    // Perwhat is set before freq because setting it raises
                    // cmb1_SelectedValueChanged, which fills the frequency items. Example: row 2
                    // starts at index 12, and its hour box is at 15.
                    ClockInfo cinfo = clockEntries[x - 1];

                    (tableLayoutPanel1.Controls[x * tableLayoutPanel1.ColumnCount] as CheckBox).Checked = cinfo.enabled;
                    (tableLayoutPanel1.Controls[x * tableLayoutPanel1.ColumnCount + 1] as ComboBox).Text = cinfo.perwhat;
                    (tableLayoutPanel1.Controls[x * tableLayoutPanel1.ColumnCount + 2] as ComboBox).Text = cinfo.freq;
                    (tableLayoutPanel1.Controls[x * tableLayoutPanel1.ColumnCount + 3] as NumericUpDown).Value = cinfo.hour;
                    (tableLayoutPanel1.Controls[x * tableLayoutPanel1.ColumnCount + 4] as NumericUpDown).Value = cinfo.minute;
                    (tableLayoutPanel1.Controls[x * tableLayoutPanel1.ColumnCount + 5] as TextBox).Text = cinfo.remark;
                }
                else
                {
                    return;
                }
            }

        }

        private void CommonInitializeComponent()
        {
            for (int x = 1; x < tableLayoutPanel1.RowCount; x++)
            {
                CheckBox cb = new CheckBox();
                cb.Anchor = AnchorStyles.None;
                cb.AutoSize = true;
                this.tableLayoutPanel1.Controls.Add(cb, 0, x);

                ComboBox cmb1 = new ComboBox();
                cmb1.DropDownStyle = ComboBoxStyle.DropDownList;
                cmb1.Items.Add("持仓股市值");
                cmb1.Items.Add("股市");
                cmb1.Items.Add("整体持仓");
                cmb1.SelectedValueChanged += new EventHandler(cmb1_SelectedValueChanged);
                this.tableLayoutPanel1.Controls.Add(cmb1, 1, x);

                ComboBox cmb2 = new ComboBox();
                cmb2.DropDownStyle = ComboBoxStyle.DropDownList;
                this.tableLayoutPanel1.Controls.Add(cmb2, 2, x);

                NumericUpDown ud1 = new NumericUpDown();
                ud1.Minimum = 0;
                ud1.Maximum = 23;
                ud1.Value = 10;
                this.tableLayoutPanel1.Controls.Add(ud1, 3, x);

                NumericUpDown ud2 = new NumericUpDown();
                ud2.Minimum = 0;
                ud2.Maximum = 59;
                ud2.Value = 15;
                this.tableLayoutPanel1.Controls.Add(ud2, 4, x);

                TextBox tb1 = new TextBox();
                tb1.Dock = DockStyle.Fill;
                this.tableLayoutPanel1.Controls.Add(tb1, 5, x);
            }
        }
        #endregion
        #region 点击事件
        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonGo_Click(object sender, EventArgs e)
        {
            // Collects all twelve rows, unchecked ones included. Any failed check returns before
            // clockEntries is touched.
            List<ClockInfo> cinfos = new List<ClockInfo>();
            for (int x = 1; x < tableLayoutPanel1.RowCount; x++)
            {
                ClockInfo cinfo = new ClockInfo();
                CheckBox ck1 = tableLayoutPanel1.Controls[x * tableLayoutPanel1.ColumnCount] as CheckBox;
                cinfo.enabled = ck1.Checked;

                ComboBox cb1 = tableLayoutPanel1.Controls[x * tableLayoutPanel1.ColumnCount + 1] as ComboBox;
                cinfo.perwhat = cb1.Text;
                if (cb1.Text.Length == 0 && ck1.Checked)
                {
                    MessageBox.Show("已经设置了提醒：" + x + "，但未选择指示物");
                    return;
                }

                ComboBox cb2 = tableLayoutPanel1.Controls[x * tableLayoutPanel1.ColumnCount + 2] as ComboBox;
                if (cb2.Text.Length == 0 && ck1.Checked && cinfo.perwhat != "持仓股市值")
                {
                    MessageBox.Show("已经设置了提醒：" + x + "，但未选择周期");
                    return;
                }
                // For the first indicator item, freq keeps its default value, since that row's
                // frequency box is hidden.
                if (cinfo.perwhat != "持仓股市值")
                {
                    cinfo.freq = cb2.Text;
                }

                NumericUpDown ud3 = tableLayoutPanel1.Controls[x * tableLayoutPanel1.ColumnCount + 3] as NumericUpDown;
                cinfo.hour = (int)ud3.Value;
                NumericUpDown ud4 = tableLayoutPanel1.Controls[x * tableLayoutPanel1.ColumnCount + 4] as NumericUpDown;
                cinfo.minute = (int)ud4.Value;
                TextBox tb5 = tableLayoutPanel1.Controls[x * tableLayoutPanel1.ColumnCount + 5] as TextBox;
                cinfo.remark = tb5.Text;
                if (tb5.Text.Length == 0 && ck1.Checked)
                {
                    MessageBox.Show("已经设置了提醒：" + x + "，但未填写备注");
                    return;
                }

                cinfos.Add(cinfo);
            }

            // Clearing and refilling keeps the caller's list reference valid.
            clockEntries.Clear();
            foreach (ClockInfo info in cinfos)
            {
                clockEntries.Add(info);
            }
            this.Close();
        }

        private void cmb1_SelectedValueChanged(object sender, EventArgs e)
        {
            int row = -1;
            Control cmb1 = null;
            // Finds the sender's row by comparing it with the column-1 control of each row.
            for (int x = 1; x < tableLayoutPanel1.RowCount; x++)
            {
                cmb1 = tableLayoutPanel1.Controls[x * tableLayoutPanel1.ColumnCount + 1];
                if (cmb1 == sender)
                {
                    row = x;
                    break;
                }
            }
            if (row == -1)
            {
                return;
            }

            ComboBox cmb2 = tableLayoutPanel1.Controls[row * tableLayoutPanel1.ColumnCount + 2] as ComboBox;
            if (cmb1.Text == "持仓股市值")
            {
                cmb2.Visible = false;
                return;
            }

            cmb2.Visible = true;
            // Clearing the items also drops the previous selection, so a new indicator needs a new
            // frequency choice.
            cmb2.Items.Clear();
            // The second item offers "#1" to "#7", and the third offers "1." to "31.".
            if (cmb1.Text == "股市")
            {
                for (int week = 1; week < 8; week++)
                {
                    cmb2.Items.Add("#" + week);
                }
            }
            else if (cmb1.Text == "整体持仓")
            {
                for (int day = 1; day < 32; day++)
                {
                    cmb2.Items.Add(day + ".");
                }
            }
        }
        #endregion
    }
}
