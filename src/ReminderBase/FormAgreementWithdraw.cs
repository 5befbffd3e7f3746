using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ReminderBase
{
  public partial class FormAgreementWithdraw : System.Windows.Forms.Form
  {
    /// <summary>
    /// Set only by the two button handlers; any other close (title-bar X, Alt+F4) leaves it false,
    /// so callers must read it after the form closes.
    /// </summary>
    public bool agree;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.CheckBox checkBox1;
    private System.Windows.Forms.Button btnAgree;
    private System.Windows.Forms.Button btnUnAgree;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label5;
    public System.Windows.Forms.CheckBox checkBoxNotShowAgain;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public FormAgreementWithdraw()
    {
      InitializeBase(this);
      this.InitializeComponent();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void FormAgreementWithdraw_Load(object e, EventArgs m)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetSrc(string src)
    {
      // Replaces every occurrence of the placeholder text; calling it twice has no effect, since
      // the placeholder is gone after the first call.
      this.label5.Text = this.label5.Text.Replace(StringTable.LookupTable.Get(2876), src);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void btnAgree_Click(object e, EventArgs m)
    {
      this.agree = true;
      this.Close();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void btnUnAgree_Click(object e, EventArgs m)
    {
      this.agree = false;
      this.Close();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void checkBox1_CheckedChanged(object e, EventArgs m)
    {
      // The agree button starts disabled and follows this box, so it can be clicked only while the
      // box is ticked.
      if (!this.checkBox1.Checked)
      {
        this.btnAgree.Enabled = false;
        return;
      }
      this.btnAgree.Enabled = true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void FormAgreementWithdraw_FormClosing(object e, FormClosingEventArgs m)
    {
      // Runs on every close, including the agree button's own Close call, so agree must be set
      // before Close or the warning shows after agreeing.
      if (this.agree)
        return;
      MessageBox.Show(StringTable.LookupTable.Get(2888));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void label1_Click(object e, EventArgs m)
    {
      // Opens a file in the application's base directory, so it depends on the working folder
      // layout, not the current directory.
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
      this.checkBox1 = new System.Windows.Forms.CheckBox();
      this.btnAgree = new System.Windows.Forms.Button();
      this.btnUnAgree = new System.Windows.Forms.Button();
      this.label1 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.checkBoxNotShowAgain = new System.Windows.Forms.CheckBox();
      this.SuspendLayout();
      this.checkBox1.AutoSize = true;
      this.checkBox1.Location = new System.Drawing.Point(27, 84);
      this.checkBox1.Name = StringTable.LookupTable.Get(2978);
      this.checkBox1.Size = new System.Drawing.Size(572, 24);
      this.checkBox1.TabIndex = 14;
      this.checkBox1.Text = StringTable.LookupTable.Get(3010);
      this.checkBox1.UseVisualStyleBackColor = true;
      this.checkBox1.CheckedChanged += new EventHandler(this.checkBox1_CheckedChanged);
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
      this.label1.AutoSize = true;
      this.label1.BorderStyle = BorderStyle.FixedSingle;
      this.label1.FlatStyle = FlatStyle.Popup;
      this.label1.Font = new System.Drawing.Font(StringTable.LookupTable.Get(3152), 15.75f, FontStyle.Underline, GraphicsUnit.Point, (byte) 134);
      this.label1.Location = new System.Drawing.Point(184, 40);
      this.label1.Margin = new Padding(4, 0, 4, 0);
      this.label1.Name = StringTable.LookupTable.Get(3168);
      this.label1.Size = new System.Drawing.Size(264, 23);
      this.label1.TabIndex = 17;
      this.label1.Text = StringTable.LookupTable.Get(3190);
      this.label1.Click += new EventHandler(this.label1_Click);
      this.label5.AutoSize = true;
      this.label5.Font = new System.Drawing.Font(StringTable.LookupTable.Get(3218), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.label5.ForeColor = Color.DarkRed;
      this.label5.Location = new System.Drawing.Point(48, 120);
      this.label5.Name = StringTable.LookupTable.Get(3262);
      this.label5.Size = new System.Drawing.Size(551, 26);
      this.label5.TabIndex = 18;
      this.label5.Text = StringTable.LookupTable.Get(3278);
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
      this.Controls.Add(this.label5);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.btnUnAgree);
      this.Controls.Add(this.btnAgree);
      this.Controls.Add(this.checkBox1);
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
