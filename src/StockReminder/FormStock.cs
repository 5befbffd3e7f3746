/*
 * Runs a WinForms grid of stock codes in which each row's code decides a category and a market,
 * filled in at load and kept in step as the user edits. CaseInit binds the grid, names the columns
 * handed to SetGdvLoadSaveIndexs and builds the EmMarket object over that grid. OnFormLoad may
 * show an agreement dialog, fills rows that lack a category, and only then subscribes to cell
 * changes. GdvCellValueChanged routes edits: a new code goes through GenCatMarketFromCode, and a
 * new category goes through GenMarketFromCat, which can fall back to GenMarketFromCode. Cell and
 * column names, categories and markets all come from StringTable.LookupTable.aHmRHEO1HM entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Resources;

using ReminderBase;

namespace StockReminder
{
    /// <summary>
    /// Stock variant of FormReminderBase: it fills the base's EntryGrid, conffile, tburl,
    /// regchecksufix and mkt members and supplies the code-to-category-and-market rules and the
    /// grid layout.
    /// </summary>
    public class FormStock : FormReminderBase
    {
        public FormStock()
        {
            InitializeComponent();
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            // If the user declines, the process exits at once with code 0; otherwise the "do not
            // show again" box decides whether the dialog appears on the next load.
            if (ShowAgreement)
            {
                FormAgreementReminder agreementForm = new FormAgreementReminder();
                agreementForm.SetSrc(StringTable.LookupTable.aHmRHEO1HM(0));
                agreementForm.ShowDialog();
                if (!agreementForm.agree)
                {
                    Environment.Exit(0);
                }
                ShowAgreement = !agreementForm.checkBoxNotShowAgain.Checked;
                agreementForm.Dispose();
            }

            // Rows whose category cell already has a value keep it. A row whose code is empty or
            // fails IsNumeric gets empty strings in both cells, because both locals start empty
            // and GenCatMarketFromCode returns without touching them.
            foreach (DataGridViewRow row in EntryGrid.Rows)
            {
                if (CellHasValue(row.Cells[StringTable.LookupTable.aHmRHEO1HM(14)]))
                {
                    continue;
                }
                string cat = "";
                string market = "";
                GenCatMarketFromCode(row, ref cat, ref market);
                row.Cells[StringTable.LookupTable.aHmRHEO1HM(14)].Value = cat;
                row.Cells[StringTable.LookupTable.aHmRHEO1HM(24)].Value = market;
            }

            // Attached only after the fill loop, because setting a cell's Value raises
            // CellValueChanged and the loop's own writes would otherwise reach the handler.
            EntryGrid.CellValueChanged += new DataGridViewCellEventHandler(dgv_CellValueChanged);
        }

        protected override void CaseInit()
        {
            // EmMarket below receives this grid, and OnFormLoad and GdvCellValueChanged work on
            // EntryGrid, so it has to be assigned before any of them.
            EntryGrid = dgvSymbols;

            // By the Name each column gets in InitializeComponent these are colCode, colCat,
            // colMarket, colName, colLow, colHigh, colSetting3 and colRemark; the other eleven
            // columns are not listed.
            string[] comcolnames = new string[] {
                StringTable.LookupTable.aHmRHEO1HM(360),
                StringTable.LookupTable.aHmRHEO1HM(14),
                StringTable.LookupTable.aHmRHEO1HM(24),
                StringTable.LookupTable.aHmRHEO1HM(52),
                StringTable.LookupTable.aHmRHEO1HM(1884),
                StringTable.LookupTable.aHmRHEO1HM(1910),
                StringTable.LookupTable.aHmRHEO1HM(160),
                StringTable.LookupTable.aHmRHEO1HM(192)};
            SetGdvLoadSaveIndexs(comcolnames);

            conffile = StringTable.LookupTable.aHmRHEO1HM(1938);
            tburl = StringTable.LookupTable.aHmRHEO1HM(1962);
            ReadMarketOneByOne = false;
            regchecksufix = StringTable.LookupTable.aHmRHEO1HM(2062);
            mkt = new EmMarket(EntryGrid);
            mkt.DetectProxy();
        }

        #region Static Helper Methods

        /// <summary>
        /// Accepts only a string of length 5 or 6 that int.Parse takes: "600519" passes, "1234"
        /// fails on length, "12a45" fails when the parse throws. The argument is cast to string, so
        /// callers must pass a string.
        /// </summary>
        private static bool IsNumeric(object obj)
        {
            int length = ((string)obj).Length;
            if (length != 5 && length != 6)
            {
                return false;
            }
            try
            {
                int.Parse((string)obj);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes cat and market only on success; on an empty or non-numeric code it returns early
        /// and leaves the caller's starting values in place. Checks run in a fixed order and the
        /// first match returns, so moving a group changes results for any code matching more than
        /// one prefix.
        /// </summary>
        public static void GenCatMarketFromCode(DataGridViewRow row, ref string cat, ref string market)
        {
            if (!CellHasValue(row.Cells[StringTable.LookupTable.aHmRHEO1HM(360)]))
            {
                return;
            }

            string code = row.Cells[StringTable.LookupTable.aHmRHEO1HM(360)].Value.ToString().Trim();
            if (!IsNumeric(code))
            {
                return;
            }

            // Every five-digit numeric code gets category entry 476 and market entry 1496 without
            // any prefix test.
            if (code.Length == 5)
            {
                cat = StringTable.LookupTable.aHmRHEO1HM(476);
                market = StringTable.LookupTable.aHmRHEO1HM(1496);
                return;
            }

            // Groups 3 to 8 reuse categories 426, 450 and 434, each once with market 2190 and once
            // with 2326. A category alone therefore does not fix the market, which is why
            // GenMarketFromCat falls back to the code for these.
            string[] prefixGroup1 = new string[] {
                StringTable.LookupTable.aHmRHEO1HM(2074), StringTable.LookupTable.aHmRHEO1HM(2082),
                StringTable.LookupTable.aHmRHEO1HM(2090), StringTable.LookupTable.aHmRHEO1HM(2100),
                StringTable.LookupTable.aHmRHEO1HM(2110), StringTable.LookupTable.aHmRHEO1HM(2120),
                StringTable.LookupTable.aHmRHEO1HM(2130), StringTable.LookupTable.aHmRHEO1HM(2140),
                StringTable.LookupTable.aHmRHEO1HM(2150), StringTable.LookupTable.aHmRHEO1HM(2160),
                StringTable.LookupTable.aHmRHEO1HM(2170), StringTable.LookupTable.aHmRHEO1HM(2180) };
            foreach (string prefix in prefixGroup1)
            {
                // IndexOf returning 0 means the code starts with this prefix.
                if (code.IndexOf(prefix) == 0)
                {
                    cat = StringTable.LookupTable.aHmRHEO1HM(460);
                    market = StringTable.LookupTable.aHmRHEO1HM(2190);
                    return;
                }
            }

            string[] prefixGroup2 = new string[] {
                StringTable.LookupTable.aHmRHEO1HM(2196), StringTable.LookupTable.aHmRHEO1HM(2206),
                StringTable.LookupTable.aHmRHEO1HM(2216), StringTable.LookupTable.aHmRHEO1HM(2226),
                StringTable.LookupTable.aHmRHEO1HM(2236), StringTable.LookupTable.aHmRHEO1HM(2246),
                StringTable.LookupTable.aHmRHEO1HM(2256), StringTable.LookupTable.aHmRHEO1HM(2266),
                StringTable.LookupTable.aHmRHEO1HM(2276), StringTable.LookupTable.aHmRHEO1HM(2286),
                StringTable.LookupTable.aHmRHEO1HM(2296), StringTable.LookupTable.aHmRHEO1HM(2306),
                StringTable.LookupTable.aHmRHEO1HM(2316) };
            foreach (string prefix in prefixGroup2)
            {
                if (code.IndexOf(prefix) == 0)
                {
                    cat = StringTable.LookupTable.aHmRHEO1HM(468);
                    market = StringTable.LookupTable.aHmRHEO1HM(2326);
                    return;
                }
            }

            string[] prefixGroup3 = new string[] {
                StringTable.LookupTable.aHmRHEO1HM(2332), StringTable.LookupTable.aHmRHEO1HM(2342),
                StringTable.LookupTable.aHmRHEO1HM(2352), StringTable.LookupTable.aHmRHEO1HM(2362) };
            foreach (string prefix in prefixGroup3)
            {
                if (code.IndexOf(prefix) == 0)
                {
                    cat = StringTable.LookupTable.aHmRHEO1HM(426);
                    market = StringTable.LookupTable.aHmRHEO1HM(2190);
                    return;
                }
            }

            string[] prefixGroup4 = new string[] {
                StringTable.LookupTable.aHmRHEO1HM(2372), StringTable.LookupTable.aHmRHEO1HM(2382),
                StringTable.LookupTable.aHmRHEO1HM(2392), StringTable.LookupTable.aHmRHEO1HM(2402) };
            foreach (string prefix in prefixGroup4)
            {
                if (code.IndexOf(prefix) == 0)
                {
                    cat = StringTable.LookupTable.aHmRHEO1HM(450);
                    market = StringTable.LookupTable.aHmRHEO1HM(2190);
                    return;
                }
            }

            string[] prefixGroup5 = new string[] {
                StringTable.LookupTable.aHmRHEO1HM(2412), StringTable.LookupTable.aHmRHEO1HM(2422),
                StringTable.LookupTable.aHmRHEO1HM(2432), StringTable.LookupTable.aHmRHEO1HM(2442),
                StringTable.LookupTable.aHmRHEO1HM(2452), StringTable.LookupTable.aHmRHEO1HM(2462),
                StringTable.LookupTable.aHmRHEO1HM(2472), StringTable.LookupTable.aHmRHEO1HM(2482),
                StringTable.LookupTable.aHmRHEO1HM(2492), StringTable.LookupTable.aHmRHEO1HM(2502),
                StringTable.LookupTable.aHmRHEO1HM(2512), StringTable.LookupTable.aHmRHEO1HM(2522),
                StringTable.LookupTable.aHmRHEO1HM(2532) };
            foreach (string prefix in prefixGroup5)
            {
                if (code.IndexOf(prefix) == 0)
                {
                    cat = StringTable.LookupTable.aHmRHEO1HM(434);
                    market = StringTable.LookupTable.aHmRHEO1HM(2190);
                    return;
                }
            }

            string[] prefixGroup6 = new string[] {
                StringTable.LookupTable.aHmRHEO1HM(2542), StringTable.LookupTable.aHmRHEO1HM(2552),
                StringTable.LookupTable.aHmRHEO1HM(2562), StringTable.LookupTable.aHmRHEO1HM(2572),
                StringTable.LookupTable.aHmRHEO1HM(2582) };
            foreach (string prefix in prefixGroup6)
            {
                if (code.IndexOf(prefix) == 0)
                {
                    cat = StringTable.LookupTable.aHmRHEO1HM(426);
                    market = StringTable.LookupTable.aHmRHEO1HM(2326);
                    return;
                }
            }

            string[] prefixGroup7 = new string[] { StringTable.LookupTable.aHmRHEO1HM(2592) };
            foreach (string prefix in prefixGroup7)
            {
                if (code.IndexOf(prefix) == 0)
                {
                    cat = StringTable.LookupTable.aHmRHEO1HM(450);
                    market = StringTable.LookupTable.aHmRHEO1HM(2326);
                    return;
                }
            }

            string[] prefixGroup8 = new string[] {
                StringTable.LookupTable.aHmRHEO1HM(2602), StringTable.LookupTable.aHmRHEO1HM(2612),
                StringTable.LookupTable.aHmRHEO1HM(2622), StringTable.LookupTable.aHmRHEO1HM(2632),
                StringTable.LookupTable.aHmRHEO1HM(2642), StringTable.LookupTable.aHmRHEO1HM(2652),
                StringTable.LookupTable.aHmRHEO1HM(2662), StringTable.LookupTable.aHmRHEO1HM(2672),
                StringTable.LookupTable.aHmRHEO1HM(2682), StringTable.LookupTable.aHmRHEO1HM(2692),
                StringTable.LookupTable.aHmRHEO1HM(2702), StringTable.LookupTable.aHmRHEO1HM(2712),
                StringTable.LookupTable.aHmRHEO1HM(2722) };
            foreach (string prefix in prefixGroup8)
            {
                if (code.IndexOf(prefix) == 0)
                {
                    cat = StringTable.LookupTable.aHmRHEO1HM(434);
                    market = StringTable.LookupTable.aHmRHEO1HM(2326);
                    return;
                }
            }

            // Reached only by six-digit codes that match no prefix. Leading zeros vanish in the
            // parse: "300123" gives 300123, which is at least 300000, so market 2326; "000123"
            // gives 123, so market 2190.
            cat = StringTable.LookupTable.aHmRHEO1HM(442);
            if (int.Parse(code) >= 300000)
            {
                market = StringTable.LookupTable.aHmRHEO1HM(2326);
            }
            else
            {
                market = StringTable.LookupTable.aHmRHEO1HM(2190);
            }
        }

        /// <summary>
        /// Called when the chosen category is not one that maps straight to a market. It writes
        /// only the market cell and never the category, so the user's choice stays.
        /// </summary>
        private static void GenMarketFromCode(DataGridViewRow row)
        {
            if (!CellHasValue(row.Cells[StringTable.LookupTable.aHmRHEO1HM(360)]))
            {
                return;
            }

            // Trimmed like GenCatMarketFromCode, so surrounding spaces do not break the length check.
            string code = row.Cells[StringTable.LookupTable.aHmRHEO1HM(360)].Value.ToString().Trim();
            if (!IsNumeric(code))
            {
                return;
            }

            // Category 442 uses the same 300000 threshold as the fallback in GenCatMarketFromCode,
            // without consulting any prefix group.
            string cat = row.Cells[StringTable.LookupTable.aHmRHEO1HM(14)].Value.ToString();
            if (cat == StringTable.LookupTable.aHmRHEO1HM(442))
            {
                if (int.Parse(code) >= 300000)
                {
                    row.Cells[StringTable.LookupTable.aHmRHEO1HM(24)].Value = StringTable.LookupTable.aHmRHEO1HM(2326);
                }
                else
                {
                    row.Cells[StringTable.LookupTable.aHmRHEO1HM(24)].Value = StringTable.LookupTable.aHmRHEO1HM(2190);
                }
                return;
            }

            // Only the market from the code's own prefix group is used; the category derived here
            // is discarded.
            string genCat = "";
            string market = "";
            GenCatMarketFromCode(row, ref genCat, ref market);
            // A code starting with entry 2140 falls in prefix group 1, which gives market 2190.
            // When the row's category is 468, market 2326 replaces it.
            if (code.IndexOf(StringTable.LookupTable.aHmRHEO1HM(2140)) == 0 &&
                cat == StringTable.LookupTable.aHmRHEO1HM(468))
            {
                market = StringTable.LookupTable.aHmRHEO1HM(2326);
            }
            row.Cells[StringTable.LookupTable.aHmRHEO1HM(24)].Value = market;
        }

        /// <summary>
        /// Categories 460, 468 and 476 each map to one market directly; any other category,
        /// including an empty one, goes through GenMarketFromCode.
        /// </summary>
        public static void GenMarketFromCat(DataGridViewRow row)
        {
            string cat = row.Cells[StringTable.LookupTable.aHmRHEO1HM(14)].Value.ToString();
            if (cat == StringTable.LookupTable.aHmRHEO1HM(460))
            {
                row.Cells[StringTable.LookupTable.aHmRHEO1HM(24)].Value = StringTable.LookupTable.aHmRHEO1HM(2190);
            }
            else if (cat == StringTable.LookupTable.aHmRHEO1HM(468))
            {
                row.Cells[StringTable.LookupTable.aHmRHEO1HM(24)].Value = StringTable.LookupTable.aHmRHEO1HM(2326);
            }
            else if (cat == StringTable.LookupTable.aHmRHEO1HM(476))
            {
                row.Cells[StringTable.LookupTable.aHmRHEO1HM(24)].Value = StringTable.LookupTable.aHmRHEO1HM(1496);
            }
            else
            {
                GenMarketFromCode(row);
            }
        }

        #endregion

        /// <summary>
        /// The threshold check runs for every edited cell before routing. Only edits to the code
        /// column or the category column change other cells.
        /// </summary>
        protected override void GdvCellValueChanged(DataGridViewCellEventArgs e)
        {
            CheckPriceHighLowThrehold(e);

            DataGridViewRow curRow = EntryGrid.Rows[e.RowIndex];
            string cat = "";
            // If the code is empty or not numeric, GenCatMarketFromCode leaves these untouched, so
            // the row gets an empty category and market entry 352.
            string market = StringTable.LookupTable.aHmRHEO1HM(352);

            if (e.ColumnIndex == EntryGrid.Columns[StringTable.LookupTable.aHmRHEO1HM(360)].Index)
            {
                GenCatMarketFromCode(curRow, ref cat, ref market);
                curRow.Cells[StringTable.LookupTable.aHmRHEO1HM(14)].Value = cat;
                curRow.Cells[StringTable.LookupTable.aHmRHEO1HM(24)].Value = market;
            }
            else if (e.ColumnIndex == EntryGrid.Columns[StringTable.LookupTable.aHmRHEO1HM(14)].Index)
            {
                // The name cell is cleared when the category changes, before the market is
                // regenerated.
                curRow.Cells[StringTable.LookupTable.aHmRHEO1HM(52)].Value = "";
                GenMarketFromCat(curRow);
            }
        }

        #region Designer methods

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView dgvSymbols;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCode;
        private System.Windows.Forms.DataGridViewComboBoxColumn colCat;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMarket;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChange;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLow;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHigh;
        private System.Windows.Forms.DataGridViewTextBoxColumn colData4;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSetting3;
        private System.Windows.Forms.DataGridViewTextBoxColumn colData5;
        private System.Windows.Forms.DataGridViewTextBoxColumn colData6;
        private System.Windows.Forms.DataGridViewTextBoxColumn colData7;
        private System.Windows.Forms.DataGridViewTextBoxColumn colData8;
        private System.Windows.Forms.DataGridViewTextBoxColumn colData9;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colExtra1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRemark;

        /// <summary>
        /// Disposes the designer container, if one was created, only on an explicit dispose, then
        /// lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Builds the 19-column grid: colCat is a combo box offering the seven categories that
        /// GenCatMarketFromCode assigns, colMarket, colExtra1 and colDate are hidden, and the grey
        /// columns are read-only. Load is wired to OnFormLoad. Each SetChildIndex(…, 0) call brings
        /// its control to the front, so dgvSymbols, set last, ends up in front of panelClock and
        /// label6.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvSymbols = new System.Windows.Forms.DataGridView();
            this.colCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCat = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colMarket = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChange = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHigh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colData4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSetting3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colData5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colData6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colData7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colData8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colData9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colExtra1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSymbols)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvSymbols
            // 
            this.dgvSymbols.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvSymbols.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSymbols.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSymbols.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCode,
            this.colCat,
            this.colMarket,
            this.colName,
            this.colPrice,
            this.colChange,
            this.colLow,
            this.colHigh,
            this.colData4,
            this.colSetting3,
            this.colData5,
            this.colData6,
            this.colData7,
            this.colData8,
            this.colData9,
            this.colTime,
            this.colExtra1,
            this.colDate,
            this.colRemark});
            this.dgvSymbols.Location = new System.Drawing.Point(4, 226);
            this.dgvSymbols.Name = StringTable.LookupTable.aHmRHEO1HM(372);
            this.dgvSymbols.Size = new System.Drawing.Size(1044, 264);
            this.dgvSymbols.TabIndex = 22;
            // 
            // colCode
            // 
            this.colCode.HeaderText = StringTable.LookupTable.aHmRHEO1HM(410);
            this.colCode.Name = StringTable.LookupTable.aHmRHEO1HM(360);
            // 
            // colCat
            // 
            this.colCat.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colCat.HeaderText = StringTable.LookupTable.aHmRHEO1HM(418);
            this.colCat.Items.AddRange(new object[] {
            StringTable.LookupTable.aHmRHEO1HM(426),
            StringTable.LookupTable.aHmRHEO1HM(434),
            StringTable.LookupTable.aHmRHEO1HM(442),
            StringTable.LookupTable.aHmRHEO1HM(450),
            StringTable.LookupTable.aHmRHEO1HM(460),
            StringTable.LookupTable.aHmRHEO1HM(468),
            StringTable.LookupTable.aHmRHEO1HM(476)});
            this.colCat.Name = StringTable.LookupTable.aHmRHEO1HM(14);
            this.colCat.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCat.Width = 39;
            // 
            // colMarket
            // 
            this.colMarket.HeaderText = StringTable.LookupTable.aHmRHEO1HM(486);
            this.colMarket.Name = StringTable.LookupTable.aHmRHEO1HM(24);
            this.colMarket.Visible = false;
            // 
            // colName
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.colName.DefaultCellStyle = dataGridViewCellStyle1;
            this.colName.HeaderText = StringTable.LookupTable.aHmRHEO1HM(494);
            this.colName.Name = StringTable.LookupTable.aHmRHEO1HM(52);
            this.colName.ReadOnly = true;
            // 
            // colPrice
            // 
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.colPrice.DefaultCellStyle = dataGridViewCellStyle2;
            this.colPrice.HeaderText = StringTable.LookupTable.aHmRHEO1HM(502);
            this.colPrice.Name = StringTable.LookupTable.aHmRHEO1HM(510);
            this.colPrice.ReadOnly = true;
            // 
            // colChange
            // 
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.colChange.DefaultCellStyle = dataGridViewCellStyle3;
            this.colChange.HeaderText = StringTable.LookupTable.aHmRHEO1HM(530);
            this.colChange.Name = StringTable.LookupTable.aHmRHEO1HM(538);
            this.colChange.ReadOnly = true;
            // 
            // colLow
            // 
            this.colLow.HeaderText = StringTable.LookupTable.aHmRHEO1HM(2732);
            this.colLow.Name = StringTable.LookupTable.aHmRHEO1HM(1884);
            // 
            // colHigh
            // 
            this.colHigh.HeaderText = StringTable.LookupTable.aHmRHEO1HM(2748);
            this.colHigh.Name = StringTable.LookupTable.aHmRHEO1HM(1910);
            // 
            // colData4
            // 
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.colData4.DefaultCellStyle = dataGridViewCellStyle4;
            this.colData4.HeaderText = StringTable.LookupTable.aHmRHEO1HM(608);
            this.colData4.Name = StringTable.LookupTable.aHmRHEO1HM(622);
            this.colData4.ReadOnly = true;
            // 
            // colSetting3
            // 
            this.colSetting3.HeaderText = StringTable.LookupTable.aHmRHEO1HM(638);
            this.colSetting3.Name = StringTable.LookupTable.aHmRHEO1HM(160);
            // 
            // colData5
            // 
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.colData5.DefaultCellStyle = dataGridViewCellStyle5;
            this.colData5.HeaderText = StringTable.LookupTable.aHmRHEO1HM(658);
            this.colData5.Name = StringTable.LookupTable.aHmRHEO1HM(666);
            this.colData5.ReadOnly = true;
            // 
            // colData6
            // 
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.colData6.DefaultCellStyle = dataGridViewCellStyle6;
            this.colData6.HeaderText = StringTable.LookupTable.aHmRHEO1HM(694);
            this.colData6.Name = StringTable.LookupTable.aHmRHEO1HM(702);
            this.colData6.ReadOnly = true;
            // 
            // colData7
            // 
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.colData7.DefaultCellStyle = dataGridViewCellStyle7;
            this.colData7.HeaderText = StringTable.LookupTable.aHmRHEO1HM(726);
            this.colData7.Name = StringTable.LookupTable.aHmRHEO1HM(738);
            this.colData7.ReadOnly = true;
            // 
            // colData8
            // 
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.colData8.DefaultCellStyle = dataGridViewCellStyle8;
            this.colData8.HeaderText = StringTable.LookupTable.aHmRHEO1HM(760);
            this.colData8.Name = StringTable.LookupTable.aHmRHEO1HM(772);
            this.colData8.ReadOnly = true;
            // 
            // colData9
            // 
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.colData9.DefaultCellStyle = dataGridViewCellStyle9;
            this.colData9.HeaderText = StringTable.LookupTable.aHmRHEO1HM(792);
            this.colData9.Name = StringTable.LookupTable.aHmRHEO1HM(808);
            this.colData9.ReadOnly = true;
            // 
            // colTime
            // 
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.colTime.DefaultCellStyle = dataGridViewCellStyle10;
            this.colTime.HeaderText = StringTable.LookupTable.aHmRHEO1HM(822);
            this.colTime.Name = StringTable.LookupTable.aHmRHEO1HM(834);
            this.colTime.ReadOnly = true;
            // 
            // colExtra1
            // 
            this.colExtra1.HeaderText = StringTable.LookupTable.aHmRHEO1HM(846);
            this.colExtra1.Name = StringTable.LookupTable.aHmRHEO1HM(862);
            this.colExtra1.Visible = false;
            // 
            // colDate
            // 
            this.colDate.HeaderText = StringTable.LookupTable.aHmRHEO1HM(896);
            this.colDate.Name = StringTable.LookupTable.aHmRHEO1HM(904);
            this.colDate.Visible = false;
            // 
            // colRemark
            // 
            this.colRemark.HeaderText = StringTable.LookupTable.aHmRHEO1HM(916);
            this.colRemark.Name = StringTable.LookupTable.aHmRHEO1HM(192);
            // 
            // FormStock
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1055, 502);
            this.Controls.Add(this.dgvSymbols);
            this.Name = StringTable.LookupTable.aHmRHEO1HM(2764);
            this.Text = StringTable.LookupTable.aHmRHEO1HM(2786);
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.Controls.SetChildIndex(this.panelClock, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.dgvSymbols, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSymbols)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Designer methods
    }
}
