/*
 * Backs a Windows Forms reminder window whose derived forms supply the data grid, the config file
 * name and the per-cell checks. When the form loads, the derived form's setup runs first, then the
 * saved configuration is loaded, registration codes are checked and the clock panel is updated.
 * Each registration row pairs a name box with a code box, and the code is compared with part of an
 * MD5 hash of the name. Grid edits go to a derived-form hook, guarded by a re-entrancy flag and a
 * load flag.
 */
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
        /// <summary>
        /// Row controls are held in parallel lists, so entry i of each list belongs to the same
        /// row; the count of this list sets how many rows the registration loops visit.
        /// </summary>
        private List<CheckBox> checkBoxes;
        public List<ComboBox> cbCarriers;
        public List<TextBox> tbCells;
        public List<TextBox> tbPasswds;
        List<TextBox> rowLabelTextBoxes;
        List<Label> labels;

        protected DataGridView EntryGrid;
        /// <summary>
        /// Grid column indexes in the order given to SetGdvLoadSaveIndexs.
        /// </summary>
        private List<int> gdvSaveLoadIndex;
        /// <summary>
        /// Stays false until set elsewhere, so grid edits made before then skip the change hook.
        /// </summary>
        protected bool gdvLoaded;
        protected string conffile;
        protected bool gdvInChecking;
        /// <summary>
        /// Appended to the name before hashing, so changing it changes which codes are accepted.
        /// </summary>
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

        bool rememberMinOption;
        bool minimizeToTaskbar;
        protected Icon ico;
        private List<ClockInfo> clockEntries;
        int restoredWidth;
        int restoredHeight;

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
            minimizeToTaskbar = true;
            clockEntries = new List<ClockInfo>();
            InitializeComponent();
            // The order of these Add calls sets the row pairing: index 0 pairs textBoxCell1 with
            // textBoxPasswd2 and labelRow2, and index 1 pairs textBoxCell2 with textBoxCell3 and
            // labelRow3.
            checkBoxes.Add(checkBoxRow1);
            checkBoxes.Add(checkBoxOption2);
            cbCarriers.Add(comboBoxCarrier2);
            cbCarriers.Add(comboBoxCarrier1);
            tbCells.Add(textBoxCell1);
            tbCells.Add(textBoxCell2);
            tbPasswds.Add(textBoxPasswd1);
            tbPasswds.Add(textBoxPasswd3);
            rowLabelTextBoxes.Add(textBoxPasswd2);
            rowLabelTextBoxes.Add(textBoxCell3);
            labels.Add(labelRow2);
            labels.Add(labelRow3);
            using (Stream stream = Properties.Resources.ResourceManager.GetStream("icoicon"))
            {
                ico = new Icon(stream);
            }
        }
       
        /// <summary>
        /// Each call appends the indexes, so a second call adds them again; a name with no matching
        /// column raises an exception partway, and the indexes already added stay.
        /// </summary>
        protected void SetGdvLoadSaveIndexs(string[] colnames)
        {
            foreach (string colname in colnames)
            {
                gdvSaveLoadIndex.Add(EntryGrid.Columns[colname].Index);
            }
        }

        protected void CheckPriceHighLowThrehold(DataGridViewCellEventArgs e)
        {
            // Only edits to the two looked-up columns are handled; all other columns return at
            // once.
            if (e.ColumnIndex != EntryGrid.Columns[StringTable.LookupTable.aHmRHEO1HM(1884)].Index
                && e.ColumnIndex != EntryGrid.Columns[StringTable.LookupTable.aHmRHEO1HM(1910)].Index)
                return;
            DataGridViewRow r = EntryGrid.Rows[e.RowIndex];

            try
            {
                // An empty cell or text that is not a decimal throws, and the empty catch hides
                // it, so no sound plays until both cells parse.
                decimal low = decimal.Parse(r.Cells[StringTable.LookupTable.aHmRHEO1HM(1884)].Value.ToString());
                decimal high = decimal.Parse(r.Cells[StringTable.LookupTable.aHmRHEO1HM(1910)].Value.ToString());
                // Equal values also count, so low 10 and high 10 play the sound just as low 10 and
                // high 5 do.
                if (high <= low)
                {
                    PlaySound(null, null);
                }
            }
            catch
            {
            }
            // The edited cell turns yellow whether or not the values parsed or the sound played.
            r.Cells[e.ColumnIndex].Style.BackColor = Color.Yellow;
        }

        /// <summary>
        /// A permanent code is tried first, with an empty date in the hash input, and then a dated
        /// code.
        /// </summary>
        private bool IsRegistrationValid(string name, string regcheck)
        {
            if (VerifyRegistrationHash(name, regcheck, ""))
                return true;

            if (IsDateRegistrationValid(name, regcheck))
                return true;
            return false;
        }

        /// <summary>
        /// The code is an eight-digit date followed by the hash part, so a code shorter than 8
        /// characters is rejected before any parsing.
        /// </summary>
        private bool IsDateRegistrationValid(string name, string regcheck)
        {
            string day;
            string md5;
            if (regcheck.Length < 8)
            {
                return false;
            }
            day = regcheck.Substring(0, 8);
            md5 = regcheck.Substring(8 );
            //day要大于今天
            try
            {
                int n = int.Parse(day);
                int year = n / 10000;
                // The date is split as yyyyMMdd: the year is n / 10000, the month is n mod 10000 /
                // 100 and the day is n mod 100; a month or day out of range makes DateTime throw,
                // which returns false.
                int month = (n - n / 10000 * 10000) / 100;
                int date = n % 100;
                
                if (new DateTime(year,month,date) <= DateTime.Now)
                {
                    return false;
                }
            }
            catch 
            {
                return false;
            }
            // The date digits also go into the hash input, so the same hash part does not pass
            // with a different date.
            return VerifyRegistrationHash(name,md5,day);
        }

        private bool VerifyRegistrationHash(string name, string md5, string day)
        {
            int i;
            int sum = 0;
            int baseLength;
            int pos;
            // The name's character codes are summed to choose which slice of the hash the code
            // must match.
            for (i = 0; i < name.Length; i++)
            {
                sum += name[i];
            }
            // pos falls in 3..9 and the length in 7..11; for name "ab" the sum is 195, so pos = 6
            // + 3 = 9 and the length is 7 + 0 = 7.
            pos = sum % 7 + 3;
            baseLength = 7 + sum % 5;
            var md5str = new MD5CryptoServiceProvider();
            var res = md5str.ComputeHash(Encoding.UTF8.GetBytes(name + regchecksufix + day));
            // BitConverter gives uppercase hex pairs split by hyphens, for example 47 characters
            // for 16 bytes, so the code must include the hyphens that fall inside the slice.
            string base64key = BitConverter.ToString(res);
            if (md5.Equals(base64key.Substring(pos, baseLength)))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true as soon as any row label shows "*", the mark RefreshPasswordMasks gives to
        /// a valid row.
        /// </summary>
        private bool HasMatchingLabelText()
        {
            int i;
            for (i = 0; i < checkBoxes.Count; i++)
            {
                if (!labels[i].Text.Equals("*"))
                    continue;
                return true;
            }
            return false;
        }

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
                // A row with both boxes empty has its label cleared and is neither marked valid
                // nor invalid.
                if (name.Length == 0 && md5.Length == 0)
                {
                    lb.Text = "";
                    continue;
                }
                if (IsRegistrationValid(name, md5))
                {
                    lb.Text = "*";
                    // A valid code is masked with '*', and an invalid one is shown in plain text
                    // by setting '\0'.
                    centertb.PasswordChar = '*';
                }
                else
                {
                    lb.Text = "×";
                    centertb.PasswordChar = '\0';
                }
            }
            // labelMessage is set only when at least one row is valid; otherwise it keeps its
            // current text.
            if (!HasMatchingLabelText())
                return;
            labelMessage.Text = "已注册";
        }

        protected void dgv_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (!gdvLoaded)
                return;
            // The derived form's hook writes other cells of the row, which raises CellValueChanged
            // again. This flag stops that nested call from re-running the checks.
            if (gdvInChecking)
                return;

            // Under Mono a value typed into the new row is stored only after this event, so the
            // hook runs once the row has been added.
            if (EntryGrid.Rows[e.RowIndex].IsNewRow)
            {
                // Deferred to the message loop, by which time the row has been committed; if it is
                // still the new row, the call is dropped.
                BeginInvoke(new Action(() => { if (!EntryGrid.Rows[e.RowIndex].IsNewRow) dgv_CellValueChanged(sender, e); }));
                return;
            }

            // Set before the hook and cleared after it, so only the outer call runs the checks.
            gdvInChecking = true;
            GdvCellValueChanged(e);
            gdvInChecking = false;
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            // The derived form binds its grid and conffile first, then the configuration is loaded
            // so that the registration check and the clock panel see the saved values.
            CaseInit();
            LoadConfig();
            // Called directly with null sender and args, and it uses neither.
            RefreshPasswordMasks(null, null);
            UpdateClockPanel();
        }

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private GroupBox groupBoxMain;
        private Label labelMessage;
        private CheckBox checkBoxAutoRun;
        private Button buttonRun;
        private NumericUpDown intervalInput;
        private Label labelStatus;
        private Button buttonTestSound;
        private Button buttonChooseSound;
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
        private CheckBox checkBoxShowMailFailure;
        private CheckBox checkBoxOption2;
        private ComboBox comboBoxCarrier1;
        private TextBox textBoxCell2;
        private TextBox textBoxPasswd3;
        private TextBox textBoxCell3;
        private System.Windows.Forms.Timer reminderTimer;
        private Button buttonMessage;
        private Label labelRow3;
        private Label labelCarrier;
        private CheckBox checkBoxShowReadFailures;
        private Label labelRow4;
        private Label labelCell;
        private Button buttonMoveUp;
        private Button buttonMoveDown;
        protected Label label6;
        private Panel panelTop;
        private Label labelTitle;
        private Label labelFooter;
        protected NotifyIcon notifyIcon1;
        private CheckBox checkBoxShowMessage;
        private CheckBox checkBoxPlaySound;
        private CheckBox checkBoxClock;
        private Label labelNote;
        private TextBox clockMessageInput;
        private NumericUpDown minuteInput;
        private NumericUpDown hourInput;
        private Label labelCountdown;
        private System.Windows.Forms.Timer clockTimer;
        protected Panel panelClock;
        public NumericUpDown numericUpDownRangeRatio;
        private Button buttonMoreReminders;
        private System.Windows.Forms.Timer checkTimer;
    }
}
