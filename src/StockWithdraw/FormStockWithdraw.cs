/*
 * Shows a grid of stock codes for drawdown reminders on top of FormWithdrawBase. CaseInit binds
 * dgvSymbols as EntryGrid, registers the ten columns to load and save, sets the config path and
 * creates the market object from the grid. On Load, the form may first show an agreement dialog,
 * then fills category and market for rows with an empty category, and only then attaches the
 * cell-change handler. GdvCellValueChanged keeps category and market in step with a changed code
 * or category cell, then calls CalcWdPrice. Load iterates EntryGrid, so it depends on CaseInit
 * having assigned it.
 */
using ReminderBase;
using StockReminder;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace StockWithdraw
{
    public class FormStockWithdraw : FormWithdrawBase
    {
        public FormStockWithdraw()
        {
            InitializeComponent();
        }

        private void FormStockWithdraw_Load(object sender, EventArgs e)
        {

            // Declining the agreement ends the whole process through Environment.Exit, so nothing
            // after this point runs.
            if (ShowAgreement)
            {
                FormAgreementWithdraw agreementForm = new FormAgreementWithdraw();
                agreementForm.SetSrc(@"document\agreement_withdraw");
                agreementForm.ShowDialog();
                if (!agreementForm.agree)
                    Environment.Exit(0);

                // Ticking the checkbox sets ShowAgreement to false, and the dialog is skipped
                // while that holds.
                ShowAgreement = !agreementForm.checkBoxNotShowAgain.Checked;
                // The dialog is disposed only after its agree flag and checkbox have been read.
                agreementForm.Dispose();
            }

            string market = "";
            string cat = "";

            foreach (DataGridViewRow dgvr in EntryGrid.Rows)
            {
                // Rows that already have a category keep it. Only blank rows get category and market
                // from their code.
                if (FormReminderBase.CellHasValue(dgvr.Cells[StringTable.LookupTable.GetString(14)]))
                    continue;

                // Both values are reset for each row, so a row the generator leaves untouched gets
                // empty strings rather than the previous row's values.
                market = "";
                cat = "";
                StockReminder.FormStock.GenCatMarketFromCode(dgvr, ref cat, ref market);

                dgvr.Cells[StringTable.LookupTable.GetString(14)].Value = cat;

                dgvr.Cells[StringTable.LookupTable.GetString(24)].Value = market;
            }

            // The handler is attached only after the loop above, so filling category and market on
            // load doesn't trigger GdvCellValueChanged or price recalculation.
            EntryGrid.CellValueChanged += new DataGridViewCellEventHandler(dgv_CellValueChanged);
        }

        protected override void CaseInit()
        {
            // Assigned first because EmMarket is built from EntryGrid further down.
            EntryGrid = dgvSymbols;

            // This array goes as is to SetGdvLoadSaveIndexs, so changing its order or its
            // entries affects load and save.
            string[] columnNames = {
                StringTable.LookupTable.GetString(360),
                StringTable.LookupTable.GetString(14),
                StringTable.LookupTable.GetString(24),
                StringTable.LookupTable.GetString(52),
                "col_CostPrice",
                "col_Shl",
                StringTable.LookupTable.GetString(160),
                "col_TrailSPrice",
                "col_FundsChg",
                StringTable.LookupTable.GetString(192)
            };
            SetGdvLoadSaveIndexs(columnNames);

            conffile = @"mb_withdraw\conf.txt";
            tburl = @"https://sync-server.example";

            ReadMarketOneByOne = false;

            regchecksufix = "REGCHECK_SUFFIX_PLACEHOLDER";

            // The market object receives the grid already assigned above, and DetectProxy runs
            // once here during setup.
            mkt = new StockReminder.EmMarket(EntryGrid);
            mkt.DetectProxy();
        }

        protected override void GdvCellValueChanged(DataGridViewCellEventArgs e)
        {
            DataGridViewRow dgvr = EntryGrid.Rows[e.RowIndex];
            string market = "";
            string cat = "";

            // Columns are found by their Name string, not by field, so this test follows whatever
            // name GetString(360) returns.
            if (e.ColumnIndex == EntryGrid.Columns[StringTable.LookupTable.GetString(360)].Index)
            {
                StockReminder.FormStock.GenCatMarketFromCode(dgvr, ref cat, ref market);

                // Writing the category cell raises CellValueChanged again, which the base form's
                // gdvInChecking flag stops. Any category the user chose by hand is overwritten
                // when the code changes.
                dgvr.Cells[StringTable.LookupTable.GetString(14)].Value = cat;
                dgvr.Cells[StringTable.LookupTable.GetString(24)].Value = market;
            }
            else if (e.ColumnIndex == EntryGrid.Columns[StringTable.LookupTable.GetString(14)].Index)
            {
                // A direct category edit takes this branch instead of regenerating from the code.
                StockReminder.FormStock.GenMarketFromCat(dgvr);
            }
            // Runs after every cell change, including edits to columns that are neither code nor
            // category.
            CalcWdPrice(e);
        }

        /// <summary>
        /// Releases the designer container if there is one, then lets the base form release the
        /// rest.
        /// </summary>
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvSymbols = new System.Windows.Forms.DataGridView();
            this.colCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCat = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colMarket = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChange = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCostPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWithdraw = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.最近60日涨跌 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTrailStopPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.netPosition = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHighPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.overnight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.colCostPrice,
            this.colWithdraw,
            this.最近60日涨跌,
            this.colTrailStopPrice,
            this.netPosition,
            this.colHighPrice,
            this.overnight,
            this.colTime,
            this.column15,
            this.column16,
            this.column17,
            this.column18,
            this.column19,
            this.colDate,
            this.colRemark});
            this.dgvSymbols.Location = new System.Drawing.Point(12, 224);
            this.dgvSymbols.Name = "dgvSymbols";
            this.dgvSymbols.Size = new System.Drawing.Size(1050, 355);
            this.dgvSymbols.TabIndex = 30;
            // 
            // colCode
            // 
            this.colCode.HeaderText = "股票代码";
            this.colCode.Name = StringTable.LookupTable.GetString(360);
            // 
            // colCat
            // 
            this.colCat.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colCat.HeaderText = "市场代码";
            this.colCat.Items.AddRange(new object[] {
            StringTable.LookupTable.GetString(426),
            StringTable.LookupTable.GetString(434),
            StringTable.LookupTable.GetString(442),
            StringTable.LookupTable.GetString(450),
            StringTable.LookupTable.GetString(460),
            StringTable.LookupTable.GetString(468),
            StringTable.LookupTable.GetString(476)});
            this.colCat.Name = StringTable.LookupTable.GetString(14);
            this.colCat.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCat.Width = 39;
            // 
            // colMarket
            // 
            this.colMarket.HeaderText = "分类";
            this.colMarket.Name = StringTable.LookupTable.GetString(24);
            this.colMarket.Visible = false;
            // 
            // colName
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.colName.DefaultCellStyle = dataGridViewCellStyle1;
            this.colName.HeaderText = "最新行情";
            this.colName.Name = StringTable.LookupTable.GetString(52);
            this.colName.ReadOnly = true;
            // 
            // colPrice
            // 
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.colPrice.DefaultCellStyle = dataGridViewCellStyle2;
            this.colPrice.HeaderText = "建仓日持股价";
            this.colPrice.Name = StringTable.LookupTable.GetString(510);
            this.colPrice.ReadOnly = true;
            // 
            // colChange
            // 
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.colChange.DefaultCellStyle = dataGridViewCellStyle3;
            this.colChange.HeaderText = "从最高值回撤";
            this.colChange.Name = StringTable.LookupTable.GetString(538);
            this.colChange.ReadOnly = true;
            // 
            // colCostPrice
            // 
            this.colCostPrice.HeaderText = "手动清仓比例";
            this.colCostPrice.Name = "col_CostPrice";
            // 
            // colWithdraw
            // 
            this.colWithdraw.HeaderText = "备用";
            this.colWithdraw.Name = "col_Shl";
            // 
            // 最近60日涨跌
            // 
            this.最近60日涨跌.HeaderText = "最近60日涨跌";
            this.最近60日涨跌.Name = StringTable.LookupTable.GetString(160);
            // 
            // colTrailStopPrice
            // 
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.colTrailStopPrice.DefaultCellStyle = dataGridViewCellStyle4;
            this.colTrailStopPrice.HeaderText = "常规任务下的止盈日历";
            this.colTrailStopPrice.Name = "col_TrailSPrice";
            this.colTrailStopPrice.ReadOnly = true;
            // 
            // netPosition
            // 
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.netPosition.DefaultCellStyle = dataGridViewCellStyle5;
            this.netPosition.HeaderText = "卖出后净仓或加仓资金";
            this.netPosition.Name = StringTable.LookupTable.GetString(622);
            this.netPosition.ReadOnly = true;
            // 
            // colHighPrice
            // 
            this.colHighPrice.HeaderText = "卖出后净资金或买入持有资金";
            this.colHighPrice.Name = "col_FundsChg";
            // 
            // overnight
            // 
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.overnight.DefaultCellStyle = dataGridViewCellStyle6;
            this.overnight.HeaderText = "隔夜时间";
            this.overnight.Name = StringTable.LookupTable.GetString(702);
            this.overnight.ReadOnly = true;
            // 
            // colTime
            // 
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.colTime.DefaultCellStyle = dataGridViewCellStyle7;
            this.colTime.HeaderText = "促销日风控时间";
            this.colTime.Name = StringTable.LookupTable.GetString(834);
            this.colTime.ReadOnly = true;
            // 
            // column15
            // 
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.column15.DefaultCellStyle = dataGridViewCellStyle8;
            this.column15.HeaderText = "";
            this.column15.Name = StringTable.LookupTable.GetString(666);
            this.column15.ReadOnly = true;
            // 
            // column16
            // 
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.column16.DefaultCellStyle = dataGridViewCellStyle9;
            this.column16.HeaderText = "";
            this.column16.Name = StringTable.LookupTable.GetString(738);
            this.column16.ReadOnly = true;
            // 
            // column17
            // 
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.column17.DefaultCellStyle = dataGridViewCellStyle10;
            this.column17.HeaderText = "";
            this.column17.Name = StringTable.LookupTable.GetString(772);
            this.column17.ReadOnly = true;
            // 
            // column18
            // 
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.column18.DefaultCellStyle = dataGridViewCellStyle11;
            this.column18.HeaderText = "";
            this.column18.Name = StringTable.LookupTable.GetString(808);
            this.column18.ReadOnly = true;
            // 
            // column19
            // 
            this.column19.HeaderText = "";
            this.column19.Name = StringTable.LookupTable.GetString(862);
            this.column19.Visible = false;
            // 
            // colDate
            // 
            this.colDate.HeaderText = "";
            this.colDate.Name = StringTable.LookupTable.GetString(904);
            this.colDate.Visible = false;
            // 
            // colRemark
            // 
            this.colRemark.HeaderText = "";
            this.colRemark.Name = StringTable.LookupTable.GetString(192);
            // 
            // FormStockWithdraw
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1074, 591);
            this.Controls.Add(this.dgvSymbols);
            this.Name = "FormStockWithdraw";
            this.Text = "一闲股市盈利回撤提醒器";
            this.Load += new System.EventHandler(this.FormStockWithdraw_Load);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.panelClock, 0);
            this.Controls.SetChildIndex(this.dgvSymbols, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSymbols)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and the check in Dispose skips
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Holds 21 columns, of which only the ten in CaseInit's array are loaded and saved.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvSymbols;
        /// <summary>
        /// Field names can differ from column Names, as with colWithdraw named "col_Shl"; lookups
        /// use the Name.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colCode;
        /// <summary>
        /// A combo column whose cells are meant to hold one of its seven Items; the DataGridView
        /// reports any other value through its DataError event.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn colCat;
        /// <summary>
        /// Hidden from the user and filled only by code, on load and after code or category edits.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colMarket;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChange;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCostPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWithdraw;
        private System.Windows.Forms.DataGridViewTextBoxColumn 最近60日涨跌;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTrailStopPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn netPosition;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHighPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn overnight;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn column15;
        private System.Windows.Forms.DataGridViewTextBoxColumn column16;
        private System.Windows.Forms.DataGridViewTextBoxColumn column17;
        private System.Windows.Forms.DataGridViewTextBoxColumn column18;
        /// <summary>
        /// This column and colDate are hidden, and neither is in the load and save list.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn column19;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRemark;
    }
}
