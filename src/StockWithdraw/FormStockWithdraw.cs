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

            if (ShowAgreement)
            {
                FormAgreementWithdraw agreementForm = new FormAgreementWithdraw();
                agreementForm.SetSrc(@"document\agreement_withdraw");
                agreementForm.ShowDialog();
                // Declining ends the whole process at once, so the "don't show again" choice is
                // never saved in that case.
                if (!agreementForm.agree)
                    Environment.Exit(0);

                // This is reached only after the user agrees. Ticking the box turns the agreement
                // off for later runs.
                ShowAgreement = !agreementForm.checkBoxNotShowAgain.Checked;
                agreementForm.Dispose();
            }

            string market = "";
            string cat = "";

            foreach (DataGridViewRow dgvr in EntryGrid.Rows)
            {
                // Rows that already have a market keep it. Only blank rows get market and category
                // from their code.
                if (FormReminderBase.CellHasValue(dgvr.Cells[StringTable.LookupTable.GetString(14)]))
                    continue;

                // Reset for each row so one row's values never carry over to the next.
                market = "";
                cat = "";
                StockReminder.FormStock.GenCatMarketFromCode(dgvr, ref market, ref cat);

                dgvr.Cells[StringTable.LookupTable.GetString(14)].Value = market;

                dgvr.Cells[StringTable.LookupTable.GetString(24)].Value = cat;
            }

            // The handler is attached only after the loop above, so filling market and catlist on
            // load doesn't trigger GdvCellValueChanged or price recalculation.
            EntryGrid.CellValueChanged += new DataGridViewCellEventHandler(dgv_CellValueChanged);
        }

        protected override void CaseInit()
        {
            // EntryGrid must be set first, because the column mapping and EmMarket below both
            // depend on it.
            EntryGrid = sheng_yi_2;

            {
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

            }

            conffile = @"mb_withdraw\conf.txt";
            tburl = @"https://sync-server.example";

            ReadMarketOneByOne = false;

            regchecksufix = "REGCHECK_SUFFIX_PLACEHOLDER";

            mkt = new StockReminder.EmMarket(EntryGrid);
            mkt.DetectProxy();
        }

        protected override void GdvCellValueChanged(DataGridViewCellEventArgs e)
        {
            DataGridViewRow dgvr = EntryGrid.Rows[e.RowIndex];
            string market = "";
            string cat = "";

            if (e.ColumnIndex == EntryGrid.Columns[StringTable.LookupTable.GetString(360)].Index)
            {
                StockReminder.FormStock.GenCatMarketFromCode(dgvr, ref market, ref cat);

                // Writing the market cell raises CellValueChanged again, which re-enters this
                // method through the market branch. Any market the user chose by hand is
                // overwritten when the code changes.
                dgvr.Cells[StringTable.LookupTable.GetString(14)].Value = market;
                dgvr.Cells[StringTable.LookupTable.GetString(24)].Value = cat;
            }
            else if (e.ColumnIndex == EntryGrid.Columns[StringTable.LookupTable.GetString(14)].Index)
            {
                // A direct market edit takes this branch instead of regenerating from the code.
                StockReminder.FormStock.GenMarketFromCat(dgvr);
            }
            // This runs after every cell change, including cells in columns not handled above.
            CalcWdPrice(e);
        }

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
            this.sheng_yi_2 = new System.Windows.Forms.DataGridView();
            this.codeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.market = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.catlist = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SNAP_CURR_DIV = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buyprice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fallratio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BW_手动清仓比例 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BD_手动清仓比例 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.最近60日涨跌 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.calendar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.netPosition = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.netPositionCash = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.overnight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.holidayOrNot = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.sheng_yi_2)).BeginInit();
            this.SuspendLayout();
            // 
            // sheng_yi_2
            // 
            this.sheng_yi_2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sheng_yi_2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.sheng_yi_2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.sheng_yi_2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.codeDataGridViewTextBoxColumn,
            this.market,
            this.catlist,
            this.SNAP_CURR_DIV,
            this.buyprice,
            this.fallratio,
            this.BW_手动清仓比例,
            this.BD_手动清仓比例,
            this.最近60日涨跌,
            this.calendar,
            this.netPosition,
            this.netPositionCash,
            this.overnight,
            this.holidayOrNot,
            this.column15,
            this.column16,
            this.column17,
            this.column18,
            this.column19,
            this.column20,
            this.column21});
            this.sheng_yi_2.Location = new System.Drawing.Point(12, 224);
            this.sheng_yi_2.Name = "sheng_yi_2";
            this.sheng_yi_2.Size = new System.Drawing.Size(1050, 355);
            this.sheng_yi_2.TabIndex = 30;
            // 
            // codeDataGridViewTextBoxColumn
            // 
            this.codeDataGridViewTextBoxColumn.HeaderText = "股票代码";
            this.codeDataGridViewTextBoxColumn.Name = StringTable.LookupTable.GetString(360);
            // 
            // market
            // 
            this.market.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.market.HeaderText = "市场代码";
            this.market.Items.AddRange(new object[] {
            StringTable.LookupTable.GetString(426),
            StringTable.LookupTable.GetString(434),
            StringTable.LookupTable.GetString(442),
            StringTable.LookupTable.GetString(450),
            StringTable.LookupTable.GetString(460),
            StringTable.LookupTable.GetString(468),
            StringTable.LookupTable.GetString(476)});
            this.market.Name = StringTable.LookupTable.GetString(14);
            this.market.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.market.Width = 39;
            // 
            // catlist
            // 
            this.catlist.HeaderText = "分类";
            this.catlist.Name = StringTable.LookupTable.GetString(24);
            this.catlist.Visible = false;
            // 
            // SNAP_CURR_DIV
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.SNAP_CURR_DIV.DefaultCellStyle = dataGridViewCellStyle1;
            this.SNAP_CURR_DIV.HeaderText = "最新行情";
            this.SNAP_CURR_DIV.Name = StringTable.LookupTable.GetString(52);
            this.SNAP_CURR_DIV.ReadOnly = true;
            // 
            // buyprice
            // 
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.buyprice.DefaultCellStyle = dataGridViewCellStyle2;
            this.buyprice.HeaderText = "建仓日持股价";
            this.buyprice.Name = StringTable.LookupTable.GetString(510);
            this.buyprice.ReadOnly = true;
            // 
            // fallratio
            // 
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.fallratio.DefaultCellStyle = dataGridViewCellStyle3;
            this.fallratio.HeaderText = "从最高值回撤";
            this.fallratio.Name = StringTable.LookupTable.GetString(538);
            this.fallratio.ReadOnly = true;
            // 
            // BW_手动清仓比例
            // 
            this.BW_手动清仓比例.HeaderText = "手动清仓比例";
            this.BW_手动清仓比例.Name = "col_CostPrice";
            // 
            // BD_手动清仓比例
            // 
            this.BD_手动清仓比例.HeaderText = "备用";
            this.BD_手动清仓比例.Name = "col_Shl";
            // 
            // 最近60日涨跌
            // 
            this.最近60日涨跌.HeaderText = "最近60日涨跌";
            this.最近60日涨跌.Name = StringTable.LookupTable.GetString(160);
            // 
            // calendar
            // 
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.calendar.DefaultCellStyle = dataGridViewCellStyle4;
            this.calendar.HeaderText = "常规任务下的止盈日历";
            this.calendar.Name = "col_TrailSPrice";
            this.calendar.ReadOnly = true;
            // 
            // netPosition
            // 
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.netPosition.DefaultCellStyle = dataGridViewCellStyle5;
            this.netPosition.HeaderText = "卖出后净仓或加仓资金";
            this.netPosition.Name = StringTable.LookupTable.GetString(622);
            this.netPosition.ReadOnly = true;
            // 
            // netPositionCash
            // 
            this.netPositionCash.HeaderText = "卖出后净资金或买入持有资金";
            this.netPositionCash.Name = "col_FundsChg";
            // 
            // overnight
            // 
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.overnight.DefaultCellStyle = dataGridViewCellStyle6;
            this.overnight.HeaderText = "隔夜时间";
            this.overnight.Name = StringTable.LookupTable.GetString(702);
            this.overnight.ReadOnly = true;
            // 
            // holidayOrNot
            // 
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.holidayOrNot.DefaultCellStyle = dataGridViewCellStyle7;
            this.holidayOrNot.HeaderText = "促销日风控时间";
            this.holidayOrNot.Name = StringTable.LookupTable.GetString(834);
            this.holidayOrNot.ReadOnly = true;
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
            // column20
            // 
            this.column20.HeaderText = "";
            this.column20.Name = StringTable.LookupTable.GetString(904);
            this.column20.Visible = false;
            // 
            // column21
            // 
            this.column21.HeaderText = "";
            this.column21.Name = StringTable.LookupTable.GetString(192);
            // 
            // FormStockWithdraw
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1074, 591);
            this.Controls.Add(this.sheng_yi_2);
            this.Name = "FormStockWithdraw";
            this.Text = "一闲股市盈利回撤提醒器";
            this.Load += new System.EventHandler(this.FormStockWithdraw_Load);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.panelClock, 0);
            this.Controls.SetChildIndex(this.sheng_yi_2, 0);
            ((System.ComponentModel.ISupportInitialize)(this.sheng_yi_2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.DataGridView sheng_yi_2;
        private System.Windows.Forms.DataGridViewTextBoxColumn codeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn market;
        private System.Windows.Forms.DataGridViewTextBoxColumn catlist;
        private System.Windows.Forms.DataGridViewTextBoxColumn SNAP_CURR_DIV;
        private System.Windows.Forms.DataGridViewTextBoxColumn buyprice;
        private System.Windows.Forms.DataGridViewTextBoxColumn fallratio;
        private System.Windows.Forms.DataGridViewTextBoxColumn BW_手动清仓比例;
        private System.Windows.Forms.DataGridViewTextBoxColumn BD_手动清仓比例;
        private System.Windows.Forms.DataGridViewTextBoxColumn 最近60日涨跌;
        private System.Windows.Forms.DataGridViewTextBoxColumn calendar;
        private System.Windows.Forms.DataGridViewTextBoxColumn netPosition;
        private System.Windows.Forms.DataGridViewTextBoxColumn netPositionCash;
        private System.Windows.Forms.DataGridViewTextBoxColumn overnight;
        private System.Windows.Forms.DataGridViewTextBoxColumn holidayOrNot;
        private System.Windows.Forms.DataGridViewTextBoxColumn column15;
        private System.Windows.Forms.DataGridViewTextBoxColumn column16;
        private System.Windows.Forms.DataGridViewTextBoxColumn column17;
        private System.Windows.Forms.DataGridViewTextBoxColumn column18;
        private System.Windows.Forms.DataGridViewTextBoxColumn column19;
        private System.Windows.Forms.DataGridViewTextBoxColumn column20;
        private System.Windows.Forms.DataGridViewTextBoxColumn column21;
    }
}
