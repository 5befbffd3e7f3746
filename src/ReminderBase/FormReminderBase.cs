using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Security.Cryptography;

namespace ReminderBase
{
    public partial class FormReminderBase : Form
    {
        private List<CheckBox> checkBoxes;
        public List<ComboBox> cbCarriers;
        public List<TextBox> tbCells;
        public List<TextBox> tbPasswds;
        List<TextBox> rowLabelTextBoxes;
        List<Label> labels;

        protected DataGridView EntryGrid;
        private List<int> gdvSaveLoadIndex;
        protected bool gdvLoaded;
        protected string conffile;
        protected bool gdvInChecking;
        protected string regchecksufix;
        protected string tburl;
        protected bool ShowAgreement;
        protected bool ReadMarketOneByOne;
        protected MarketBase mkt;
        int reminderRetryCount;
        protected int ReminderCount4Unreg;
        string defaultMessage;
        bool isInitialized;
        FormMsg messageForm;

        int clockTickCount;
        int reminderIndex;
        bool autoStart;
        bool closeToTray;
        protected Icon ico;
        private List<ClockInfo> clockEntries;

        public FormReminderBase()
        {
            checkBoxes = new List<CheckBox>();
            cbCarriers = new List<ComboBox>();
            tbCells = new List<TextBox>();
            tbPasswds = new List<TextBox>();
            rowLabelTextBoxes = new List<TextBox>();
            labels = new List<Label>();
            gdvSaveLoadIndex = new List<int>();
            conffile = "winreminderbase.cfg";
            regchecksufix = "";
            tburl = "";
            ShowAgreement = true;
            ReadMarketOneByOne = true;
            ReminderCount4Unreg = 3;
            defaultMessage = "提醒消息";
            messageForm = new FormMsg();
            closeToTray = true;
            clockEntries = new List<ClockInfo>();
            InitializeComponent();
            // These lists are filled after InitializeComponent because the controls do not exist
            // before it. Their order defines the row pairing used by index.
            checkBoxes.Add(checkBoxRow1);
            checkBoxes.Add(checkBoxOption2);
            cbCarriers.Add(comboBoxCarrier2);
            cbCarriers.Add(comboBoxCarrier1);
            tbCells.Add(textBoxCell1);
            tbCells.Add(textBoxCell2);
            tbPasswds.Add(textBoxPasswd1);
            tbPasswds.Add(textBoxPasswd3);
            rowLabelTextBoxes.Add(textBoxPasswd2);
            rowLabelTextBoxes.Add(textBoxPasswd4);
            labels.Add(labelRow2);
            labels.Add(labelRow3);
            Stream stream = Properties.Resources.ResourceManager.GetStream("icoicon");
            ico = new Icon(stream);
        }
       
        protected void SetGdvLoadSaveIndexs(string[] colnames)
        {
            // The indexes are appended in the order given, and repeated calls keep adding to the
            // list. An unknown column name makes Columns[...] return null and throws.
            foreach (string colname in colnames)
            {
                gdvSaveLoadIndex.Add(EntryGrid.Columns[colname].Index);
            }
        }

        protected void CheckPriceHighLowThrehold(DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != EntryGrid.Columns["tbLow"].Index
                && e.ColumnIndex != EntryGrid.Columns["tbHigh"].Index)
                return;
            DataGridViewRow r = EntryGrid.Rows[e.RowIndex];

            try
            {
                // An empty cell gives a null Value or an unparsable text. The empty catch skips
                // the check, but the cell is still highlighted.
                decimal low = decimal.Parse(r.Cells["tbLow"].Value.ToString());
                decimal high = decimal.Parse(r.Cells["tbHigh"].Value.ToString());
                // Equal bounds count as an inverted range and sound the alarm too.
                if (high <= low)
                {
                    PlayMarketSoundThread("", "");
                }
            }
            catch
            {
            }
            r.Cells[e.ColumnIndex].Style.BackColor = Color.Yellow;
        }

        /// <summary>
        /// A code is accepted if it matches the undated hash first; otherwise it is tried as a
        /// dated code.
        /// </summary>
        private bool IsRegistrationValid(string name, string regcheck)
        {
            if (VerifyRegistrationHash(name, regcheck, ""))
                return true;

            if (IsDateRegistrationValid(name, regcheck))
                return true;
            return false;
        }

        private bool IsDateRegistrationValid(string name, string regcheck)
        {
            string day;
            string md5;
            // A dated code is eight digits yyyyMMdd followed by the hash part. Anything shorter is
            // rejected before Substring can throw.
            if (regcheck.Length < 8)
            {
                return false;
            }
            day = regcheck.Substring(0, 8);
            md5 = regcheck.Substring(8 );
            //day要大于今天
            try
            {
                // For example, "20301231" gives n = 20301231, year 2030, month 12 and day 31.
                // Non-digits or an impossible date such as month 13 throw, and the catch turns
                // that into false.
                int n = int.Parse(day);
                int year = n / 10000;
                int month = (n - n / 10000 * 10000) / 100;
                int date = n % 100;
                
                // The date must lie strictly after the current moment, so a code is already
                // rejected on its own expiry day.
                if (new DateTime(year,month,date) <= DateTime.Now)
                {
                    return false;
                }
            }
            catch 
            {
                return false;
            }
            // The date digits are hashed along with the name, so changing the date invalidates the
            // hash part.
            return VerifyRegistrationHash(name,md5,day);
        }

        private bool VerifyRegistrationHash(string name, string md5, string day)
        {
            int i;
            int sum = 0;
            int baseLength;
            int pos;
            // The sum of the name's UTF-16 code units picks the slice of the hash to compare. An
            // empty name gives a sum of 0, so pos 3 and length 7.
            for (i = 0; i < name.Length; i++)
            {
                sum += name[i];
            }
            // pos is in 3..9 and the length is in 7..11. The slice ends by index 20, inside the
            // 47-character "XX-XX-..." text that BitConverter makes from the 16 hash bytes. For
            // example, the name "ab" sums to 195, giving pos 9 and length 7.
            pos = sum % 7 + 3;
            baseLength = 7 + sum % 5;
            var md5str = new MD5CryptoServiceProvider();
            var res = md5str.ComputeHash(Encoding.UTF8.GetBytes(name + regchecksufix + day));
            string base64key = BitConverter.ToString(res);
            // The comparison is ordinal and case-sensitive against uppercase hex with hyphens
            // included.
            if (md5.Equals(base64key.Substring(pos, baseLength)))
            {
                return true;
            }
            return false;
        }

        private bool HasMatchingLabelText()
        {
            int i;
            // The loop is bounded by checkBoxes.Count, so labels must hold at least that many
            // entries.
            for (i = 0; i < checkBoxes.Count; i++)
            {
                if (!labels[i].Text.Equals("*"))
                    continue;
                return true;
            }
            return false;
        }

        /// <summary>
        /// The row lists are parallel: index i of tbCells, rowLabelTextBoxes and labels belong
        /// together, in the order the constructor adds them.
        /// </summary>
        private void RefreshPasswordMasks(object sender, EventArgs e)
        {
            int i;
            TextBox tb, centertb;
            Label lb;
            string name;
            string md5;
            for (i = 0; i < checkBoxes.Count; i++)
            {
                tb = tbCells[i];
                centertb = rowLabelTextBoxes[i];
                lb = labels[i];
                name = tb.Text.Trim();
                md5 = centertb.Text.Trim();
                // A row with both fields empty is cleared rather than marked invalid.
                if (name.Length == 0 && md5.Length == 0)
                {
                    lb.Text = "";
                    continue;
                }
                if (IsRegistrationValid(name, md5))
                {
                    lb.Text = "*";
                    centertb.PasswordChar = '*';
                }
                else
                {
                    lb.Text = "×";
                    centertb.PasswordChar = '\0';
                }
            }
            // labelMessage is only ever set here, never reset, so it stays set after a later
            // failed check.
            if (!HasMatchingLabelText())
                return;
            labelMessage.Text = "已注册";
        }

        protected void dgv_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Edits that happen while the grid is still being loaded are ignored.
            if (!gdvLoaded)
                return;
            // Writing tbTimeRevert below raises CellValueChanged again. This flag stops that
            // nested call from re-running the checks.
            if (gdvInChecking)
                return;

            gdvInChecking = true;
            DataGridViewRow r = EntryGrid.Rows[e.RowIndex];
            if (e.ColumnIndex == EntryGrid.Columns["tbPrice"].Index)
            {
                // A new price clears the revert time of the row.
                r.Cells["tbTimeRevert"].Value = "";
            }
            CheckPriceHighLowThrehold(e);
            gdvInChecking = false;
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            // The configuration is loaded first so that the registration check and the clock panel
            // see the saved values.
            LoadConfig();
            RefreshPasswordMasks(null, null);
            UpdateClockPanel();
        }

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var fmt = new System.ComponentModel.ComponentResourceManager(typeof(FormReminderBase));
            this.groupBoxMain = new System.Windows.Forms.GroupBox();
            this.checkBoxEnabled = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoStart = new System.Windows.Forms.CheckBox();
            this.addRowButton = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelStatus = new System.Windows.Forms.Label();
            this.intervalInput = new System.Windows.Forms.NumericUpDown();
            this.applyCheckBox = new System.Windows.Forms.CheckBox();
            this.browseButton = new System.Windows.Forms.Button();
            this.labelMessage = new System.Windows.Forms.Label();
            this.labelHint = new System.Windows.Forms.Label();
            this.readTimer = new System.Windows.Forms.Timer(this.components);
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.labelFile = new System.Windows.Forms.Label();
            this.linkLabelHelp = new System.Windows.Forms.LinkLabel();
            this.groupBoxPasswords = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.labelCell = new System.Windows.Forms.Label();
            this.labelCarrier = new System.Windows.Forms.Label();
            this.labelPassword = new System.Windows.Forms.Label();
            this.comboBoxCarrier2 = new System.Windows.Forms.ComboBox();
            this.checkBoxRow1 = new System.Windows.Forms.CheckBox();
            this.textBoxCell1 = new System.Windows.Forms.TextBox();
            this.labelCell2 = new System.Windows.Forms.Label();
            this.textBoxPasswd1 = new System.Windows.Forms.TextBox();
            this.labelPasswd1 = new System.Windows.Forms.Label();
            this.textBoxPasswd2 = new System.Windows.Forms.TextBox();
            this.labelPasswd2 = new System.Windows.Forms.Label();
            this.labelRow2 = new System.Windows.Forms.Label();
            this.panelSettings = new System.Windows.Forms.Panel();
            this.checkBoxOption1 = new System.Windows.Forms.CheckBox();
            this.checkBoxOption2 = new System.Windows.Forms.CheckBox();
            this.comboBoxCarrier1 = new System.Windows.Forms.ComboBox();
            this.textBoxCell2 = new System.Windows.Forms.TextBox();
            this.textBoxPasswd3 = new System.Windows.Forms.TextBox();
            this.textBoxPasswd4 = new System.Windows.Forms.TextBox();
            this.labelRow3 = new System.Windows.Forms.Label();
            this.autoSendCheckBox = new System.Windows.Forms.CheckBox();
            this.labelRow4 = new System.Windows.Forms.Label();
            this.buttonTest = new System.Windows.Forms.Button();
            this.buttonReset = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.panelTop = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelFooter = new System.Windows.Forms.Label();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon();
            this.checkBoxOption4 = new System.Windows.Forms.CheckBox();
            this.labelNote = new System.Windows.Forms.Label();
            this.messageBox = new System.Windows.Forms.TextBox();
            this.delayNumeric = new System.Windows.Forms.NumericUpDown();
            this.hourInput = new System.Windows.Forms.NumericUpDown();
            this.labelCountdown = new System.Windows.Forms.Label();
            this.clockTimer = new System.Windows.Forms.Timer(this.components);
            this.buttonRegister = new System.Windows.Forms.Button();
            this.panelClock = new System.Windows.Forms.Panel();
            this.numericUpDownRangeRatio = new System.Windows.Forms.NumericUpDown();
            this.buttonClose = new System.Windows.Forms.Button();
            this.checkTimer = new System.Windows.Forms.Timer(this.components);
            this.groupBoxMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intervalInput)).BeginInit();
            this.groupBoxPasswords.SuspendLayout();
            this.tableLayoutPanelMain.SuspendLayout();
            this.panelSettings.SuspendLayout();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.delayNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hourInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRangeRatio)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxMain
            // 
            this.groupBoxMain.Controls.Add(this.checkBoxEnabled);
            this.groupBoxMain.Controls.Add(this.checkBoxAutoStart);
            this.groupBoxMain.Controls.Add(this.addRowButton);
            this.groupBoxMain.Controls.Add(this.buttonCancel);
            this.groupBoxMain.Controls.Add(this.labelStatus);
            this.groupBoxMain.Controls.Add(this.intervalInput);
            this.groupBoxMain.Controls.Add(this.applyCheckBox);
            this.groupBoxMain.Controls.Add(this.browseButton);
            this.groupBoxMain.Controls.Add(this.labelMessage);
            this.groupBoxMain.Controls.Add(this.labelHint);
            this.groupBoxMain.Location = new System.Drawing.Point(3, 211);
            this.groupBoxMain.Name = "groupBoxMain";
            this.groupBoxMain.Size = new System.Drawing.Size(251, 193);
            this.groupBoxMain.TabIndex = 0;
            this.groupBoxMain.TabStop = false;
            this.groupBoxMain.Text = "操作";
            // 
            // checkBoxEnabled
            // 
            this.checkBoxEnabled.AutoSize = true;
            this.checkBoxEnabled.Location = new System.Drawing.Point(10, 88);
            this.checkBoxEnabled.Name = "checkBoxEnabled";
            this.checkBoxEnabled.Size = new System.Drawing.Size(72, 16);
            this.checkBoxEnabled.TabIndex = 7;
            this.checkBoxEnabled.Text = "竞价播放";
            this.checkBoxEnabled.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.checkBoxEnabled.UseVisualStyleBackColor = true;
            this.checkBoxEnabled.CheckedChanged += new System.EventHandler(this.onCheckedIjPlayCheckedChanged);
            // 
            // checkBoxAutoStart
            // 
            this.checkBoxAutoStart.AutoSize = true;
            this.checkBoxAutoStart.Checked = true;
            this.checkBoxAutoStart.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAutoStart.Location = new System.Drawing.Point(10, 42);
            this.checkBoxAutoStart.Name = "checkBoxAutoStart";
            this.checkBoxAutoStart.Size = new System.Drawing.Size(108, 16);
            this.checkBoxAutoStart.TabIndex = 6;
            this.checkBoxAutoStart.Text = "越界或回撤报警";
            this.checkBoxAutoStart.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.checkBoxAutoStart.UseVisualStyleBackColor = true;
            this.checkBoxAutoStart.CheckedChanged += new System.EventHandler(this.onReminderBackSwitch1CheckedChanged);
            // 
            // addRowButton
            // 
            this.addRowButton.Location = new System.Drawing.Point(157, 145);
            this.addRowButton.Name = "addRowButton";
            this.addRowButton.Size = new System.Drawing.Size(81, 24);
            this.addRowButton.TabIndex = 5;
            this.addRowButton.Text = "查看日志";
            this.addRowButton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.addRowButton.UseVisualStyleBackColor = true;
            this.addRowButton.Click += new System.EventHandler(this.onLookLogButtonClick);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(10, 145);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(83, 22);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "测试界面";
            this.buttonCancel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.onTestButtonClick);
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Location = new System.Drawing.Point(119, 171);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(11, 12);
            this.labelStatus.TabIndex = 3;
            this.labelStatus.Text = "s";
            // 
            // intervalInput
            // 
            this.intervalInput.Location = new System.Drawing.Point(80, 167);
            this.intervalInput.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.intervalInput.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.intervalInput.Name = "intervalInput";
            this.intervalInput.Size = new System.Drawing.Size(35, 21);
            this.intervalInput.TabIndex = 2;
            this.intervalInput.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.intervalInput.ValueChanged += new System.EventHandler(this.onTimerIntervalNumericUpDownValueChanged);
            // 
            // applyCheckBox
            // 
            this.applyCheckBox.AutoSize = true;
            this.applyCheckBox.Checked = true;
            this.applyCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.applyCheckBox.Location = new System.Drawing.Point(8, 18);
            this.applyCheckBox.Name = "applyCheckBox";
            this.applyCheckBox.Size = new System.Drawing.Size(108, 16);
            this.applyCheckBox.TabIndex = 1;
            this.applyCheckBox.Text = "定时监测股价";
            this.applyCheckBox.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.applyCheckBox.UseVisualStyleBackColor = true;
            this.applyCheckBox.CheckedChanged += new System.EventHandler(this.onSwitchTimerCheckedChanged);
            // 
            // browseButton
            // 
            this.browseButton.Location = new System.Drawing.Point(10, 119);
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new System.Drawing.Size(83, 21);
            this.browseButton.TabIndex = 0;
            this.browseButton.Text = "播放选股";
            this.browseButton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.browseButton.UseMnemonic = false;
            this.browseButton.UseVisualStyleBackColor = true;
            this.browseButton.Click += new System.EventHandler(this.onReadStocksClick);
            // 
            // labelMessage
            // 
            this.labelMessage.AutoSize = true;
            this.labelMessage.Location = new System.Drawing.Point(8, 171);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(53, 12);
            this.labelMessage.TabIndex = 2;
            this.labelMessage.Text = "间隔秒数";
            // 
            // labelHint
            // 
            this.labelHint.AutoSize = true;
            this.labelHint.Location = new System.Drawing.Point(143, 113);
            this.labelHint.Name = "labelHint";
            this.labelHint.Size = new System.Drawing.Size(29, 12);
            this.labelHint.TabIndex = 3;
            this.labelHint.Text = "报价";
            this.labelHint.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // readTimer
            // 
            this.readTimer.Interval = 5;
            this.readTimer.Tick += new System.EventHandler(this.tickToStartNextReadOperation);
            // 
            // labelFile
            // 
            this.labelFile.AutoSize = true;
            this.labelFile.Location = new System.Drawing.Point(1, 3);
            this.labelFile.Name = "labelFile";
            this.labelFile.Size = new System.Drawing.Size(137, 96);
            this.labelFile.TabIndex = 1;
            this.labelFile.Text = "注册客服--00000000";
            // 
            // linkLabelHelp
            // 
            this.linkLabelHelp.AutoSize = true;
            this.linkLabelHelp.Location = new System.Drawing.Point(94, 99);
            this.linkLabelHelp.Name = "linkLabelHelp";
            this.linkLabelHelp.Size = new System.Drawing.Size(35, 12);
            this.linkLabelHelp.TabIndex = 4;
            this.linkLabelHelp.TabStop = true;
            this.linkLabelHelp.Text = "更新?";
            this.linkLabelHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.onNewVersionLinkClick);
            // 
            // groupBoxPasswords
            // 
            this.groupBoxPasswords.Controls.Add(this.tableLayoutPanelMain);
            this.groupBoxPasswords.Location = new System.Drawing.Point(3, 404);
            this.groupBoxPasswords.Name = "groupBoxPasswords";
            this.groupBoxPasswords.Size = new System.Drawing.Size(257, 141);
            this.groupBoxPasswords.TabIndex = 5;
            this.groupBoxPasswords.TabStop = false;
            this.groupBoxPasswords.Text = "参数设置";
            this.groupBoxPasswords.Enter += new System.EventHandler(this.onSettingPanelEnter);
            this.groupBoxPasswords.Leave += new System.EventHandler(this.onSettingPanelLeave);
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.ColumnCount = 7;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelMain.Controls.Add(this.labelCell, 1, 1);
            this.tableLayoutPanelMain.Controls.Add(this.labelCarrier, 2, 0);
            this.tableLayoutPanelMain.Controls.Add(this.labelPassword, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.comboBoxCarrier2, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.checkBoxRow1, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.textBoxCell1, 1, 2);
            this.tableLayoutPanelMain.Controls.Add(this.labelCell2, 0, 3);
            this.tableLayoutPanelMain.Controls.Add(this.textBoxPasswd1, 1, 3);
            this.tableLayoutPanelMain.Controls.Add(this.labelPasswd1, 0, 4);
            this.tableLayoutPanelMain.Controls.Add(this.textBoxPasswd2, 1, 4);
            this.tableLayoutPanelMain.Controls.Add(this.labelPasswd2, 0, 5);
            this.tableLayoutPanelMain.Controls.Add(this.labelRow2, 1, 5);
            this.tableLayoutPanelMain.Controls.Add(this.panelSettings, 3, 0);
            this.tableLayoutPanelMain.Controls.Add(this.comboBoxCarrier1, 1, 0);
            this.tableLayoutPanelMain.Controls.Add(this.textBoxCell2, 1, 2);
            this.tableLayoutPanelMain.Controls.Add(this.textBoxPasswd3, 1, 3);
            this.tableLayoutPanelMain.Controls.Add(this.textBoxPasswd4, 1, 4);
            this.tableLayoutPanelMain.Controls.Add(this.labelRow3, 1, 5);
            this.tableLayoutPanelMain.Controls.Add(this.autoSendCheckBox, 3, 1);
            this.tableLayoutPanelMain.Controls.Add(this.labelRow4, 1, 5);
            this.tableLayoutPanelMain.Controls.Add(this.buttonTest, 4, 5);
            this.tableLayoutPanelMain.Controls.Add(this.buttonReset, 4, 0);
            this.tableLayoutPanelMain.Controls.Add(this.label6, 0, 6);
            this.tableLayoutPanelMain.Controls.Add(this.panelTop, 0, 7);
            this.tableLayoutPanelMain.Controls.Add(this.checkBoxOption4, 5, 0);
            this.tableLayoutPanelMain.Controls.Add(this.labelNote, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.messageBox, 1, 6);
            this.tableLayoutPanelMain.Controls.Add(this.delayNumeric, 4, 4);
            this.tableLayoutPanelMain.Controls.Add(this.hourInput, 4, 3);
            this.tableLayoutPanelMain.Controls.Add(this.labelCountdown, 0, 2);
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(8, 20);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 8;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(231, 131);
            this.tableLayoutPanelMain.TabIndex = 0;
            // 
            // labelCell
            // 
            this.labelCell.AutoSize = true;
            this.labelCell.Location = new System.Drawing.Point(103, 19);
            this.labelCell.Name = "labelCell";
            this.labelCell.Size = new System.Drawing.Size(47, 12);
            this.labelCell.TabIndex = 17;
            this.labelCell.Text = "回撤(%)";
            // 
            // labelCarrier
            // 
            this.labelCarrier.AutoSize = true;
            this.tableLayoutPanelMain.SetColumnSpan(this.labelCarrier, 3);
            this.labelCarrier.Location = new System.Drawing.Point(187, 1);
            this.labelCarrier.Name = "labelCarrier";
            this.labelCarrier.Size = new System.Drawing.Size(41, 12);
            this.labelCarrier.TabIndex = 13;
            this.labelCarrier.Text = "b50语音";
            // 
            // labelPassword
            // 
            this.labelPassword.AutoSize = true;
            this.labelPassword.Location = new System.Drawing.Point(4, 19);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(35, 24);
            this.labelPassword.TabIndex = 0;
            this.labelPassword.Text = "风扇";
            this.labelPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxCarrier2
            // 
            this.comboBoxCarrier2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCarrier2.FormattingEnabled = true;
            this.comboBoxCarrier2.Location = new System.Drawing.Point(4, 65);
            this.comboBoxCarrier2.Name = "comboBoxCarrier2";
            this.comboBoxCarrier2.Size = new System.Drawing.Size(95, 20);
            this.comboBoxCarrier2.TabIndex = 1;
            // 
            // checkBoxRow1
            // 
            this.checkBoxRow1.AutoSize = true;
            this.checkBoxRow1.Checked = true;
            this.checkBoxRow1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxRow1.Location = new System.Drawing.Point(4, 3);
            this.checkBoxRow1.Name = "checkBoxRow1";
            this.checkBoxRow1.Size = new System.Drawing.Size(42, 24);
            this.checkBoxRow1.TabIndex = 2;
            this.checkBoxRow1.Text = "闹钟";
            this.checkBoxRow1.UseVisualStyleBackColor = true;
            this.checkBoxRow1.CheckedChanged += new System.EventHandler(this.onAlarmClockCheckedChanged);
            // 
            // textBoxCell1
            // 
            this.textBoxCell1.Location = new System.Drawing.Point(103, 65);
            this.textBoxCell1.Name = "textBoxCell1";
            this.textBoxCell1.Size = new System.Drawing.Size(75, 21);
            this.textBoxCell1.TabIndex = 3;
            // 
            // labelCell2
            // 
            this.labelCell2.AutoSize = true;
            this.labelCell2.Location = new System.Drawing.Point(4, 85);
            this.labelCell2.Name = "labelCell2";
            this.labelCell2.Size = new System.Drawing.Size(35, 24);
            this.labelCell2.TabIndex = 6;
            this.labelCell2.Text = "分享";
            this.labelCell2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxPasswd1
            // 
            this.textBoxPasswd1.Location = new System.Drawing.Point(103, 87);
            this.textBoxPasswd1.Name = "textBoxPasswd1";
            this.textBoxPasswd1.Size = new System.Drawing.Size(75, 21);
            this.textBoxPasswd1.TabIndex = 7;
            // 
            // labelPasswd1
            // 
            this.labelPasswd1.AutoSize = true;
            this.labelPasswd1.Location = new System.Drawing.Point(4, 107);
            this.labelPasswd1.Name = "labelPasswd1";
            this.labelPasswd1.Size = new System.Drawing.Size(35, 24);
            this.labelPasswd1.TabIndex = 8;
            this.labelPasswd1.Text = "单峰";
            this.labelPasswd1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxPasswd2
            // 
            this.textBoxPasswd2.Location = new System.Drawing.Point(103, 109);
            this.textBoxPasswd2.Name = "textBoxPasswd2";
            this.textBoxPasswd2.Size = new System.Drawing.Size(75, 21);
            this.textBoxPasswd2.TabIndex = 9;
            // 
            // labelPasswd2
            // 
            this.labelPasswd2.AutoSize = true;
            this.labelPasswd2.Location = new System.Drawing.Point(4, 129);
            this.labelPasswd2.Name = "labelPasswd2";
            this.labelPasswd2.Size = new System.Drawing.Size(35, 12);
            this.labelPasswd2.TabIndex = 10;
            this.labelPasswd2.Text = "邮箱";
            // 
            // labelRow2
            // 
            this.labelRow2.AutoSize = true;
            this.labelRow2.Location = new System.Drawing.Point(103, 131);
            this.labelRow2.Name = "labelRow2";
            this.labelRow2.Size = new System.Drawing.Size(41, 12);
            this.labelRow2.TabIndex = 11;
            // 
            // panelSettings
            // 
            this.panelSettings.Controls.Add(this.checkBoxOption1);
            this.panelSettings.Controls.Add(this.checkBoxOption2);
            this.tableLayoutPanelMain.SetColumnSpan(this.panelSettings, 2);
            this.panelSettings.Location = new System.Drawing.Point(185, 3);
            this.panelSettings.Name = "panelSettings";
            this.tableLayoutPanelMain.SetRowSpan(this.panelSettings, 2);
            this.panelSettings.Size = new System.Drawing.Size(94, 24);
            this.panelSettings.TabIndex = 18;
            // 
            // checkBoxOption1
            // 
            this.checkBoxOption1.AutoSize = true;
            this.checkBoxOption1.Location = new System.Drawing.Point(2, 3);
            this.checkBoxOption1.Name = "checkBoxOption1";
            this.checkBoxOption1.Size = new System.Drawing.Size(42, 24);
            this.checkBoxOption1.TabIndex = 4;
            this.checkBoxOption1.Text = "开启";
            this.checkBoxOption1.UseVisualStyleBackColor = true;
            this.checkBoxOption1.CheckedChanged += new System.EventHandler(this.onB50VoiceCheckChanged);
            // 
            // checkBoxOption2
            // 
            this.checkBoxOption2.AutoSize = true;
            this.checkBoxOption2.Checked = true;
            this.checkBoxOption2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxOption2.Location = new System.Drawing.Point(47, 3);
            this.checkBoxOption2.Name = "checkBoxOption2";
            this.checkBoxOption2.Size = new System.Drawing.Size(42, 24);
            this.checkBoxOption2.TabIndex = 5;
            this.checkBoxOption2.Text = "有档";
            this.checkBoxOption2.UseVisualStyleBackColor = true;
            this.checkBoxOption2.CheckedChanged += new System.EventHandler(this.onOnlyNecessaryCheckBoxDisAppearCheckChanged);
            // 
            // comboBoxCarrier1
            // 
            this.tableLayoutPanelMain.SetColumnSpan(this.comboBoxCarrier1, 2);
            this.comboBoxCarrier1.Location = new System.Drawing.Point(103, 3);
            this.comboBoxCarrier1.Name = "comboBoxCarrier1";
            this.comboBoxCarrier1.Size = new System.Drawing.Size(77, 20);
            this.comboBoxCarrier1.TabIndex = 12;
            // 
            // textBoxCell2
            // 
            this.tableLayoutPanelMain.SetColumnSpan(this.textBoxCell2, 3);
            this.textBoxCell2.Location = new System.Drawing.Point(103, 67);
            this.textBoxCell2.Name = "textBoxCell2";
            this.textBoxCell2.Size = new System.Drawing.Size(118, 21);
            this.textBoxCell2.TabIndex = 13;
            // 
            // textBoxPasswd3
            // 
            this.tableLayoutPanelMain.SetColumnSpan(this.textBoxPasswd3, 3);
            this.textBoxPasswd3.Location = new System.Drawing.Point(103, 89);
            this.textBoxPasswd3.Name = "textBoxPasswd3";
            this.textBoxPasswd3.Size = new System.Drawing.Size(118, 21);
            this.textBoxPasswd3.TabIndex = 14;
            // 
            // textBoxPasswd4
            // 
            this.tableLayoutPanelMain.SetColumnSpan(this.textBoxPasswd4, 3);
            this.textBoxPasswd4.Location = new System.Drawing.Point(103, 111);
            this.textBoxPasswd4.Name = "textBoxPasswd4";
            this.textBoxPasswd4.Size = new System.Drawing.Size(118, 21);
            this.textBoxPasswd4.TabIndex = 15;
            // 
            // labelRow3
            // 
            this.labelRow3.AutoSize = true;
            this.tableLayoutPanelMain.SetColumnSpan(this.labelRow3, 3);
            this.labelRow3.Location = new System.Drawing.Point(103, 129);
            this.labelRow3.Name = "labelRow3";
            this.labelRow3.Size = new System.Drawing.Size(125, 12);
            this.labelRow3.TabIndex = 16;
            this.labelRow3.Text = "集合竞价语音通知一闲";
            // 
            // autoSendCheckBox
            // 
            this.autoSendCheckBox.AutoSize = true;
            this.autoSendCheckBox.Checked = true;
            this.autoSendCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.autoSendCheckBox.Location = new System.Drawing.Point(187, 19);
            this.autoSendCheckBox.Name = "autoSendCheckBox";
            this.autoSendCheckBox.Size = new System.Drawing.Size(42, 24);
            this.autoSendCheckBox.TabIndex = 19;
            this.autoSendCheckBox.Text = "开启";
            this.autoSendCheckBox.UseVisualStyleBackColor = true;
            this.autoSendCheckBox.CheckedChanged += new System.EventHandler(this.onPierceAlartCheckedChanged);
            // 
            // labelRow4
            // 
            this.labelRow4.AutoSize = true;
            this.tableLayoutPanelMain.SetColumnSpan(this.labelRow4, 3);
            this.labelRow4.Location = new System.Drawing.Point(103, 122);
            this.labelRow4.Name = "labelRow4";
            this.labelRow4.Size = new System.Drawing.Size(77, 1);
            this.labelRow4.TabIndex = 20;
            // 
            // buttonTest
            // 
            this.buttonTest.Location = new System.Drawing.Point(187, 123);
            this.buttonTest.Name = "buttonTest";
            this.buttonTest.Size = new System.Drawing.Size(40, 20);
            this.buttonTest.TabIndex = 24;
            this.buttonTest.Text = "选择";
            this.buttonTest.UseVisualStyleBackColor = true;
            this.buttonTest.Click += new System.EventHandler(this.onChooseB50WavFileClick);
            // 
            // buttonReset
            // 
            this.buttonReset.Location = new System.Drawing.Point(231, 3);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(25, 22);
            this.buttonReset.TabIndex = 23;
            this.buttonReset.Text = "播";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new System.EventHandler(this.onTestB50PlayButtonClick);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.tableLayoutPanelMain.SetColumnSpan(this.label6, 3);
            this.label6.Location = new System.Drawing.Point(103, 139);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(119, 12);
            this.label6.TabIndex = 25;
            this.label6.Text = "未注册者限定使用三次，只会仅仅被分享";
            // 
            // panelTop
            // 
            this.panelTop.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tableLayoutPanelMain.SetColumnSpan(this.panelTop, 7);
            this.panelTop.Controls.Add(this.labelTitle);
            this.panelTop.Controls.Add(this.labelFooter);
            this.panelTop.Location = new System.Drawing.Point(4, 157);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(223, 103);
            this.panelTop.TabIndex = 26;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoEllipsis = true;
            this.labelTitle.Location = new System.Drawing.Point(27, 16);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(173, 59);
            this.labelTitle.TabIndex = 1;
            this.labelTitle.Text = "软件前三十五秒的数据必为关闭价(09:25-09:30)，请忽略。";
            // 
            // labelFooter
            // 
            this.labelFooter.AutoSize = true;
            this.labelFooter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelFooter.ForeColor = System.Drawing.Color.Red;
            this.labelFooter.Location = new System.Drawing.Point(7, 23);
            this.labelFooter.Name = "labelFooter";
            this.labelFooter.Size = new System.Drawing.Size(17, 36);
            this.labelFooter.TabIndex = 0;
            this.labelFooter.Text = "注\r\n意";
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyIcon1.BalloonTipText = "一闲股市盈利回撤提醒器";
            this.notifyIcon1.BalloonTipTitle = "一闲股市盈利回撤提醒器";
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(fmt.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "一闲股市盈利回撤提醒器";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.DoubleClick += new System.EventHandler(this.onNotifyIconShow);
            // 
            // checkBoxOption4
            // 
            this.checkBoxOption4.AutoSize = true;
            this.checkBoxOption4.Location = new System.Drawing.Point(138, 0);
            this.checkBoxOption4.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxOption4.Name = "checkBoxOption4";
            this.checkBoxOption4.Size = new System.Drawing.Size(42, 24);
            this.checkBoxOption4.TabIndex = 21;
            this.checkBoxOption4.Text = "置顶";
            this.checkBoxOption4.UseVisualStyleBackColor = true;
            this.checkBoxOption4.CheckedChanged += new System.EventHandler(this.onTopMostCheckChange);
            // 
            // labelNote
            // 
            this.labelNote.AutoSize = true;
            this.labelNote.Location = new System.Drawing.Point(4, 0);
            this.labelNote.Name = "labelNote";
            this.labelNote.Size = new System.Drawing.Size(35, 24);
            this.labelNote.TabIndex = 22;
            this.labelNote.Text = "模型";
            this.labelNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // messageBox
            // 
            this.messageBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.messageBox.Enabled = false;
            this.messageBox.Location = new System.Drawing.Point(103, 138);
            this.messageBox.Name = "messageBox";
            this.messageBox.Size = new System.Drawing.Size(75, 14);
            this.messageBox.TabIndex = 25;
            // 
            // delayNumeric
            // 
            this.delayNumeric.Location = new System.Drawing.Point(185, 110);
            this.delayNumeric.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.delayNumeric.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.delayNumeric.Name = "delayNumeric";
            this.delayNumeric.Size = new System.Drawing.Size(44, 21);
            this.delayNumeric.TabIndex = 21;
            this.delayNumeric.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.delayNumeric.ValueChanged += new System.EventHandler(this.onPierceSecondsValueChanged);
            // 
            // hourInput
            // 
            this.hourInput.Location = new System.Drawing.Point(185, 88);
            this.hourInput.Name = "hourInput";
            this.hourInput.Size = new System.Drawing.Size(44, 21);
            this.hourInput.TabIndex = 20;
            this.hourInput.ValueChanged += new System.EventHandler(this.onPMStartFromThisTimeNumericUpDownValueChanged);
            // 
            // labelCountdown
            // 
            this.labelCountdown.AutoSize = true;
            this.labelCountdown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelCountdown.Location = new System.Drawing.Point(4, 63);
            this.labelCountdown.Name = "labelCountdown";
            this.labelCountdown.Size = new System.Drawing.Size(35, 24);
            this.labelCountdown.TabIndex = 19;
            this.labelCountdown.Text = "证券";
            this.labelCountdown.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // clockTimer
            // 
            this.clockTimer.Interval = 10;
            this.clockTimer.Tick += new System.EventHandler(this.OnBasePanelMovePreparingTick);
            // 
            // buttonRegister
            // 
            this.buttonRegister.Location = new System.Drawing.Point(3, 551);
            this.buttonRegister.Name = "buttonRegister";
            this.buttonRegister.Size = new System.Drawing.Size(84, 23);
            this.buttonRegister.TabIndex = 8;
            this.buttonRegister.Text = "注册软件";
            this.buttonRegister.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonRegister.UseVisualStyleBackColor = true;
            this.buttonRegister.VisibleChanged += new System.EventHandler(this.OnRegButtonVisibleChanged);
            this.buttonRegister.Click += new System.EventHandler(this.OnRegButtonClick);
            // 
            // panelClock
            // 
            this.panelClock.Location = new System.Drawing.Point(0, 0);
            this.panelClock.Name = "panelClock";
            this.panelClock.Size = new System.Drawing.Size(211, 211);
            this.panelClock.TabIndex = 8;
            // 
            // numericUpDownRangeRatio
            // 
            this.numericUpDownRangeRatio.DecimalPlaces = 1;
            this.numericUpDownRangeRatio.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownRangeRatio.Location = new System.Drawing.Point(166, 382);
            this.numericUpDownRangeRatio.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.numericUpDownRangeRatio.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            65536});
            this.numericUpDownRangeRatio.Name = "numericUpDownRangeRatio";
            this.numericUpDownRangeRatio.Size = new System.Drawing.Size(35, 21);
            this.numericUpDownRangeRatio.TabIndex = 3;
            this.numericUpDownRangeRatio.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numericUpDownRangeRatio.ValueChanged += new System.EventHandler(this.onNumericUpDownRangeRatioValueChanged);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(90, 383);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(95, 21);
            this.buttonClose.TabIndex = 13;
            this.buttonClose.Text = "振幅选股预热";
            this.buttonClose.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonClose.Click += new System.EventHandler(this.onWarmUpClick);
            // 
            // checkTimer
            // 
            this.checkTimer.Interval = 10;
            this.checkTimer.Tick += new System.EventHandler(this.onWarmUp4OpenClickTick);
            // 
            // FormReminderBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ClientSize = new System.Drawing.Size(260, 585);
            this.Controls.Add(this.groupBoxPasswords);
            this.Controls.Add(this.linkLabelHelp);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.labelFile);
            this.Controls.Add(this.numericUpDownRangeRatio);
            this.Controls.Add(this.groupBoxMain);
            this.Controls.Add(this.buttonRegister);
            this.Controls.Add(this.panelClock);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormReminderBase";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "一闲股市盈回撤提醒";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.Shown += new System.EventHandler(this.OnFormShown);
            this.groupBoxMain.ResumeLayout(false);
            this.groupBoxMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intervalInput)).EndInit();
            this.groupBoxPasswords.ResumeLayout(false);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.panelSettings.ResumeLayout(false);
            this.panelSettings.PerformLayout();
            this.panelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.delayNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hourInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRangeRatio)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private GroupBox groupBoxMain;
        private Label labelMessage;
        private CheckBox applyCheckBox;
        private Button browseButton;
        private NumericUpDown intervalInput;
        private System.Windows.Forms.Timer readTimer;
        private Label labelStatus;
        private Button addRowButton;
        private Button buttonCancel;
        private OpenFileDialog openFileDialog;
        private Label labelHint;
        private Label labelFile;
        private LinkLabel linkLabelHelp;
        private GroupBox groupBoxPasswords;
        private TableLayoutPanel tableLayoutPanelMain;
        private Label labelPassword;
        private ComboBox comboBoxCarrier2;
        private CheckBox checkBoxRow1;
        private TextBox textBoxCell1;
        private Label labelCell2;
        private TextBox textBoxPasswd1;
        private Label labelPasswd1;
        private TextBox textBoxPasswd2;
        private Label labelPasswd2;
        private Label labelRow2;
        private Panel panelSettings;
        private CheckBox checkBoxOption1;
        private CheckBox checkBoxOption2;
        private ComboBox comboBoxCarrier1;
        private TextBox textBoxCell2;
        private TextBox textBoxPasswd3;
        private TextBox textBoxPasswd4;
        private Label labelRow3;
        private Label labelCarrier;
        private CheckBox autoSendCheckBox;
        private Label labelRow4;
        private Label labelCell;
        private Button buttonTest;
        private Button buttonReset;
        protected Label label6;
        private Panel panelTop;
        private Label labelTitle;
        private Label labelFooter;
        protected NotifyIcon notifyIcon1;
        private CheckBox checkBoxEnabled;
        private CheckBox checkBoxAutoStart;
        private CheckBox checkBoxOption4;
        private Label labelNote;
        private TextBox messageBox;
        private NumericUpDown delayNumeric;
        private NumericUpDown hourInput;
        private Label labelCountdown;
        private System.Windows.Forms.Timer clockTimer;
        private Button buttonRegister;
        protected Panel panelClock;
        public NumericUpDown numericUpDownRangeRatio;
        private Button buttonClose;
        private System.Windows.Forms.Timer checkTimer;
    }
}
