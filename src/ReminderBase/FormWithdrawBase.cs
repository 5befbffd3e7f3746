/*
 * Adds two rules for each grid row. The first is a stop-loss alert when the last price falls a set
 * percent below cost; the second is a trailing-stop alert computed from the high price and a
 * withdraw percent. CalcWdPrice keeps the high and trailing stop cells current as cells change,
 * and CheckPriceReminder then runs both checks, each ending in SendPriceReminder. Cell Tags hold
 * state between checks: a marker on the cost cell blocks a repeated loss alert, and an AlertKind
 * on the last price cell records where the price was last seen. The four settings round-trip
 * through one comma-separated line.
 */
namespace ReminderBase
{
    public class FormWithdrawBase : FormReminderBase
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox chkReminder;
        private System.Windows.Forms.NumericUpDown numWithdraw;
        private System.Windows.Forms.NumericUpDown numReminderPrice;
        private System.Windows.Forms.CheckBox chkWatch;
        private System.Windows.Forms.Label labWithdraw;
        private System.Windows.Forms.Label labReminderPrice;
        private System.Windows.Forms.Panel panelParmWatch;
        private System.Windows.Forms.Panel panelParmReminder;
        // SaveMore2File joins the fields with it and LoadMoreFromFile splits the line on it.
        private const char spliter_char = ',';

        public FormWithdrawBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Writes chkReminder, numWithdraw, chkWatch and numReminderPrice in that order;
        /// LoadMoreFromFile reads the same four positions, so the two methods must change together.
        /// </summary>
        public override void SaveMore2File(System.IO.StreamWriter file)
        {
            string strLine;

            strLine = this.chkReminder.Checked.ToString();
            strLine = strLine + spliter_char + numWithdraw.Value.ToString();

            strLine = strLine + spliter_char + this.chkWatch.Checked.ToString();
            strLine = strLine + spliter_char + numReminderPrice.Value.ToString();

            file.WriteLine(strLine);
        }

        /// <summary>
        /// Expects exactly the line SaveMore2File wrote; a missing line, fewer than four fields, or
        /// text that does not parse throws here.
        /// </summary>
        public override void LoadMoreFromFile(System.IO.StreamReader objReader)
        {
            string[] sArray;

            string line = objReader.ReadLine();
            sArray = line.Split(spliter_char);

            chkReminder.Checked = bool.Parse(sArray[0]);

            numWithdraw.Value = decimal.Parse(sArray[1]);

            chkWatch.Checked = bool.Parse(sArray[2]);

            numReminderPrice.Value = decimal.Parse(sArray[3]);
        }

        /// <summary>
        /// With cost 20 and numReminderPrice 10, the tolerance is 0.10 and the stop is 18, so a
        /// last price of 18 or less alerts. After the Tag marker is set, later checks on that row
        /// send nothing. Empty or non-numeric cells end the check quietly.
        /// </summary>
        private void CheckLossReminder(System.Windows.Forms.DataGridViewRow row)
        {
            if (!this.chkWatch.Checked)
            {
                return;
            }

            try
            {
                decimal percentTolerance = this.numReminderPrice.Value * 0.01m;
                decimal stopLossPrice;
                string msg;

                stopLossPrice = decimal.Parse(row.Cells["col_CostPrice"].Value.ToString())
                    * (decimal.One - percentTolerance);

                if (decimal.Parse(row.Cells[StringTable.LookupTable.GetString(510)].Value.ToString()) <= stopLossPrice)
                {
                    if (row.Cells["col_CostPrice"].Tag == null)
                    {
                        msg = "Price fell below the stop loss level";

                        row.Cells["col_CostPrice"].Tag = "reminded";

                        row.Cells["col_CostPrice"].Style.ForeColor
                            = System.Drawing.Color.Green;

                        SendPriceReminder(row, msg);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Records where the last price was last seen relative to the trailing stop: above the
        /// range, at or near it, or below it. Stored as the Tag of the last price cell.
        /// </summary>
        private enum AlertKind
        {
            Above = 0,
            Near = 1,
            Below = 2,
        }

        /// <summary>
        /// Returns true when the gain from cost to high, as a fraction of cost, is under the
        /// withdraw percent. With cost 10, high 10.5 and withdraw 10, 0.05 &lt; 0.10, so it returns
        /// true. A zero cost or an unparsable cell throws, which yields false.
        /// </summary>
        private bool IsProfitBelowWithdraw(System.Windows.Forms.DataGridViewRow e)
        {
            if (!this.chkReminder.Checked)
            {
                return false;
            }

            try
            {
                decimal withdraw, costPrice, highPrice;

                withdraw = this.numWithdraw.Value * 0.01m;

                costPrice = decimal.Parse(e.Cells["col_CostPrice"].Value.ToString());
                highPrice = decimal.Parse(e.Cells["col_FundsChg"].Value.ToString());

                if (((highPrice - costPrice) / costPrice) < withdraw)
                {
                    return true;
                }
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// Stores the kind and colours the trailing stop cell. When Shl is zero, only Below turns
        /// it green; otherwise both Near and Below do.
        /// </summary>
        private void SetAlertKind(System.Windows.Forms.DataGridViewRow e, AlertKind kind)
        {
            e.Cells[StringTable.LookupTable.GetString(510)].Tag = kind;

            if (decimal.Parse(e.Cells["col_Shl"].Value.ToString()) == 0m)
            {
                if (kind == AlertKind.Below)
                {
                    e.Cells["col_TrailSPrice"].Style.ForeColor = System.Drawing.Color.Green;
                }
                else
                {
                    e.Cells["col_TrailSPrice"].Style.ForeColor = System.Drawing.Color.Black;
                }
            }
            else if (kind != AlertKind.Above)
            {
                e.Cells["col_TrailSPrice"].Style.ForeColor = System.Drawing.Color.Green;
            }
            else
            {
                e.Cells["col_TrailSPrice"].Style.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// Moves the row between states and returns the tip for the move. With stop 9.00 and range
        /// 2%, upper is 9.18 and lower is 8.82. From Above, 8.80 goes to Below and 8.95 goes to
        /// Near; from Near, 9.20 goes to Above; from Below, 9.00 goes to Near. An empty string
        /// means no move worth reporting.
        /// </summary>
        private string BuildWithdrawMessage(System.Windows.Forms.DataGridViewRow e)
        {
            string strTips = "";

            decimal wdPrice, lastPrice, rangeRatio, upperPrice, lowerPrice;
            AlertKind kind;

            wdPrice = 0m;

            // A row whose trailing stop, last price or withdraw cell is empty or not a number is
            // skipped.
            try
            {
                wdPrice = decimal.Parse(e.Cells["col_TrailSPrice"].Value.ToString());

                lastPrice = decimal.Parse(e.Cells[StringTable.LookupTable.GetString(510)].Value.ToString());

                // The first check of a row picks its start state: Near when Shl is zero, otherwise
                // Above.
                if (e.Cells[StringTable.LookupTable.GetString(510)].Tag == null)
                {
                    if (decimal.Parse(e.Cells["col_Shl"].Value.ToString()) == 0m)
                    {
                        SetAlertKind(e, AlertKind.Near);
                    }
                    else
                    {
                        SetAlertKind(e, AlertKind.Above);
                    }
                }
            }
            catch
            {
                return "";
            }

            // Read back from the Tag, so the state set by earlier checks carries across calls.
            kind = (AlertKind)e.Cells[StringTable.LookupTable.GetString(510)].Tag;

            rangeRatio = numericUpDownRangeRatio.Value * 0.01m;

            upperPrice = (decimal.One + rangeRatio) * wdPrice;
            lowerPrice = (decimal.One - rangeRatio) * wdPrice;

            if (kind == AlertKind.Above)
            {
                if (lastPrice < lowerPrice)
                {
                    strTips = "Price fell below the withdraw range";
                    // With a range of zero, upper and lower both equal the stop, and the advice to
                    // sell is left off.
                    if (rangeRatio > 0m)
                    {
                        strTips += ", consider selling";
                    }
                    SetAlertKind(e, AlertKind.Below);
                }
                else if (lastPrice == wdPrice)
                {
                    strTips = "Price reached the withdraw price";
                    SetAlertKind(e, AlertKind.Near);
                }
                else if (lastPrice < wdPrice)
                {
                    strTips = "Price dropped under the withdraw price";
                    SetAlertKind(e, AlertKind.Near);
                }
            }
            else if (kind == AlertKind.Near)
            {
                if (lastPrice > upperPrice)
                {
                    SetAlertKind(e, AlertKind.Above);
                    strTips = "Keep as is";
                }
                else if (lastPrice < lowerPrice)
                {
                    strTips = "Price fell below the withdraw range";
                    if (rangeRatio > 0m)
                    {
                        strTips += ", consider selling";
                    }
                    SetAlertKind(e, AlertKind.Below);
                }
            }
            else
            {
                if (lastPrice > upperPrice)
                {
                    SetAlertKind(e, AlertKind.Above);
                    strTips = "Keep as is";
                }
                else if (lastPrice == wdPrice)
                {
                    strTips = "Price reached the withdraw price";
                    SetAlertKind(e, AlertKind.Near);
                }
                else if (lastPrice > wdPrice)
                {
                    strTips = "Keep as is";
                    SetAlertKind(e, AlertKind.Near);
                }
            }

            return strTips;
        }

        /// <summary>
        /// The loss check runs before the withdraw check, so one row can send two reminders in a
        /// single pass.
        /// </summary>
        protected override void CheckPriceReminder(System.Windows.Forms.DataGridViewRow row)
        {
            CheckLossReminder(row);
            CheckWithdrawReminder(row);
        }

        private void CheckWithdrawReminder(System.Windows.Forms.DataGridViewRow e)
        {
            string strMsg;

            // Withdraw alerts are sent only after the gain has reached the withdraw percent.
            if (IsProfitBelowWithdraw(e))
            {
                return;
            }

            strMsg = BuildWithdrawMessage(e);

            if (strMsg.Length > 0)
            {
                SendPriceReminder(e, strMsg);
            }
        }

        /// <summary>
        /// Acts only on edits to the cost, high, Shl or last price columns. It raises the high to
        /// the last price when that is higher, then sets the stop to the high minus Shl percent of
        /// the gain. With high 12, cost 10 and Shl 25, the stop is 12 − 2 × 0.25 = 11.50. A cost
        /// above the high or a negative Shl clears the stop with a message; any unparsable cell
        /// clears it silently.
        /// </summary>
        protected void CalcWdPrice(System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            var row = this.EntryGrid.Rows[e.RowIndex];
            decimal lastPrice, highPrice, costPrice, withdraw, wdPrice;

            if ((e.ColumnIndex != this.EntryGrid.Columns["col_CostPrice"].Index)
                && (e.ColumnIndex != this.EntryGrid.Columns["col_FundsChg"].Index)
                && (e.ColumnIndex != this.EntryGrid.Columns["col_Shl"].Index)
                && (e.ColumnIndex != this.EntryGrid.Columns[StringTable.LookupTable.GetString(510)].Index))
            {
                return;
            }

            lastPrice = 0m;
            try
            {
                lastPrice = decimal.Parse(row.Cells[StringTable.LookupTable.GetString(510)].Value.ToString());
            }
            catch
            {
            }

            if (lastPrice > 0m)
            {
                highPrice = 0m;
                try
                {
                    highPrice = decimal.Parse(row.Cells["col_FundsChg"].Value.ToString());
                }
                catch
                {
                }

                // An unparsable high counts as 0, so any positive last price replaces it, copied
                // as the last price cell's text.
                if (lastPrice > highPrice)
                {
                    row.Cells["col_FundsChg"].Value = row.Cells[StringTable.LookupTable.GetString(510)].Value.ToString();
                }
            }

            try
            {
                highPrice = decimal.Parse(row.Cells["col_FundsChg"].Value.ToString());
                costPrice = decimal.Parse(row.Cells["col_CostPrice"].Value.ToString());

                if (costPrice > highPrice)
                {
                    System.Windows.Forms.MessageBox.Show("unexpected S trailing configuration found, may be set wrong position, clear it");
                    row.Cells["col_TrailSPrice"].Value = "";
                    return;
                }

                withdraw = decimal.Parse(row.Cells["col_Shl"].Value.ToString());

                if (withdraw < 0m)
                {
                    System.Windows.Forms.MessageBox.Show("negative withdraw percent found, clear it");
                    row.Cells["col_TrailSPrice"].Value = "";
                    return;
                }

                wdPrice = highPrice - ((highPrice - costPrice) * withdraw * 0.01m);

                row.Cells["col_TrailSPrice"].Value = wdPrice.ToString("F");
            }
            catch
            {
                row.Cells["col_TrailSPrice"].Value = "";
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the watch and withdraw settings panels, both numeric boxes starting at 10, and
        /// moves panelClock beside them.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkWatch = new System.Windows.Forms.CheckBox();
            this.numReminderPrice = new System.Windows.Forms.NumericUpDown();
            this.numWithdraw = new System.Windows.Forms.NumericUpDown();
            this.chkReminder = new System.Windows.Forms.CheckBox();
            this.labReminderPrice = new System.Windows.Forms.Label();
            this.labWithdraw = new System.Windows.Forms.Label();
            this.panelParmWatch = new System.Windows.Forms.Panel();
            this.panelParmReminder = new System.Windows.Forms.Panel();

            ((System.ComponentModel.ISupportInitialize)(this.numReminderPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWithdraw)).BeginInit();
            this.panelParmWatch.SuspendLayout();
            this.panelParmReminder.SuspendLayout();
            this.SuspendLayout();

            //
            // panelClock
            //
            this.panelClock.Location = new System.Drawing.Point(745, 74);
            // 
            // chkWatch
            // 
            this.chkWatch.AutoSize = true;
            this.chkWatch.Location = new System.Drawing.Point(3, 4);
            this.chkWatch.Name = "chkWatch";
            this.chkWatch.Size = new System.Drawing.Size(110, 17);
            this.chkWatch.TabIndex = 23;
            this.chkWatch.Text = "Watch MY Stock";
            this.chkWatch.UseVisualStyleBackColor = true;
            // 
            // numReminderPrice
            // 
            this.numReminderPrice.Location = new System.Drawing.Point(114, 3);
            this.numReminderPrice.Name = "numReminderPrice";
            this.numReminderPrice.Size = new System.Drawing.Size(40, 20);
            this.numReminderPrice.TabIndex = 24;
            this.numReminderPrice.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            //
            // numWithdraw
            //
            this.numWithdraw.Location = new System.Drawing.Point(90, 3);
            this.numWithdraw.Name = "numWithdraw";
            this.numWithdraw.Size = new System.Drawing.Size(39, 20);
            this.numWithdraw.TabIndex = 26;
            this.numWithdraw.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // chkReminder
            // 
            this.chkReminder.AutoSize = true;
            this.chkReminder.Location = new System.Drawing.Point(3, 5);
            this.chkReminder.Name = "chkReminder";
            this.chkReminder.Size = new System.Drawing.Size(86, 17);
            this.chkReminder.TabIndex = 25;
            this.chkReminder.Text = "Auto Calc Range";
            this.chkReminder.UseVisualStyleBackColor = true;
            // 
            // labReminderPrice
            // 
            this.labReminderPrice.AutoSize = true;
            this.labReminderPrice.Location = new System.Drawing.Point(159, 6);
            this.labReminderPrice.Name = "labReminderPrice";
            this.labReminderPrice.Size = new System.Drawing.Size(75, 13);
            this.labReminderPrice.TabIndex = 27;
            this.labReminderPrice.Text = "Trailing Stop(%)";
            //
            // labWithdraw
            // 
            this.labWithdraw.AutoSize = true;
            this.labWithdraw.Location = new System.Drawing.Point(132, 6);
            this.labWithdraw.Name = "labWithdraw";
            this.labWithdraw.Size = new System.Drawing.Size(99, 13);
            this.labWithdraw.TabIndex = 27;
            this.labWithdraw.Text = "Max Withdraw (%)";
            //
            // panelParmWatch
            //
            this.panelParmWatch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelParmWatch.Controls.Add(this.labReminderPrice);
            this.panelParmWatch.Controls.Add(this.chkWatch);
            this.panelParmWatch.Controls.Add(this.numReminderPrice);
            this.panelParmWatch.Location = new System.Drawing.Point(745, 104);
            this.panelParmWatch.Margin = new System.Windows.Forms.Padding(0);
            this.panelParmWatch.Name = "panelParmWatch";
            this.panelParmWatch.Size = new System.Drawing.Size(300, 28);
            this.panelParmWatch.TabIndex = 28;
            //
            // panelParmReminder
            //
            this.panelParmReminder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelParmReminder.Controls.Add(this.labWithdraw);
            this.panelParmReminder.Controls.Add(this.chkReminder);
            this.panelParmReminder.Controls.Add(this.numWithdraw);
            this.panelParmReminder.Location = new System.Drawing.Point(745, 132);
            this.panelParmReminder.Margin = new System.Windows.Forms.Padding(0);
            this.panelParmReminder.Name = "panelParmReminder";
            this.panelParmReminder.Size = new System.Drawing.Size(300, 28);
            this.panelParmReminder.TabIndex = 29;
            //
            // FormWithdrawBase
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1074, 591);
            this.Controls.Add(this.panelParmReminder);
            this.Controls.Add(this.panelParmWatch);
            this.Name = "FormWithdrawBase";
            this.Text = "FormWithdrawBase";
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.panelClock, 0);
            this.Controls.SetChildIndex(this.panelParmWatch, 0);
            this.Controls.SetChildIndex(this.panelParmReminder, 0);

            ((System.ComponentModel.ISupportInitialize)(this.numReminderPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWithdraw)).EndInit();
            this.panelParmWatch.ResumeLayout(false);
            this.panelParmWatch.PerformLayout();
            this.panelParmReminder.ResumeLayout(false);
            this.panelParmReminder.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
