/*
 * Shows an agreement dialog whose agree button stays disabled until the agree box is ticked. Each
 * button sets the public agree flag and closes the form. Any close without agreement shows a
 * message box. SetSrc fills a placeholder in the source label. The caller reads agree and
 * checkBoxNotShowAgain after the form closes.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ReminderBase
{
  public partial class FormAgreementWithdraw : System.Windows.Forms.Form
  {
    /// <summary>
    /// True only after the agree button is clicked; it stays false when the form closes any other
    /// way.
    /// </summary>
    public bool agree;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.CheckBox checkBoxAgree;
    private System.Windows.Forms.Button btnAgree;
    private System.Windows.Forms.Button btnUnAgree;
    private System.Windows.Forms.Label labelDisclaimer;
    private System.Windows.Forms.Label labelSource;
    public System.Windows.Forms.CheckBox checkBoxNotShowAgain;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public FormAgreementWithdraw()
    {
      InitializeBase(this);
      this.InitializeComponent();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void FormAgreementWithdraw_Load(object sender, EventArgs e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetSrc(string src)
    {
      // Replaces every occurrence of the looked-up placeholder; the label is unchanged if it is
      // absent. It must run after the constructor, which sets the label text.
      this.labelSource.Text = this.labelSource.Text.Replace(StringTable.LookupTable.Get(2876), src);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void btnAgree_Click(object sender, EventArgs e)
    {
      this.agree = true;
      this.Close();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void btnUnAgree_Click(object sender, EventArgs e)
    {
      this.agree = false;
      this.Close();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void checkBoxAgree_CheckedChanged(object sender, EventArgs e)
    {
      // Keeps the agree button enabled exactly while the box is ticked.
      if (!this.checkBoxAgree.Checked)
      {
        this.btnAgree.Enabled = false;
        return;
      }
      this.btnAgree.Enabled = true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void FormAgreementWithdraw_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (this.agree)
        return;
      // Runs on every close, including the title-bar close. It leaves e.Cancel unset, so closing
      // still proceeds.
      MessageBox.Show(StringTable.LookupTable.Get(2888));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void labelDisclaimer_Click(object sender, EventArgs e)
    {
      // Starts the looked-up program with a path under the application base directory as its
      // argument.
      System.Diagnostics.Process.Start(StringTable.LookupTable.Get(2932), AppDomain.CurrentDomain.BaseDirectory + StringTable.LookupTable.Get(2950));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (this.components != null)
          this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void InitializeComponent()
    {
      this.checkBoxAgree = new System.Windows.Forms.CheckBox();
      this.btnAgree = new System.Windows.Forms.Button();
      this.btnUnAgree = new System.Windows.Forms.Button();
      this.labelDisclaimer = new System.Windows.Forms.Label();
      this.labelSource = new System.Windows.Forms.Label();
      this.checkBoxNotShowAgain = new System.Windows.Forms.CheckBox();
      this.SuspendLayout();
      this.checkBoxAgree.AutoSize = true;
      this.checkBoxAgree.Location = new System.Drawing.Point(27, 84);
      this.checkBoxAgree.Name = StringTable.LookupTable.Get(2978);
      this.checkBoxAgree.Size = new System.Drawing.Size(572, 24);
      this.checkBoxAgree.TabIndex = 14;
      this.checkBoxAgree.Text = StringTable.LookupTable.Get(3010);
      this.checkBoxAgree.UseVisualStyleBackColor = true;
      this.checkBoxAgree.CheckedChanged += new EventHandler(this.checkBoxAgree_CheckedChanged);
      this.btnAgree.Enabled = false;
      this.btnAgree.Location = new System.Drawing.Point(163, 164);
      this.btnAgree.Name = StringTable.LookupTable.Get(3082);
      this.btnAgree.Size = new System.Drawing.Size(75, 32);
      this.btnAgree.TabIndex = 16;
      this.btnAgree.Text = StringTable.LookupTable.Get(3108);
      this.btnAgree.UseVisualStyleBackColor = true;
      this.btnAgree.Click += new EventHandler(this.btnAgree_Click);
      this.btnUnAgree.Location = new System.Drawing.Point(380, 164);
      this.btnUnAgree.Name = StringTable.LookupTable.Get(3116);
      this.btnUnAgree.Size = new System.Drawing.Size(75, 32);
      this.btnUnAgree.TabIndex = 16;
      this.btnUnAgree.Text = StringTable.LookupTable.Get(3144);
      this.btnUnAgree.UseVisualStyleBackColor = true;
      this.btnUnAgree.Click += new EventHandler(this.btnUnAgree_Click);
      this.labelDisclaimer.AutoSize = true;
      this.labelDisclaimer.BorderStyle = BorderStyle.FixedSingle;
      this.labelDisclaimer.FlatStyle = FlatStyle.Popup;
      this.labelDisclaimer.Font = new System.Drawing.Font(StringTable.LookupTable.Get(3152), 15.75f, FontStyle.Underline, GraphicsUnit.Point, (byte) 134);
      this.labelDisclaimer.Location = new System.Drawing.Point(184, 40);
      this.labelDisclaimer.Margin = new Padding(4, 0, 4, 0);
      this.labelDisclaimer.Name = StringTable.LookupTable.Get(3168);
      this.labelDisclaimer.Size = new System.Drawing.Size(264, 23);
      this.labelDisclaimer.TabIndex = 17;
      this.labelDisclaimer.Text = StringTable.LookupTable.Get(3190);
      this.labelDisclaimer.Click += new EventHandler(this.labelDisclaimer_Click);
      this.labelSource.AutoSize = true;
      this.labelSource.Font = new System.Drawing.Font(StringTable.LookupTable.Get(3218), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.labelSource.ForeColor = Color.DarkRed;
      this.labelSource.Location = new System.Drawing.Point(48, 120);
      this.labelSource.Name = StringTable.LookupTable.Get(3262);
      this.labelSource.Size = new System.Drawing.Size(551, 26);
      this.labelSource.TabIndex = 18;
      this.labelSource.Text = StringTable.LookupTable.Get(3278);
      this.checkBoxNotShowAgain.AutoSize = true;
      this.checkBoxNotShowAgain.Checked = true;
      this.checkBoxNotShowAgain.CheckState = CheckState.Checked;
      this.checkBoxNotShowAgain.Font = new System.Drawing.Font(StringTable.LookupTable.Get(3218), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.checkBoxNotShowAgain.Location = new System.Drawing.Point(24, 200);
      this.checkBoxNotShowAgain.Name = StringTable.LookupTable.Get(3460);
      this.checkBoxNotShowAgain.Size = new System.Drawing.Size(98, 17);
      this.checkBoxNotShowAgain.TabIndex = 19;
      this.checkBoxNotShowAgain.Text = StringTable.LookupTable.Get(3504);
      this.checkBoxNotShowAgain.UseVisualStyleBackColor = true;
      this.AcceptButton = this.btnUnAgree;
      this.AutoScaleMode = AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(681, 234);
      this.Controls.Add(this.checkBoxNotShowAgain);
      this.Controls.Add(this.labelSource);
      this.Controls.Add(this.labelDisclaimer);
      this.Controls.Add(this.btnUnAgree);
      this.Controls.Add(this.btnAgree);
      this.Controls.Add(this.checkBoxAgree);
      this.Font = new System.Drawing.Font(StringTable.LookupTable.Get(3218), 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.Name = StringTable.LookupTable.Get(3520);
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = StringTable.LookupTable.Get(3566);
      this.FormClosing += new FormClosingEventHandler(this.FormAgreementWithdraw_FormClosing);
      this.Load += new EventHandler(this.FormAgreementWithdraw_Load);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
