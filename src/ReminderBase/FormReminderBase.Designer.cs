using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;

namespace ReminderBase
{
	public partial class FormReminderBase : Form
	{
		
		/// <summary>
		/// Builds controls, wiring and timers; nothing here runs until the form shows.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.groupBoxMain = new System.Windows.Forms.GroupBox();
            this.panelTop = new System.Windows.Forms.Panel();
            this.numericUpDownRangeRatio = new System.Windows.Forms.NumericUpDown();
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelFooter = new System.Windows.Forms.Label();
            this.groupBoxPasswords = new System.Windows.Forms.GroupBox();
            this.labelRow4 = new System.Windows.Forms.Label();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.labelCell2 = new System.Windows.Forms.Label();
            this.textBoxCell1 = new System.Windows.Forms.TextBox();
            this.comboBoxCarrier2 = new System.Windows.Forms.ComboBox();
            this.checkBoxRow1 = new System.Windows.Forms.CheckBox();
            this.labelCell = new System.Windows.Forms.Label();
            this.labelCarrier = new System.Windows.Forms.Label();
            this.labelPassword = new System.Windows.Forms.Label();
            this.textBoxPasswd1 = new System.Windows.Forms.TextBox();
            this.labelPasswd1 = new System.Windows.Forms.Label();
            this.textBoxPasswd2 = new System.Windows.Forms.TextBox();
            this.labelPasswd2 = new System.Windows.Forms.Label();
            this.labelRow2 = new System.Windows.Forms.Label();
            this.panelSettings = new System.Windows.Forms.Panel();
            this.checkBoxShowMailFailure = new System.Windows.Forms.CheckBox();
            this.linkLabelHelp = new System.Windows.Forms.LinkLabel();
            this.labelHint = new System.Windows.Forms.Label();
            this.checkBoxOption2 = new System.Windows.Forms.CheckBox();
            this.comboBoxCarrier1 = new System.Windows.Forms.ComboBox();
            this.textBoxCell2 = new System.Windows.Forms.TextBox();
            this.textBoxPasswd3 = new System.Windows.Forms.TextBox();
            this.textBoxCell3 = new System.Windows.Forms.TextBox();
            this.labelRow3 = new System.Windows.Forms.Label();
            this.buttonChooseSound = new System.Windows.Forms.Button();
            this.checkBoxShowMessage = new System.Windows.Forms.CheckBox();
            this.buttonTestSound = new System.Windows.Forms.Button();
            this.checkBoxPlaySound = new System.Windows.Forms.CheckBox();
            this.labelStatus = new System.Windows.Forms.Label();
            this.intervalInput = new System.Windows.Forms.NumericUpDown();
            this.checkBoxAutoRun = new System.Windows.Forms.CheckBox();
            this.buttonRun = new System.Windows.Forms.Button();
            this.labelMessage = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.reminderTimer = new System.Windows.Forms.Timer(this.components);
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.labelFile = new System.Windows.Forms.Label();
            this.checkBoxShowReadFailures = new System.Windows.Forms.CheckBox();
            this.buttonMoveUp = new System.Windows.Forms.Button();
            this.buttonMoveDown = new System.Windows.Forms.Button();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.checkBoxClock = new System.Windows.Forms.CheckBox();
            this.labelNote = new System.Windows.Forms.Label();
            this.clockMessageInput = new System.Windows.Forms.TextBox();
            this.panelClock = new System.Windows.Forms.Panel();
            this.minuteInput = new System.Windows.Forms.NumericUpDown();
            this.hourInput = new System.Windows.Forms.NumericUpDown();
            this.labelCountdown = new System.Windows.Forms.Label();
            this.clockTimer = new System.Windows.Forms.Timer(this.components);
            this.buttonMessage = new System.Windows.Forms.Button();
            this.buttonMoreReminders = new System.Windows.Forms.Button();
            this.checkTimer = new System.Windows.Forms.Timer(this.components);
            this.groupBoxMain.SuspendLayout();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRangeRatio)).BeginInit();
            this.groupBoxPasswords.SuspendLayout();
            this.tableLayoutPanelMain.SuspendLayout();
            this.panelSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intervalInput)).BeginInit();
            this.panelClock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.minuteInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hourInput)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxMain
            // 
            this.groupBoxMain.Controls.Add(this.panelTop);
            this.groupBoxMain.Controls.Add(this.groupBoxPasswords);
            this.groupBoxMain.Controls.Add(this.buttonChooseSound);
            this.groupBoxMain.Controls.Add(this.checkBoxShowMessage);
            this.groupBoxMain.Controls.Add(this.buttonTestSound);
            this.groupBoxMain.Controls.Add(this.checkBoxPlaySound);
            this.groupBoxMain.Font = new System.Drawing.Font(StringTable.LookupTable.GetString(3218), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxMain.Location = new System.Drawing.Point(12, 0);
            this.groupBoxMain.Name = StringTable.LookupTable.GetString(8256);
            this.groupBoxMain.Size = new System.Drawing.Size(730, 169);
            this.groupBoxMain.TabIndex = 2;
            this.groupBoxMain.TabStop = false;
            this.groupBoxMain.Text = StringTable.LookupTable.GetString(8278);
            // 
            // panelTop
            // 
            this.panelTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelTop.Controls.Add(this.numericUpDownRangeRatio);
            this.panelTop.Controls.Add(this.labelTitle);
            this.panelTop.Controls.Add(this.labelFooter);
            this.panelTop.Location = new System.Drawing.Point(353, 6);
            this.panelTop.Margin = new System.Windows.Forms.Padding(0);
            this.panelTop.Name = StringTable.LookupTable.GetString(8290);
            this.panelTop.Size = new System.Drawing.Size(377, 34);
            this.panelTop.TabIndex = 15;
            // 
            // numericUpDownRangeRatio
            // 
            this.numericUpDownRangeRatio.DecimalPlaces = 1;
            this.numericUpDownRangeRatio.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownRangeRatio.Location = new System.Drawing.Point(155, 6);
            this.numericUpDownRangeRatio.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownRangeRatio.Name = StringTable.LookupTable.GetString(8334);
            this.numericUpDownRangeRatio.Size = new System.Drawing.Size(47, 20);
            this.numericUpDownRangeRatio.TabIndex = 2;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Location = new System.Drawing.Point(210, 10);
            this.labelTitle.Name = StringTable.LookupTable.GetString(8384);
            this.labelTitle.Size = new System.Drawing.Size(159, 13);
            this.labelTitle.TabIndex = 1;
            this.labelTitle.Text = StringTable.LookupTable.GetString(8400);
            // 
            // labelFooter
            // 
            this.labelFooter.AutoSize = true;
            this.labelFooter.Location = new System.Drawing.Point(1, 9);
            this.labelFooter.Name = StringTable.LookupTable.GetString(3766);
            this.labelFooter.Size = new System.Drawing.Size(151, 13);
            this.labelFooter.TabIndex = 0;
            this.labelFooter.Text = StringTable.LookupTable.GetString(8430);
            // 
            // groupBoxPasswords
            // 
            this.groupBoxPasswords.Controls.Add(this.labelRow4);
            this.groupBoxPasswords.Controls.Add(this.tableLayoutPanelMain);
            this.groupBoxPasswords.Location = new System.Drawing.Point(6, 46);
            this.groupBoxPasswords.Name = StringTable.LookupTable.GetString(8458);
            this.groupBoxPasswords.Size = new System.Drawing.Size(718, 117);
            this.groupBoxPasswords.TabIndex = 14;
            this.groupBoxPasswords.TabStop = false;
            this.groupBoxPasswords.Text = StringTable.LookupTable.GetString(8480);
            // 
            // labelRow4
            // 
            this.labelRow4.AutoSize = true;
            this.labelRow4.Font = new System.Drawing.Font(StringTable.LookupTable.GetString(3218), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRow4.Location = new System.Drawing.Point(466, 0);
            this.labelRow4.Name = StringTable.LookupTable.GetString(3262);
            this.labelRow4.Size = new System.Drawing.Size(235, 13);
            this.labelRow4.TabIndex = 15;
            this.labelRow4.Text = StringTable.LookupTable.GetString(8560);
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanelMain.ColumnCount = 7;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 69F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 104F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 148F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 68F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 172F));
            this.tableLayoutPanelMain.Controls.Add(this.labelCell2, 3, 0);
            this.tableLayoutPanelMain.Controls.Add(this.textBoxCell1, 2, 1);
            this.tableLayoutPanelMain.Controls.Add(this.comboBoxCarrier2, 1, 1);
            this.tableLayoutPanelMain.Controls.Add(this.checkBoxRow1, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.labelCell, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.labelCarrier, 1, 0);
            this.tableLayoutPanelMain.Controls.Add(this.labelPassword, 2, 0);
            this.tableLayoutPanelMain.Controls.Add(this.textBoxPasswd1, 3, 1);
            this.tableLayoutPanelMain.Controls.Add(this.labelPasswd1, 4, 0);
            this.tableLayoutPanelMain.Controls.Add(this.textBoxPasswd2, 4, 1);
            this.tableLayoutPanelMain.Controls.Add(this.labelPasswd2, 5, 0);
            this.tableLayoutPanelMain.Controls.Add(this.labelRow2, 5, 1);
            this.tableLayoutPanelMain.Controls.Add(this.panelSettings, 6, 0);
            this.tableLayoutPanelMain.Controls.Add(this.checkBoxOption2, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.comboBoxCarrier1, 1, 2);
            this.tableLayoutPanelMain.Controls.Add(this.textBoxCell2, 2, 2);
            this.tableLayoutPanelMain.Controls.Add(this.textBoxPasswd3, 3, 2);
            this.tableLayoutPanelMain.Controls.Add(this.textBoxCell3, 4, 2);
            this.tableLayoutPanelMain.Controls.Add(this.labelRow3, 5, 2);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanelMain.Name = StringTable.LookupTable.GetString(8602);
            this.tableLayoutPanelMain.RowCount = 3;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(712, 98);
            this.tableLayoutPanelMain.TabIndex = 0;
            // 
            // labelCell2
            // 
            this.labelCell2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelCell2.AutoSize = true;
            this.labelCell2.Location = new System.Drawing.Point(239, 9);
            this.labelCell2.Name = StringTable.LookupTable.GetString(8654);
            this.labelCell2.Size = new System.Drawing.Size(55, 13);
            this.labelCell2.TabIndex = 15;
            this.labelCell2.Text = StringTable.LookupTable.GetString(8672);
            // 
            // textBoxCell1
            // 
            this.textBoxCell1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBoxCell1.Location = new System.Drawing.Point(123, 37);
            this.textBoxCell1.Name = StringTable.LookupTable.GetString(8684);
            this.textBoxCell1.Size = new System.Drawing.Size(86, 20);
            this.textBoxCell1.TabIndex = 15;
            this.textBoxCell1.TextChanged += new System.EventHandler(this.RefreshPasswordMasks);
            // 
            // comboBoxCarrier2
            // 
            this.comboBoxCarrier2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxCarrier2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCarrier2.FormattingEnabled = true;
            this.comboBoxCarrier2.Items.AddRange(new object[] {
            StringTable.LookupTable.GetString(4160),
            StringTable.LookupTable.GetString(4080),
            StringTable.LookupTable.GetString(4228)});
            this.comboBoxCarrier2.Location = new System.Drawing.Point(52, 36);
            this.comboBoxCarrier2.Name = StringTable.LookupTable.GetString(8702);
            this.comboBoxCarrier2.Size = new System.Drawing.Size(52, 21);
            this.comboBoxCarrier2.TabIndex = 15;
            // 
            // checkBoxRow1
            // 
            this.checkBoxRow1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkBoxRow1.AutoSize = true;
            this.checkBoxRow1.Location = new System.Drawing.Point(14, 40);
            this.checkBoxRow1.Name = StringTable.LookupTable.GetString(8726);
            this.checkBoxRow1.Size = new System.Drawing.Size(15, 14);
            this.checkBoxRow1.TabIndex = 13;
            this.checkBoxRow1.UseVisualStyleBackColor = true;
            // 
            // labelCell
            // 
            this.labelCell.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelCell.AutoSize = true;
            this.labelCell.Location = new System.Drawing.Point(6, 9);
            this.labelCell.Name = StringTable.LookupTable.GetString(5890);
            this.labelCell.Size = new System.Drawing.Size(31, 13);
            this.labelCell.TabIndex = 15;
            this.labelCell.Text = StringTable.LookupTable.GetString(6424);
            // 
            // labelCarrier
            // 
            this.labelCarrier.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelCarrier.AutoSize = true;
            this.labelCarrier.Location = new System.Drawing.Point(57, 9);
            this.labelCarrier.Name = StringTable.LookupTable.GetString(5524);
            this.labelCarrier.Size = new System.Drawing.Size(43, 13);
            this.labelCarrier.TabIndex = 15;
            this.labelCarrier.Text = StringTable.LookupTable.GetString(8750);
            // 
            // labelPassword
            // 
            this.labelPassword.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelPassword.AutoSize = true;
            this.labelPassword.Location = new System.Drawing.Point(138, 9);
            this.labelPassword.Name = StringTable.LookupTable.GetString(6456);
            this.labelPassword.Size = new System.Drawing.Size(55, 13);
            this.labelPassword.TabIndex = 15;
            this.labelPassword.Text = StringTable.LookupTable.GetString(8760);
            // 
            // textBoxPasswd1
            // 
            this.textBoxPasswd1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBoxPasswd1.Location = new System.Drawing.Point(223, 37);
            this.textBoxPasswd1.Name = StringTable.LookupTable.GetString(8772);
            this.textBoxPasswd1.PasswordChar = '*';
            this.textBoxPasswd1.Size = new System.Drawing.Size(86, 20);
            this.textBoxPasswd1.TabIndex = 15;
            // 
            // labelPasswd1
            // 
            this.labelPasswd1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelPasswd1.AutoSize = true;
            this.labelPasswd1.Location = new System.Drawing.Point(367, 9);
            this.labelPasswd1.Name = StringTable.LookupTable.GetString(8794);
            this.labelPasswd1.Size = new System.Drawing.Size(43, 13);
            this.labelPasswd1.TabIndex = 15;
            this.labelPasswd1.Text = StringTable.LookupTable.GetString(8812);
            // 
            // textBoxPasswd2
            // 
            this.textBoxPasswd2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBoxPasswd2.Location = new System.Drawing.Point(322, 37);
            this.textBoxPasswd2.Name = StringTable.LookupTable.GetString(8822);
            this.textBoxPasswd2.Size = new System.Drawing.Size(133, 20);
            this.textBoxPasswd2.TabIndex = 15;
            this.textBoxPasswd2.TextChanged += new System.EventHandler(this.RefreshPasswordMasks);
            // 
            // labelPasswd2
            // 
            this.labelPasswd2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelPasswd2.AutoSize = true;
            this.labelPasswd2.Location = new System.Drawing.Point(470, 9);
            this.labelPasswd2.Name = StringTable.LookupTable.GetString(8838);
            this.labelPasswd2.Size = new System.Drawing.Size(55, 13);
            this.labelPasswd2.TabIndex = 15;
            this.labelPasswd2.Text = StringTable.LookupTable.GetString(8856);
            // 
            // labelRow2
            // 
            this.labelRow2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelRow2.AutoSize = true;
            this.labelRow2.Location = new System.Drawing.Point(470, 40);
            this.labelRow2.Name = StringTable.LookupTable.GetString(8868);
            this.labelRow2.Size = new System.Drawing.Size(55, 13);
            this.labelRow2.TabIndex = 15;
            this.labelRow2.Text = StringTable.LookupTable.GetString(6862);
            // 
            // panelSettings
            // 
            this.panelSettings.Controls.Add(this.checkBoxShowMailFailure);
            this.panelSettings.Controls.Add(this.linkLabelHelp);
            this.panelSettings.Controls.Add(this.labelHint);
            this.panelSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSettings.Location = new System.Drawing.Point(533, 1);
            this.panelSettings.Margin = new System.Windows.Forms.Padding(0);
            this.panelSettings.Name = StringTable.LookupTable.GetString(5606);
            this.tableLayoutPanelMain.SetRowSpan(this.panelSettings, 3);
            this.panelSettings.Size = new System.Drawing.Size(178, 96);
            this.panelSettings.TabIndex = 16;
            // 
            // checkBoxShowMailFailure
            // 
            this.checkBoxShowMailFailure.AutoSize = true;
            this.checkBoxShowMailFailure.Checked = true;
            this.checkBoxShowMailFailure.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxShowMailFailure.Location = new System.Drawing.Point(6, 73);
            this.checkBoxShowMailFailure.Name = StringTable.LookupTable.GetString(8882);
            this.checkBoxShowMailFailure.Size = new System.Drawing.Size(158, 17);
            this.checkBoxShowMailFailure.TabIndex = 19;
            this.checkBoxShowMailFailure.Text = StringTable.LookupTable.GetString(8934);
            this.checkBoxShowMailFailure.UseVisualStyleBackColor = true;
            // 
            // linkLabelHelp
            // 
            this.linkLabelHelp.Font = new System.Drawing.Font(StringTable.LookupTable.GetString(3218), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelHelp.Location = new System.Drawing.Point(8, 3);
            this.linkLabelHelp.Name = StringTable.LookupTable.GetString(8960);
            this.linkLabelHelp.Size = new System.Drawing.Size(148, 27);
            this.linkLabelHelp.TabIndex = 12;
            this.linkLabelHelp.TabStop = true;
            this.linkLabelHelp.Text = StringTable.LookupTable.GetString(8984);
            this.linkLabelHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OpenLink);
            // 
            // labelHint
            // 
            this.labelHint.Font = new System.Drawing.Font(StringTable.LookupTable.GetString(3218), 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHint.ForeColor = System.Drawing.Color.Blue;
            this.labelHint.Location = new System.Drawing.Point(10, 38);
            this.labelHint.Name = StringTable.LookupTable.GetString(9030);
            this.labelHint.Size = new System.Drawing.Size(154, 31);
            this.labelHint.TabIndex = 18;
            this.labelHint.Text = StringTable.LookupTable.GetString(9046);
            this.labelHint.Click += new System.EventHandler(this.ShowCellHelp);
            // 
            // checkBoxOption2
            // 
            this.checkBoxOption2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkBoxOption2.AutoSize = true;
            this.checkBoxOption2.Location = new System.Drawing.Point(14, 73);
            this.checkBoxOption2.Name = StringTable.LookupTable.GetString(9096);
            this.checkBoxOption2.Size = new System.Drawing.Size(15, 14);
            this.checkBoxOption2.TabIndex = 13;
            this.checkBoxOption2.UseVisualStyleBackColor = true;
            // 
            // comboBoxCarrier1
            // 
            this.comboBoxCarrier1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxCarrier1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCarrier1.FormattingEnabled = true;
            this.comboBoxCarrier1.Items.AddRange(new object[] {
            StringTable.LookupTable.GetString(4160),
            StringTable.LookupTable.GetString(4080),
            StringTable.LookupTable.GetString(4228)});
            this.comboBoxCarrier1.Location = new System.Drawing.Point(52, 69);
            this.comboBoxCarrier1.Name = StringTable.LookupTable.GetString(9120);
            this.comboBoxCarrier1.Size = new System.Drawing.Size(52, 21);
            this.comboBoxCarrier1.TabIndex = 15;
            // 
            // textBoxCell2
            // 
            this.textBoxCell2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBoxCell2.Location = new System.Drawing.Point(123, 70);
            this.textBoxCell2.Name = StringTable.LookupTable.GetString(9144);
            this.textBoxCell2.Size = new System.Drawing.Size(86, 20);
            this.textBoxCell2.TabIndex = 15;
            this.textBoxCell2.TextChanged += new System.EventHandler(this.RefreshPasswordMasks);
            // 
            // textBoxPasswd3
            // 
            this.textBoxPasswd3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBoxPasswd3.Location = new System.Drawing.Point(223, 70);
            this.textBoxPasswd3.Name = StringTable.LookupTable.GetString(9162);
            this.textBoxPasswd3.PasswordChar = '*';
            this.textBoxPasswd3.Size = new System.Drawing.Size(86, 20);
            this.textBoxPasswd3.TabIndex = 15;
            // 
            // textBoxCell3
            // 
            this.textBoxCell3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBoxCell3.Location = new System.Drawing.Point(322, 70);
            this.textBoxCell3.Name = StringTable.LookupTable.GetString(9184);
            this.textBoxCell3.Size = new System.Drawing.Size(133, 20);
            this.textBoxCell3.TabIndex = 15;
            this.textBoxCell3.TextChanged += new System.EventHandler(this.RefreshPasswordMasks);
            // 
            // labelRow3
            // 
            this.labelRow3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelRow3.AutoSize = true;
            this.labelRow3.Location = new System.Drawing.Point(470, 73);
            this.labelRow3.Name = StringTable.LookupTable.GetString(9200);
            this.labelRow3.Size = new System.Drawing.Size(55, 13);
            this.labelRow3.TabIndex = 15;
            this.labelRow3.Text = StringTable.LookupTable.GetString(6862);
            // 
            // buttonChooseSound
            // 
            this.buttonChooseSound.Location = new System.Drawing.Point(269, 17);
            this.buttonChooseSound.Name = StringTable.LookupTable.GetString(9214);
            this.buttonChooseSound.Size = new System.Drawing.Size(81, 23);
            this.buttonChooseSound.TabIndex = 10;
            this.buttonChooseSound.Text = StringTable.LookupTable.GetString(9246);
            this.buttonChooseSound.UseVisualStyleBackColor = true;
            this.buttonChooseSound.Click += new System.EventHandler(this.BrowseSoundFile);
            // 
            // checkBoxShowMessage
            // 
            this.checkBoxShowMessage.AutoSize = true;
            this.checkBoxShowMessage.Font = new System.Drawing.Font(StringTable.LookupTable.GetString(3218), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxShowMessage.Location = new System.Drawing.Point(22, 19);
            this.checkBoxShowMessage.Name = StringTable.LookupTable.GetString(9258);
            this.checkBoxShowMessage.Size = new System.Drawing.Size(74, 19);
            this.checkBoxShowMessage.TabIndex = 13;
            this.checkBoxShowMessage.Text = StringTable.LookupTable.GetString(9296);
            this.checkBoxShowMessage.UseVisualStyleBackColor = true;
            // 
            // buttonTestSound
            // 
            this.buttonTestSound.Location = new System.Drawing.Point(180, 17);
            this.buttonTestSound.Name = StringTable.LookupTable.GetString(9308);
            this.buttonTestSound.Size = new System.Drawing.Size(84, 23);
            this.buttonTestSound.TabIndex = 1;
            this.buttonTestSound.Text = StringTable.LookupTable.GetString(9340);
            this.buttonTestSound.UseVisualStyleBackColor = true;
            this.buttonTestSound.Click += new System.EventHandler(this.PlaySound);
            // 
            // checkBoxPlaySound
            // 
            this.checkBoxPlaySound.AutoSize = true;
            this.checkBoxPlaySound.Checked = true;
            this.checkBoxPlaySound.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPlaySound.Location = new System.Drawing.Point(102, 20);
            this.checkBoxPlaySound.Name = StringTable.LookupTable.GetString(9352);
            this.checkBoxPlaySound.Size = new System.Drawing.Size(74, 17);
            this.checkBoxPlaySound.TabIndex = 13;
            this.checkBoxPlaySound.Text = StringTable.LookupTable.GetString(9390);
            this.checkBoxPlaySound.UseVisualStyleBackColor = true;
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Location = new System.Drawing.Point(865, 191);
            this.labelStatus.Name = StringTable.LookupTable.GetString(9402);
            this.labelStatus.Size = new System.Drawing.Size(79, 13);
            this.labelStatus.TabIndex = 10;
            this.labelStatus.Text = StringTable.LookupTable.GetString(9420);
            // 
            // intervalInput
            // 
            this.intervalInput.DecimalPlaces = 1;
            this.intervalInput.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.intervalInput.Location = new System.Drawing.Point(817, 189);
            this.intervalInput.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.intervalInput.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.intervalInput.Name = StringTable.LookupTable.GetString(9436);
            this.intervalInput.Size = new System.Drawing.Size(42, 20);
            this.intervalInput.TabIndex = 9;
            this.intervalInput.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // checkBoxAutoRun
            // 
            this.checkBoxAutoRun.AutoSize = true;
            this.checkBoxAutoRun.Location = new System.Drawing.Point(741, 191);
            this.checkBoxAutoRun.Name = StringTable.LookupTable.GetString(9474);
            this.checkBoxAutoRun.Size = new System.Drawing.Size(74, 17);
            this.checkBoxAutoRun.TabIndex = 8;
            this.checkBoxAutoRun.Text = StringTable.LookupTable.GetString(9516);
            this.checkBoxAutoRun.UseVisualStyleBackColor = true;
            this.checkBoxAutoRun.CheckedChanged += new System.EventHandler(this.RefreshControlStates);
            // 
            // buttonRun
            // 
            this.buttonRun.Location = new System.Drawing.Point(739, 162);
            this.buttonRun.Name = StringTable.LookupTable.GetString(9528);
            this.buttonRun.Size = new System.Drawing.Size(67, 23);
            this.buttonRun.TabIndex = 1;
            this.buttonRun.Text = StringTable.LookupTable.GetString(9558);
            this.buttonRun.UseVisualStyleBackColor = true;
            this.buttonRun.Click += new System.EventHandler(this.RunButtonClick);
            // 
            // labelMessage
            // 
            this.labelMessage.Font = new System.Drawing.Font(StringTable.LookupTable.GetString(3218), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMessage.Location = new System.Drawing.Point(748, 6);
            this.labelMessage.Name = StringTable.LookupTable.GetString(9570);
            this.labelMessage.Size = new System.Drawing.Size(286, 68);
            this.labelMessage.TabIndex = 15;
            this.labelMessage.Text = StringTable.LookupTable.GetString(9594);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(1, 175);
            this.label6.Name = StringTable.LookupTable.GetString(6484);
            this.label6.Size = new System.Drawing.Size(571, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = StringTable.LookupTable.GetString(9770);
            // 
            // reminderTimer
            // 
            this.reminderTimer.Tick += new System.EventHandler(this.HandleReminderTick);
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = StringTable.LookupTable.GetString(9868);
            // 
            // labelFile
            // 
            this.labelFile.AutoSize = true;
            this.labelFile.Location = new System.Drawing.Point(1, 197);
            this.labelFile.Name = StringTable.LookupTable.GetString(9902);
            this.labelFile.Size = new System.Drawing.Size(608, 13);
            this.labelFile.TabIndex = 10;
            this.labelFile.Text = StringTable.LookupTable.GetString(9920);
            // 
            // checkBoxShowReadFailures
            // 
            this.checkBoxShowReadFailures.AutoSize = true;
            this.checkBoxShowReadFailures.Checked = true;
            this.checkBoxShowReadFailures.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxShowReadFailures.Font = new System.Drawing.Font(StringTable.LookupTable.GetString(3218), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxShowReadFailures.Location = new System.Drawing.Point(812, 166);
            this.checkBoxShowReadFailures.Name = StringTable.LookupTable.GetString(10034);
            this.checkBoxShowReadFailures.Size = new System.Drawing.Size(134, 17);
            this.checkBoxShowReadFailures.TabIndex = 8;
            this.checkBoxShowReadFailures.Text = StringTable.LookupTable.GetString(10090);
            this.checkBoxShowReadFailures.UseVisualStyleBackColor = true;
            this.checkBoxShowReadFailures.CheckedChanged += new System.EventHandler(this.RefreshControlStates);
            // 
            // buttonMoveUp
            // 
            this.buttonMoveUp.Location = new System.Drawing.Point(600, 175);
            this.buttonMoveUp.Name = StringTable.LookupTable.GetString(10112);
            this.buttonMoveUp.Size = new System.Drawing.Size(59, 21);
            this.buttonMoveUp.TabIndex = 16;
            this.buttonMoveUp.Text = StringTable.LookupTable.GetString(10132);
            this.buttonMoveUp.UseVisualStyleBackColor = true;
            this.buttonMoveUp.Click += new System.EventHandler(this.MoveRowUp);
            // 
            // buttonMoveDown
            // 
            this.buttonMoveDown.Location = new System.Drawing.Point(666, 187);
            this.buttonMoveDown.Name = StringTable.LookupTable.GetString(10140);
            this.buttonMoveDown.Size = new System.Drawing.Size(61, 21);
            this.buttonMoveDown.TabIndex = 16;
            this.buttonMoveDown.Text = StringTable.LookupTable.GetString(10164);
            this.buttonMoveDown.UseVisualStyleBackColor = true;
            this.buttonMoveDown.Click += new System.EventHandler(this.MoveRowDown);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Text = StringTable.LookupTable.GetString(10172);
            this.notifyIcon1.DoubleClick += new System.EventHandler(this.RestoreFromTray);
            // 
            // checkBoxClock
            // 
            this.checkBoxClock.AutoSize = true;
            this.checkBoxClock.Location = new System.Drawing.Point(3, 6);
            this.checkBoxClock.Name = StringTable.LookupTable.GetString(10198);
            this.checkBoxClock.Size = new System.Drawing.Size(50, 17);
            this.checkBoxClock.TabIndex = 17;
            this.checkBoxClock.Text = StringTable.LookupTable.GetString(6222);
            this.checkBoxClock.UseVisualStyleBackColor = true;
            this.checkBoxClock.CheckedChanged += new System.EventHandler(this.HandleClockToggled);
            // 
            // labelNote
            // 
            this.labelNote.AutoSize = true;
            this.labelNote.Location = new System.Drawing.Point(133, 8);
            this.labelNote.Name = StringTable.LookupTable.GetString(10228);
            this.labelNote.Size = new System.Drawing.Size(70, 13);
            this.labelNote.TabIndex = 19;
            this.labelNote.Text = StringTable.LookupTable.GetString(10244);
            // 
            // clockMessageInput
            // 
            this.clockMessageInput.Font = new System.Drawing.Font(StringTable.LookupTable.GetString(3218), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clockMessageInput.Location = new System.Drawing.Point(202, 4);
            this.clockMessageInput.Name = StringTable.LookupTable.GetString(10260);
            this.clockMessageInput.Size = new System.Drawing.Size(89, 20);
            this.clockMessageInput.TabIndex = 20;
            this.clockMessageInput.Text = StringTable.LookupTable.GetString(10288);
            // 
            // panelClock
            // 
            this.panelClock.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelClock.Controls.Add(this.minuteInput);
            this.panelClock.Controls.Add(this.hourInput);
            this.panelClock.Controls.Add(this.clockMessageInput);
            this.panelClock.Controls.Add(this.checkBoxClock);
            this.panelClock.Controls.Add(this.labelCountdown);
            this.panelClock.Controls.Add(this.labelNote);
            this.panelClock.Location = new System.Drawing.Point(745, 102);
            this.panelClock.Margin = new System.Windows.Forms.Padding(0);
            this.panelClock.Name = StringTable.LookupTable.GetString(10308);
            this.panelClock.Size = new System.Drawing.Size(300, 30);
            this.panelClock.TabIndex = 21;
            // 
            // minuteInput
            // 
            this.minuteInput.Location = new System.Drawing.Point(100, 5);
            this.minuteInput.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.minuteInput.Name = StringTable.LookupTable.GetString(10332);
            this.minuteInput.Size = new System.Drawing.Size(33, 20);
            this.minuteInput.TabIndex = 21;
            this.minuteInput.Value = new decimal(new int[] {
            45,
            0,
            0,
            0});
            this.minuteInput.ValueChanged += new System.EventHandler(this.HandleMinuteChanged);
            // 
            // hourInput
            // 
            this.hourInput.Location = new System.Drawing.Point(48, 5);
            this.hourInput.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.hourInput.Name = StringTable.LookupTable.GetString(10384);
            this.hourInput.Size = new System.Drawing.Size(33, 20);
            this.hourInput.TabIndex = 21;
            this.hourInput.Value = new decimal(new int[] {
            14,
            0,
            0,
            0});
            this.hourInput.ValueChanged += new System.EventHandler(this.HandleHourChanged);
            // 
            // labelCountdown
            // 
            this.labelCountdown.AutoSize = true;
            this.labelCountdown.Location = new System.Drawing.Point(82, 8);
            this.labelCountdown.Name = StringTable.LookupTable.GetString(10432);
            this.labelCountdown.Size = new System.Drawing.Size(19, 13);
            this.labelCountdown.TabIndex = 19;
            this.labelCountdown.Text = StringTable.LookupTable.GetString(8242);
            // 
            // clockTimer
            // 
            this.clockTimer.Interval = 1000;
            this.clockTimer.Tick += new System.EventHandler(this.HandleClockTick);
            // 
            // buttonMessage
            // 
            this.buttonMessage.Location = new System.Drawing.Point(962, 162);
            this.buttonMessage.Name = StringTable.LookupTable.GetString(10450);
            this.buttonMessage.Size = new System.Drawing.Size(75, 23);
            this.buttonMessage.TabIndex = 22;
            this.buttonMessage.Text = StringTable.LookupTable.GetString(10496);
            this.buttonMessage.UseVisualStyleBackColor = true;
            this.buttonMessage.Click += new System.EventHandler(this.ShowMessageForm);
            // 
            // buttonMoreReminders
            // 
            this.buttonMoreReminders.Location = new System.Drawing.Point(948, 190);
            this.buttonMoreReminders.Name = StringTable.LookupTable.GetString(10510);
            this.buttonMoreReminders.Size = new System.Drawing.Size(97, 23);
            this.buttonMoreReminders.TabIndex = 23;
            this.buttonMoreReminders.Text = StringTable.LookupTable.GetString(6554);
            this.buttonMoreReminders.UseVisualStyleBackColor = true;
            this.buttonMoreReminders.Click += new System.EventHandler(this.ShowMoreReminders);
            // 
            // checkTimer
            // 
            this.checkTimer.Enabled = true;
            this.checkTimer.Tick += new System.EventHandler(this.CheckReminders);
            // 
            // FormReminderBase
            // 
            this.AcceptButton = this.buttonRun;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1046, 520);
            this.Controls.Add(this.buttonMoreReminders);
            this.Controls.Add(this.buttonMessage);
            this.Controls.Add(this.panelClock);
            this.Controls.Add(this.buttonMoveDown);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.buttonMoveUp);
            this.Controls.Add(this.labelFile);
            this.Controls.Add(this.buttonRun);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.intervalInput);
            this.Controls.Add(this.checkBoxShowReadFailures);
            this.Controls.Add(this.checkBoxAutoRun);
            this.Controls.Add(this.groupBoxMain);
            this.KeyPreview = true;
            this.Name = StringTable.LookupTable.GetString(10560);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HandleFormClosing);
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.Resize += new System.EventHandler(this.HandleResize);
            this.groupBoxMain.ResumeLayout(false);
            this.groupBoxMain.PerformLayout();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRangeRatio)).EndInit();
            this.groupBoxPasswords.ResumeLayout(false);
            this.groupBoxPasswords.PerformLayout();
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.panelSettings.ResumeLayout(false);
            this.panelSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intervalInput)).EndInit();
            this.panelClock.ResumeLayout(false);
            this.panelClock.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.minuteInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hourInput)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		
		
	}
}
