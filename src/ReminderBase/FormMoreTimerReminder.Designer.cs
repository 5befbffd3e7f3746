namespace ReminderBase
{
    partial class FormMoreTimerReminder
    {
        private System.Windows.Forms.Button buttonGo;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label labelPerwhat;
        private System.Windows.Forms.Label labelHour;
        private System.Windows.Forms.Label labelMinute;
        private System.Windows.Forms.Label labelEnable;
        private System.Windows.Forms.Label labelRemark;
        private System.Windows.Forms.Label labelFreq;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonGo = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelPerwhat = new System.Windows.Forms.Label();
            this.labelHour = new System.Windows.Forms.Label();
            this.labelMinute = new System.Windows.Forms.Label();
            this.labelEnable = new System.Windows.Forms.Label();
            this.labelRemark = new System.Windows.Forms.Label();
            this.labelFreq = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonGo
            // 
            this.buttonGo.Location = new System.Drawing.Point(151, 421);
            this.buttonGo.Name = "buttonGo";
            this.buttonGo.Size = new System.Drawing.Size(75, 23);
            this.buttonGo.TabIndex = 0;
            this.buttonGo.Text = "执行";
            this.buttonGo.UseVisualStyleBackColor = true;
            this.buttonGo.Click += new System.EventHandler(this.buttonGo_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(407, 421);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 72F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 68F));
            this.tableLayoutPanel1.Controls.Add(this.labelEnable, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelPerwhat, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelFreq, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelHour, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelRemark, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelMinute, 4, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 13;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(651, 405);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // labelPerwhat
            // 
            this.labelPerwhat.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelPerwhat.AutoSize = true;
            this.labelPerwhat.Location = new System.Drawing.Point(64, 9);
            this.labelPerwhat.Name = "labelPerwhat";
            this.labelPerwhat.Size = new System.Drawing.Size(31, 13);
            this.labelPerwhat.TabIndex = 2;
            this.labelPerwhat.Text = "指示物";
            // 
            // labelHour
            // 
            this.labelHour.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelHour.AutoSize = true;
            this.labelHour.Location = new System.Drawing.Point(191, 9);
            this.labelHour.Name = "labelHour";
            this.labelHour.Size = new System.Drawing.Size(31, 13);
            this.labelHour.TabIndex = 2;
            this.labelHour.Text = "小时";
            // 
            // labelMinute
            // 
            this.labelMinute.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelMinute.AutoSize = true;
            this.labelMinute.Location = new System.Drawing.Point(238, 9);
            this.labelMinute.Name = "labelMinute";
            this.labelMinute.Size = new System.Drawing.Size(31, 13);
            this.labelMinute.TabIndex = 2;
            this.labelMinute.Text = "分钟";
            // 
            // labelEnable
            // 
            this.labelEnable.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelEnable.AutoSize = true;
            this.labelEnable.Location = new System.Drawing.Point(6, 9);
            this.labelEnable.Name = "labelEnable";
            this.labelEnable.Size = new System.Drawing.Size(31, 13);
            this.labelEnable.TabIndex = 2;
            this.labelEnable.Text = "启用";
            // 
            // labelRemark
            // 
            this.labelRemark.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelRemark.AutoSize = true;
            this.labelRemark.Location = new System.Drawing.Point(436, 9);
            this.labelRemark.Name = "labelRemark";
            this.labelRemark.Size = new System.Drawing.Size(55, 13);
            this.labelRemark.TabIndex = 2;
            this.labelRemark.Text = "备注";
            // 
            // labelFreq
            // 
            this.labelFreq.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelFreq.AutoSize = true;
            this.labelFreq.Location = new System.Drawing.Point(134, 9);
            this.labelFreq.Name = "labelFreq";
            this.labelFreq.Size = new System.Drawing.Size(31, 13);
            this.labelFreq.TabIndex = 2;
            this.labelFreq.Text = "周期";
            // 
            // FormMoreTimerReminder
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(651, 456);
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonGo);
            this.Name = "FormMoreTimerReminder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "提醒器";
            this.Load += new System.EventHandler(this.FormMoreTimerReminder_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
