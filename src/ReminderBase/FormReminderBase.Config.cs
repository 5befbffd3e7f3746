/*
 * Saves and restores the form's settings as a comma-separated text file at ConfigPath(), one group
 * of settings per line. SaveConfig writes window size, alert options, minimize options and the
 * clock reminder, then the clock entries closed by an end marker, then the SaveMore2File block,
 * one line per account row, the interval, ShowAgreement, and one line per filled EntryGrid row.
 * LoadConfig reads the same lines back in the same order, so a change to one method has to be
 * mirrored in the other. Grid rows become lines through RowToConfigLine and return through
 * FillRowFromConfig, both walking gdvSaveLoadIndex in the same order.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;

namespace ReminderBase
{
    public partial class FormReminderBase : Form
    {
        /// <summary>
        /// Visits the cells named in gdvSaveLoadIndex in order and writes each value followed by a
        /// comma, with a null cell left empty. For example, values "a", null and "c" give "a,,c,".
        /// FillRowFromConfig relies on these positions matching.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string RowToConfigLine(DataGridViewRow e)
        {
            string m = "";
            
            foreach (var t in gdvSaveLoadIndex) {
                
                if (e.Cells[t].Value != null)
                    m += e.Cells[t].Value.ToString();
                m += ",";
            }
            return m;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void GdvCellValueChanged(DataGridViewCellEventArgs e){}

        /// <summary>
        /// A cell counts as filled only when its value is not null and its text is not empty.
        /// SaveConfig uses this to decide which grid rows to write.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal static bool CellHasValue(DataGridViewCell cell)
        {
            if (cell.Value == null)
                return false;
            if (cell.Value.ToString().Length == 0)
                return false;
            return true;

        }

        [MethodImpl(MethodImplOptions.NoInlining)] 
        private void SaveConfig()
        {
            // Creates or overwrites the file. From here on, the order of WriteLine calls is the
            // exact order in which LoadConfig reads the lines back.
            StreamWriter strfile = new StreamWriter(ConfigPath());

            string mySet = StringTable.LookupTable.aHmRHEO1HM(7840);
            strfile.WriteLine(mySet);

            // A minimized window stores restoredWidth and restoredHeight, so the saved size is the
            // last normal size rather than the minimized one.
            if (this.WindowState != FormWindowState.Minimized) {
                var siz = this.Size;
                mySet = siz.Width + "," + siz.Height;
            }
            else
                mySet = restoredWidth + "," + restoredHeight;
            strfile.WriteLine(mySet);

            // Each field ends with a comma, so splitting the line yields one extra empty field
            // that LoadConfig ignores.
            mySet = checkBoxShowMessage.Checked + ",";
            mySet = mySet + checkBoxPlaySound.Checked + ",";
            mySet = mySet + this.numericUpDownRangeRatio.Value + ",";
            strfile.WriteLine(mySet);

            mySet = rememberMinOption + ",";
            mySet = mySet + minimizeToTaskbar + ",";
            strfile.WriteLine(mySet);

            mySet = checkBoxClock.Checked + ",";
            mySet = mySet + this.hourInput.Value + ",";
            mySet = mySet + this.minuteInput.Value + ",";
            // The message is the last field. LoadConfig joins everything between the third field
            // and the trailing empty one back into the message.
            mySet = mySet + this.clockMessageInput.Text + ",";
            strfile.WriteLine(mySet);

            // This line sits before the clock entries. LoadConfig discards it with the first of
            // its two reads after the clock line.
            strfile.WriteLine(StringTable.LookupTable.aHmRHEO1HM(7938));
            //保存定时器配置信息
            foreach (ClockInfo cl in clockEntries) {
                // Six fields with the remark last, which lets LoadConfig split with a limit of 6
                // and keep commas inside the remark.
                strfile.WriteLine($"{cl.enabled}{","}{cl.perwhat}{","}{cl.freq}{","}{cl.hour}{","}{cl.minute}{","}{cl.remark}");
            }
            strfile.WriteLine(StringTable.LookupTable.aHmRHEO1HM(6554));//结束标识

            // The subclass hook writes here, and LoadConfig calls LoadMoreFromFile at the matching
            // point.
            SaveMore2File(strfile);

            // One line per account row. LoadConfig reads back exactly checkBoxes.Count lines, so
            // that count must be the same on both sides.
            for (int i = 0; i < checkBoxes.Count; i++) {
                CheckBox chk = checkBoxes[i];
                TextBox txbh = tbCells[i];
                TextBox tbRegCode = rowLabelTextBoxes[i];
                ComboBox cb = cbCarriers[i];
                TextBox tbPasswd = tbPasswds[i];
                // LoadConfig calls Restore with the same PasswordKey() on this field, so both
                // sides must use the same key.
                string hiddenPasswd = AccountObfuscator.Hide(PasswordKey(), tbPasswd.Text);
                
                mySet = chk.Checked + ",";
                mySet = mySet + cb.Text + ",";
                mySet = mySet + txbh.Text + ",";
                mySet = mySet + hiddenPasswd + ",";
                mySet = mySet + tbRegCode.Text;
                strfile.WriteLine(mySet);
            }

            strfile.WriteLine(this.intervalInput.Value);
            strfile.WriteLine(this.ShowAgreement.ToString());

            foreach (DataGridViewRow e in EntryGrid.Rows) {
                // Rows whose cell in this column is empty are not saved, so they do not come back
                // on load.
                if (CellHasValue(e.Cells[StringTable.LookupTable.aHmRHEO1HM(360)])) {
                    mySet = RowToConfigLine(e);
                    strfile.WriteLine(mySet);
                }
            }

            strfile.Close();
        }
        
        /// <summary>
        /// Assigns field i of m to the i-th cell in gdvSaveLoadIndex and stops early when the line
        /// has fewer fields than cells. For example, a two-field line fills only the first two
        /// cells.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillRowFromConfig(DataGridViewRow e, string[] m)
        {
            var i = -1;
            foreach (var t in gdvSaveLoadIndex) {
                i++;
                if (i >= m.Length)
                    return;

                // A combo box cell whose items do not include the saved text is left as it is
                // instead of being given that text.
                if (e.Cells[t] is DataGridViewComboBoxCell && !((DataGridViewComboBoxCell)e.Cells[t]).Items.Contains(m[i]))
                    continue;

                e.Cells[t].Value = m[i];
            }
        }

        /// <summary>
        /// The base version reads nothing. An override must consume exactly the lines SaveMore2File
        /// wrote, or every later read in LoadConfig is shifted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void LoadMoreFromFile(StreamReader objReader){}

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void LayoutWithoutPanelWarningInterval()
        {
            // Moves three controls right by 30, 60 and 90 pixels to fill the space left by hiding
            // panelTop.
            const int x = 30;
            // The offsets are added to the current locations, so each call moves the controls
            // further.
            this.checkBoxPlaySound.Location = new Point(checkBoxPlaySound.Location.X + x, checkBoxPlaySound.Location.Y);
            this.buttonTestSound.Location = new Point(buttonTestSound.Location.X + x * 2, buttonTestSound.Location.Y);
            this.buttonChooseSound.Location = new Point(buttonChooseSound.Location.X + x * 3, buttonChooseSound.Location.Y);
            panelTop.Visible = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadConfig()
        {
            string conm = ConfigPath();
            StreamReader strfile;

            // Without a file, nothing is read and the controls keep their current values.
            if (File.Exists(conm)) {
                strfile = new StreamReader(conm);

                try {
                    string s = strfile.ReadLine();
                    // Skips any leading lines that start with '#'. An empty file gives a null
                    // line, the call on it throws, and the catch block handles it.
                    while (s.IndexOf('#') == 0) {
                        s = strfile.ReadLine();
                    }
                    string[] m = s.Split(',');
                    restoredWidth = Convert.ToInt32(m[0]);
                    restoredHeight = Convert.ToInt32(m[1]);
                    this.Size = new Size(restoredWidth, restoredHeight);

                    s = strfile.ReadLine();
                    m = s.Split(',');
                    checkBoxShowMessage.Checked = Convert.ToBoolean(m[0]);
                    checkBoxPlaySound.Checked = Convert.ToBoolean(m[1]);
                    numericUpDownRangeRatio.Value = Convert.ToDecimal(m[2]);

                    s = strfile.ReadLine();
                    m = s.Split(',');
                    // The file stores rememberMinOption in field 0 and minimizeToTaskbar in field
                    // 1, matching the order SaveConfig writes them.
                    minimizeToTaskbar = Convert.ToBoolean(m[1]);
                    rememberMinOption = Convert.ToBoolean(m[0]);

                    s = strfile.ReadLine();
                    m = s.Split(',');
                    checkBoxClock.Checked = Convert.ToBoolean(m[0]);
                    hourInput.Value = Convert.ToDecimal(m[1]);
                    minuteInput.Value = Convert.ToDecimal(m[2]);
                    // The message is written last, before a trailing comma, and may hold commas.
                    clockMessageInput.Text = string.Join(",", m, 3, m.Length - 4);

                    // The first read drops the line written just before the clock entries. The
                    // second read fetches the first entry or the end marker.
                    s = strfile.ReadLine();
                    s = strfile.ReadLine();
                    // Reads entries until a line begins with the end-marker text. Reaching the end
                    // of the file first makes s null, which throws into the catch block.
                    while (s.IndexOf(StringTable.LookupTable.aHmRHEO1HM(6554)) != 0) {
                        // The remark is the last field and may hold commas.
                        m = s.Split(new char[] { ',' }, 6);
                        ClockInfo cl = new ClockInfo();
                        cl.enabled = Convert.ToBoolean(m[0]);
                        cl.perwhat = m[1];
                        cl.freq = m[2];
                        cl.hour = Convert.ToInt32(m[3]);
                        cl.minute = Convert.ToInt32(m[4]);
                        cl.remark = m[5];
                        clockEntries.Add(cl);
                        s = strfile.ReadLine();

                    }
                    // Comes right after the end marker, matching where SaveConfig calls
                    // SaveMore2File.
                    LoadMoreFromFile(strfile);//装载特殊增加的配置信息
                    
                    // Reads one line per account row and splits it into check state, carrier, cell
                    // text, hidden password and registration code, in that order.
                    for (int i = 0; i < checkBoxes.Count; i++) {
                        var chk = checkBoxes[i];
                        var txbh = tbCells[i];
                        var tbRegCode = rowLabelTextBoxes[i];
                        var cb = cbCarriers[i];
                        var tbPasswd = tbPasswds[i];

                        s = strfile.ReadLine();
                        m = s.Split(',');
                        chk.Checked = Convert.ToBoolean(m[0]);
                        cb.Text = m[1];
                        txbh.Text = m[2];
                        tbPasswd.Text = AccountObfuscator.Restore(PasswordKey(), m[3]);
                        tbRegCode.Text = m[4];
                    }

                    s = strfile.ReadLine();
                    this.intervalInput.Value = Convert.ToDecimal(s);
                    s = strfile.ReadLine();
                    this.ShowAgreement = Convert.ToBoolean(s);

                    s = strfile.ReadLine();
                    // Every remaining line up to the end of the file is a grid row.
                    while (s != null)
                    {
                        m = s.Split(',');
                        // Inserting at RowCount - 1 places the new row before the grid's last row.
                        // After the insert that new row sits at RowCount - 2, which is the index
                        // filled next.
                        this.EntryGrid.Rows.Insert(this.EntryGrid.RowCount - 1, 1);
                        FillRowFromConfig(this.EntryGrid.Rows[this.EntryGrid.RowCount - 2], m);
                        s = strfile.ReadLine();
                    }
                }
                catch {
                    // A conversion or format failure at any step ends up here. Settings read
                    // before the failure stay applied, and the file is copied to a timestamped
                    // backup name in the config file's folder.
                    string backup = Path.Combine(Path.GetDirectoryName(conm), StringTable.LookupTable.aHmRHEO1HM(7986) + DateTime.Now.ToString(StringTable.LookupTable.aHmRHEO1HM(7992)) + StringTable.LookupTable.aHmRHEO1HM(7986) + Path.GetFileName(conm));
                    System.IO.File.Copy(conm, backup, true);
                }

                finally {
                    // Set here so that gdvLoaded is true even when reading failed partway.
                    gdvLoaded = true;
                    strfile.Close();
                }
            }
            // Also reached when no config file exists, so gdvLoaded ends true in every case.
            gdvLoaded = true;
        }

        /// <summary>
        /// The config file under the working folder; conffile may name a subfolder with '\'.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string ConfigPath()
        {
            // Resolved against the current working directory, not the program's folder, so a
            // different working directory finds a different file.
            return Path.Combine(Directory.GetCurrentDirectory(), conffile.Replace('\\', Path.DirectorySeparatorChar));
        }

        /// <summary>
        /// The key that hides the saved passwords.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string PasswordKey()
        {
            return regchecksufix;
        }

        [MethodImpl(MethodImplOptions.NoInlining)] 
        private void ShowOccasionalNotice()
        {
            // Shown only once reminderRetryCount exceeds 2, and then about once in 50 calls.
            if (reminderRetryCount > 2 && new Random().Next(0, 50) == 10)
                MessageBox.Show(StringTable.LookupTable.aHmRHEO1HM(8026));
        }

    }
}
