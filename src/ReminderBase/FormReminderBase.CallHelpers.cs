/*
 * Gathers small static helpers for the form class that each accept arguments typed as object, cast
 * them to a concrete Windows Forms, string, decimal, threading, mail, IO or hashing type, and
 * forward to one member of that type. None of them keeps state, validates input or catches
 * exceptions, so a wrong argument type raises InvalidCastException and a null reference raises
 * NullReferenceException where a member is accessed on it. Callers chain them: reading a grid
 * cell's value takes GetGridRows, GetRowAt, GetRowCells and GetCellByName in that order before
 * GetCellValue. Several helpers take the form itself as an argument so they can reach its own
 * instance methods.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Net;
using System.Net.Mail;
using System.Security.Cryptography;

namespace ReminderBase
{
    ///<summary>
    /// Windows窗体的基类
    ///</summary>
    public partial class FormReminderBase : System.Windows.Forms.Form
    {
        internal static void RunStartupTasks()
        {
            Stubs.EmptyStub.NoOp();
        }

        /// <summary>
        /// Returns the assembly that contains this code, not the process entry assembly, so
        /// OpenManifestResource searches the resources embedded in this assembly.
        /// </summary>
        internal static object GetCurrentAssembly()
        {
            return Assembly.GetExecutingAssembly();
        }

        /// <summary>
        /// The name must match the embedded resource's full manifest name exactly; a name with no
        /// match yields null rather than an exception, so callers must check before reading the
        /// stream.
        /// </summary>
        internal static object OpenManifestResource(object assembly, object name)
        {
            return ((Assembly)assembly).GetManifestResourceStream((string)name);
        }

        internal static bool AlwaysTrue()
        {
            return true;
        }

        internal static bool AlwaysFalse()
        {
            return false;
        }

        internal static object GetGridColumns(object grid)
        {
            return ((DataGridView)grid).Columns;
        }

        internal static object GetColumnByName(object columns, object name)
        {
            return ((DataGridViewColumnCollection)columns)[(string)name];
        }

        /// <summary>
        /// Index is -1 for a band that has not been added to a grid.
        /// </summary>
        internal static int GetBandIndex(object band)
        {
            return ((DataGridViewBand)band).Index;
        }

        /// <summary>
        /// ColumnIndex is -1 when the event comes from the row header.
        /// </summary>
        internal static int GetEventColumnIndex(object args)
        {
            return ((DataGridViewCellEventArgs)args).ColumnIndex;
        }

        internal static object GetGridRows(object grid)
        {
            return ((DataGridView)grid).Rows;
        }

        /// <summary>
        /// RowIndex is -1 when the event comes from the column header row, and passing that to
        /// GetRowAt throws ArgumentOutOfRangeException.
        /// </summary>
        internal static int GetEventRowIndex(object args)
        {
            return ((DataGridViewCellEventArgs)args).RowIndex;
        }

        /// <summary>
        /// Valid positions run from 0 to CountRows minus 1; anything outside throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static object GetRowAt(object rows, int index)
        {
            return ((DataGridViewRowCollection)rows)[index];
        }

        internal static object GetRowCells(object row)
        {
            return ((DataGridViewRow)row).Cells;
        }

        internal static object GetCellByName(object cells, object name)
        {
            return ((DataGridViewCellCollection)cells)[(string)name];
        }

        /// <summary>
        /// Value is object and may be null for an empty cell, so casting it to string for
        /// ParseDecimal or ParseInt needs a null check first.
        /// </summary>
        internal static object GetCellValue(object cell)
        {
            return ((DataGridViewCell)cell).Value;
        }

        /// <summary>
        /// Parses with the current culture, so "1,5" and "1.5" mean different things on different
        /// locales; null throws ArgumentNullException, bad text FormatException and out-of-range
        /// text OverflowException.
        /// </summary>
        internal static decimal ParseDecimal(object text)
        {
            return decimal.Parse((string)text);
        }

        internal static bool IsAtLeast(decimal left, decimal right)
        {
            return left >= right;
        }

        /// <summary>
        /// Shows a modal box with only an OK button and blocks the calling thread until the box is
        /// closed.
        /// </summary>
        internal static DialogResult ShowMessageWithCaption(object text, object caption)
        {
            return MessageBox.Show((string)text, (string)caption);
        }

        internal static object GetCellAt(object cells, int index)
        {
            return ((DataGridViewCellCollection)cells)[index];
        }

        internal static object GetCellStyle(object cell)
        {
            return ((DataGridViewCell)cell).Style;
        }

        internal static Color GetBlackColor()
        {
            return Color.Black;
        }

        /// <summary>
        /// Setting ForeColor on the cell's own Style overrides inherited row and column styles for
        /// that cell only.
        /// </summary>
        internal static void SetCellForeColor(object style, Color color)
        {
            ((DataGridViewCellStyle)style).ForeColor = color;
        }

        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException when start plus length runs past the end; for
        /// "600519", GetSubstring(text, 0, 2) gives "60" and GetSubstringFrom(text, 2) gives
        /// "0519".
        /// </summary>
        internal static object GetSubstring(object text, int start, int length)
        {
            return ((string)text).Substring(start, length);
        }

        internal static object GetSubstringFrom(object text, int start)
        {
            return ((string)text).Substring(start);
        }

        /// <summary>
        /// Parses with the current culture and throws on empty or non-numeric text; "2147483648"
        /// overflows int and throws OverflowException.
        /// </summary>
        internal static int ParseInt(object text)
        {
            return int.Parse((string)text);
        }

        /// <summary>
        /// Today carries a midnight time of day, so IsEarlierThan compares a full timestamp with
        /// midnight: 09:30 today is not earlier than Today.
        /// </summary>
        internal static DateTime GetToday()
        {
            return DateTime.Today;
        }

        internal static bool IsEarlierThan(DateTime left, DateTime right)
        {
            return left < right;
        }

        internal static object GetUtf8Encoding()
        {
            // GetBytes on this encoding writes no byte order mark, so EncodeText produces only the
            // encoded characters.
            return Encoding.UTF8;
        }

        internal static object ConcatThreeStrings(object first, object second, object third)
        {
            // string.Concat treats null arguments as empty strings, so no null check is needed
            // here.
            return string.Concat((string)first, (string)second, (string)third);
        }

        internal static object EncodeText(object encoding, object text)
        {
            return ((Encoding)encoding).GetBytes((string)text);
        }

        internal static object ComputeHashBytes(object algorithm, object data)
        {
            // The digest length is fixed by the algorithm object the caller supplies; this method
            // neither creates nor disposes it.
            return ((HashAlgorithm)algorithm).ComputeHash((byte[])data);
        }

        internal static object ToBase64Text(object data)
        {
            // Base64 yields 4 characters per 3 input bytes rounded up: a 16-byte digest gives 24
            // characters ending "==", a 32-byte digest gives 44 ending "=".
            return Convert.ToBase64String((byte[])data);
        }

        /// <summary>
        /// Throws IndexOutOfRangeException for an index at or past the string length.
        /// </summary>
        internal static char GetCharAt(object text, int index)
        {
            return ((string)text)[index];
        }

        internal static bool AreStringsEqual(object left, object right)
        {
            // Operator == compares characters ordinally and case-sensitively; two nulls count as
            // equal, one null as unequal.
            return (string)left == (string)right;
        }

        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        /// <summary>
        /// The cast needs exactly a List&lt;CheckBox&gt;; any other collection type fails with
        /// InvalidCastException.
        /// </summary>
        internal static int CountCheckBoxes(object list)
        {
            return ((List<CheckBox>)list).Count;
        }

        internal static object TrimText(object text)
        {
            // Removes leading and trailing white space only; inner spaces stay.
            return ((string)text).Trim();
        }

        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        /// <summary>
        /// Passing '\0' turns masking off and shows the text as typed, unless UseSystemPasswordChar
        /// is set.
        /// </summary>
        internal static void SetPasswordChar(object textBox, char passwordChar)
        {
            ((TextBox)textBox).PasswordChar = passwordChar;
        }

        /// <summary>
        /// Setting Value from code raises the grid's CellValueChanged event, so any handlers run
        /// inside this call.
        /// </summary>
        internal static void SetCellValue(object cell, object value)
        {
            ((DataGridViewCell)cell).Value = value;
        }

        /// <summary>
        /// The form argument must be a FormReminderBase or a subclass, since GdvCellValueChanged is
        /// called on it as an instance method.
        /// </summary>
        internal static void HandleCellValueChanged(object form, object args)
        {
            ((FormReminderBase)form).GdvCellValueChanged((DataGridViewCellEventArgs)args);
        }

        internal static void InitializeCases(object form)
        {
            ((FormReminderBase)form).CaseInit();
        }

        internal static int CountRows(object rows)
        {
            return ((DataGridViewRowCollection)rows).Count;
        }

        internal static void SetControlEnabled(object control, bool enabled)
        {
            ((Control)control).Enabled = enabled;
        }

        internal static decimal GetNumericValue(object numeric)
        {
            // NumericUpDown keeps Value between its Minimum and Maximum, so the result is already
            // within the control's range.
            return ((NumericUpDown)numeric).Value;
        }

        internal static bool IsChecked(object checkBox)
        {
            return ((CheckBox)checkBox).Checked;
        }

        /// <summary>
        /// Uses the ThreadReadFromWeb overload taking a decimal; StartRowPriceReader calls the
        /// overload taking a row instead.
        /// </summary>
        internal static void StartPriceReader(object market, decimal freq)
        {
            ((MarketBase)market).ThreadReadFromWeb(freq);
        }

        /// <summary>
        /// Expected order is GetEnumeratorOf, then MoveToNextItem before each GetCurrentItem, then
        /// DisposeObject; Current is not valid before the first MoveNext or after it returns false.
        /// </summary>
        internal static object GetEnumeratorOf(object items)
        {
            return ((IEnumerable)items).GetEnumerator();
        }

        internal static object GetCurrentItem(object enumerator)
        {
            return ((IEnumerator)enumerator).Current;
        }

        internal static object GetCombinedCode(object market, object row)
        {
            return ((MarketBase)market).GetCombineCode((DataGridViewRow)row);
        }

        internal static int CountDictionaryEntries(object dictionary)
        {
            return ((Dictionary<string, string>)dictionary).Count;
        }

        internal static bool MoveToNextItem(object enumerator)
        {
            return ((IEnumerator)enumerator).MoveNext();
        }

        /// <summary>
        /// The target must implement IDisposable; anything else fails the cast with
        /// InvalidCastException.
        /// </summary>
        internal static void DisposeObject(object target)
        {
            ((IDisposable)target).Dispose();
        }

        internal static void ProcessPendingEvents()
        {
            // Pumps queued window messages on the calling thread, so event handlers such as clicks
            // can run before this returns.
            Application.DoEvents();
        }

        internal static bool HasCellValue(object cell)
        {
            return CellHasValue((DataGridViewCell)cell);
        }

        internal static object ConcatStringArray(object parts)
        {
            // Joins all elements in order, treating null elements as empty.
            return string.Concat((string[])parts);
        }

        internal static object ConcatTwoStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        internal static DialogResult ShowAlert(object text)
        {
            return MessageBox.Show((string)text);
        }

        internal static bool AreEqualDecimals(decimal left, decimal right)
        {
            return left == right;
        }

        internal static bool IsGreaterThan(decimal left, decimal right)
        {
            return left > right;
        }

        internal static bool ContainsText(object text, object part)
        {
            // Ordinal, case-sensitive search; an empty part always matches and a null part throws
            // ArgumentNullException.
            return ((string)text).Contains((string)part);
        }

        /// <summary>
        /// Tag is never displayed; GetCellTag returns the same object, so the pair lets callers
        /// keep per-cell state between events.
        /// </summary>
        internal static void SetCellTag(object cell, object tag)
        {
            ((DataGridViewCell)cell).Tag = tag;
        }

        internal static Color GetRedColor()
        {
            return Color.Red;
        }

        internal static Color GetGreenColor()
        {
            return Color.Green;
        }

        internal static object GetCellTag(object cell)
        {
            return ((DataGridViewCell)cell).Tag;
        }

        /// <summary>
        /// Decimal arithmetic throws OverflowException instead of wrapping when a result exceeds
        /// about 7.9e28 in magnitude.
        /// </summary>
        internal static decimal MultiplyDecimals(decimal left, decimal right)
        {
            return left * right;
        }

        internal static decimal AddDecimals(decimal left, decimal right)
        {
            return left + right;
        }

        internal static decimal SubtractDecimals(decimal left, decimal right)
        {
            return left - right;
        }

        internal static bool IsLessThan(decimal left, decimal right)
        {
            return left < right;
        }

        /// <summary>
        /// Culture-dependent: the same day-and-month text can parse to different dates on different
        /// locales, and unparseable text throws FormatException.
        /// </summary>
        internal static DateTime ParseDate(object text)
        {
            return DateTime.Parse((string)text);
        }

        internal static bool IsLaterThan(DateTime left, DateTime right)
        {
            return left > right;
        }

        internal static void CheckRowPriceReminder(object form, object row)
        {
            ((FormReminderBase)form).CheckPriceReminder((DataGridViewRow)row);
        }

        /// <summary>
        /// Casts to FormMsg rather than FormReminderBase, so the first argument is the message
        /// form, not the calling form.
        /// </summary>
        internal static void AddMessageToLog(object form, object title, object message)
        {
            ((FormMsg)form).AddMsg((string)title, (string)message);
        }

        internal static void ShowControl(object control)
        {
            ((Control)control).Show();
        }

        internal static void StartRowPriceReader(object market, object row)
        {
            ((MarketBase)market).ThreadReadFromWeb((DataGridViewRow)row);
        }

        /// <summary>
        /// Returns false when the control cannot take focus, for example while it is hidden or
        /// disabled.
        /// </summary>
        internal static bool FocusControl(object control)
        {
            return ((Control)control).Focus();
        }

        internal static void SetCellHelpNumber(object form, object cellName)
        {
            ((FormCellHelp)form).SetCell((string)cellName);
        }

        /// <summary>
        /// Brings the form to the front and focuses it only if the application is active; otherwise
        /// the window may just flash on the taskbar.
        /// </summary>
        internal static void ActivateForm2(object form)
        {
            ((Form)form).Activate();
        }

        internal static bool AreStringsDifferent(object left, object right)
        {
            return (string)left != (string)right;
        }

        /// <summary>
        /// Background threads do not keep the process alive once the last foreground thread has
        /// ended.
        /// </summary>
        internal static void SetThreadBackground(object thread, bool isBackground)
        {
            ((Thread)thread).IsBackground = isBackground;
        }

        /// <summary>
        /// The thread must have been built with a parameterized start delegate, otherwise Start
        /// throws InvalidOperationException; starting it a second time throws ThreadStateException.
        /// </summary>
        internal static void StartThread(object thread, object parameter)
        {
            ((Thread)thread).Start(parameter);
        }

        internal static bool IsThreadAlive(object thread)
        {
            return ((Thread)thread).IsAlive;
        }

        /// <summary>
        /// Adjacent separators produce empty strings in the result, and a null or empty separator
        /// array splits on white space.
        /// </summary>
        internal static object SplitText(object text, object separators)
        {
            return ((string)text).Split((char[])separators);
        }

        internal static void SetSmtpSsl(object client, bool enableSsl)
        {
            ((SmtpClient)client).EnableSsl = enableSsl;
        }

        /// <summary>
        /// Setting this property replaces the client's Credentials, so SetSmtpCredentials must run
        /// after it or its value is lost.
        /// </summary>
        internal static void SetSmtpDefaultCredentials(object client, bool useDefault)
        {
            ((SmtpClient)client).UseDefaultCredentials = useDefault;
        }

        internal static void SetSmtpCredentials(object client, object credentials)
        {
            ((SmtpClient)client).Credentials = (ICredentialsByHost)credentials;
        }

        /// <summary>
        /// Timeout is in milliseconds and governs the synchronous SendMail call; a negative value
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        internal static void SetSmtpTimeout(object client, int timeout)
        {
            ((SmtpClient)client).Timeout = timeout;
        }

        internal static void SetMailFrom(object mail, object from)
        {
            ((MailMessage)mail).From = (MailAddress)from;
        }

        internal static object GetMailTo(object mail)
        {
            return ((MailMessage)mail).To;
        }

        /// <summary>
        /// The string overload of Add accepts one address or several separated by commas, and
        /// throws FormatException for malformed text.
        /// </summary>
        internal static void AddMailAddress(object addresses, object address)
        {
            ((MailAddressCollection)addresses).Add((string)address);
        }

        internal static void SetMailSubject(object mail, object subject)
        {
            ((MailMessage)mail).Subject = (string)subject;
        }

        internal static void SetMailBodyEncoding(object mail, object encoding)
        {
            ((MailMessage)mail).BodyEncoding = (Encoding)encoding;
        }

        internal static void SetMailPriority(object mail, MailPriority priority)
        {
            ((MailMessage)mail).Priority = priority;
        }

        internal static void SetMailBody(object mail, object body)
        {
            ((MailMessage)mail).Body = (string)body;
        }

        internal static void SetMailBodyHtml(object mail, bool isHtml)
        {
            ((MailMessage)mail).IsBodyHtml = isHtml;
        }

        /// <summary>
        /// Send blocks until the server accepts or rejects the message and throws SmtpException on
        /// failure; every client and message setting must be applied before this call.
        /// </summary>
        internal static void SendMail(object client, object mail)
        {
            ((SmtpClient)client).Send((MailMessage)mail);
        }

        internal static object GetCurrentAppDomain()
        {
            return AppDomain.CurrentDomain;
        }

        internal static object GetAppBaseDirectory(object domain)
        {
            return ((AppDomain)domain).BaseDirectory;
        }

        /// <summary>
        /// Creates the file or overwrites an existing one, writing UTF-8; the returned writer keeps
        /// the file open until CloseWriter runs.
        /// </summary>
        internal static object CreateTextFile(object path)
        {
            return File.CreateText((string)path);
        }

        internal static void WriteTextLine(object writer, object line)
        {
            ((TextWriter)writer).WriteLine((string)line);
        }

        internal static Size GetFormSize(object form)
        {
            return ((Form)form).Size;
        }

        internal static object ConcatThreeObjects(object first, object second, object third)
        {
            // Formats each argument with its ToString, treating null as empty text.
            return string.Concat(first, second, third);
        }

        internal static FormWindowState GetWindowState(object form)
        {
            return ((Form)form).WindowState;
        }

        internal static object ConcatObjectArray(object parts)
        {
            return string.Concat((object[])parts);
        }

        /// <summary>
        /// The writer must be a StreamWriter, not just any TextWriter, for the cast before
        /// SaveMore2File to succeed.
        /// </summary>
        internal static void SaveMoreToWriter(object form, object writer)
        {
            ((FormReminderBase)form).SaveMore2File((StreamWriter)writer);
        }

        /// <summary>
        /// The decimal is formatted with the writer's format provider, by default the current
        /// culture, so the decimal separator can vary by locale.
        /// </summary>
        internal static void WriteDecimalLine(object writer, decimal value)
        {
            ((TextWriter)writer).WriteLine(value);
        }

        /// <summary>
        /// Closing flushes buffered text; without it, written lines may never reach the file.
        /// </summary>
        internal static void CloseWriter(object writer)
        {
            ((TextWriter)writer).Close();
        }

        internal static object GetComboItems(object cell)
        {
            return ((DataGridViewComboBoxCell)cell).Items;
        }

        internal static bool ContainsComboItem(object items, object item)
        {
            // Matching uses Equals, so a string item matches only an equal string, not a number
            // with the same text.
            return ((DataGridViewComboBoxCell.ObjectCollection)items).Contains(item);
        }

        internal static void SetControlVisible(object control, bool visible)
        {
            ((Control)control).Visible = visible;
        }

        internal static Point GetControlLocation(object control)
        {
            return ((Control)control).Location;
        }

        internal static void SetControlLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        internal static bool FileExists(object path)
        {
            return File.Exists((string)path);
        }

        /// <summary>
        /// Returns null at end of file, which callers must check before passing the result to the
        /// string helpers.
        /// </summary>
        internal static object ReadTextLine(object reader)
        {
            return ((TextReader)reader).ReadLine();
        }

        internal static int FindCharIndex(object text, char value)
        {
            // Returns -1 when the character is absent; for "key=value" and '=' the result is 3.
            return ((string)text).IndexOf(value);
        }
    }
}
