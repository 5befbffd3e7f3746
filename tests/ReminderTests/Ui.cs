using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ReminderBase;
using StockReminder;
using StockWithdraw;
using Xunit;

// The forms share one display; the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ReminderTests
{
    /// <summary>
    /// Reaches the forms' own private members, as the program's handlers do.
    /// </summary>
    static class Priv
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static T Get<T>(object target, string name)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, All | BindingFlags.DeclaredOnly);
                if (field != null)
                    return (T)field.GetValue(target);
            }
            throw new MissingMemberException(name);
        }

        public static void Set(object target, string name, object value)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, All | BindingFlags.DeclaredOnly);
                if (field != null)
                {
                    field.SetValue(target, value);
                    return;
                }
            }
            throw new MissingMemberException(name);
        }

        public static object Call(object target, string name, params object[] args)
        {
            return Invoke(target.GetType(), target, name, args);
        }

        public static object CallStatic(Type type, string name, params object[] args)
        {
            return Invoke(type, null, name, args);
        }

        static object Invoke(Type type, object target, string name, object[] args)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                MethodInfo method = t.GetMethods(All | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Length
                        && m.GetParameters().Select((p, i) => args[i] == null || p.ParameterType.IsInstanceOfType(args[i])).All(ok => ok));
                if (method == null)
                    continue;
                try
                {
                    return method.Invoke(target, args);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            throw new MissingMethodException(type.Name, name);
        }
    }

    /// <summary>
    /// Answers the modal dialogs that open while it lives, keeping each one's text: a dialog the
    /// answer function does not take is closed.
    /// </summary>
    sealed class Dialogs : IDisposable
    {
        public readonly List<string> Texts = new List<string>();
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        readonly Func<Form, bool> answer;

        public Dialogs(Func<Form, bool> answer = null)
        {
            this.answer = answer;
            timer.Interval = 50;
            timer.Tick += delegate { Answer(); };
            timer.Start();
        }

        void Answer()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Modal || form.IsDisposed || !form.Visible)
                    continue;
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                Texts.Add(text != null ? (string)text.GetValue(form) : form.GetType().Name);
                if (answer == null || !answer(form))
                    form.Close();
            }
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    /// <summary>
    /// A fresh working folder: the programs keep their config in the working folder.
    /// </summary>
    sealed class WorkFolder : IDisposable
    {
        public readonly string Path;
        readonly string previous = Environment.CurrentDirectory;

        public WorkFolder()
        {
            Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "reminder-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(System.IO.Path.Combine(Path, "mb_withdraw"));
            Environment.CurrentDirectory = Path;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = previous;
            Directory.Delete(Path, true);
        }
    }

    /// <summary>
    /// Puts a folder first on the PATH that started programs are looked up on.
    /// </summary>
    sealed class FirstOnPath : IDisposable
    {
        readonly string previous = Environment.GetEnvironmentVariable("PATH");

        public FirstOnPath(string folder)
        {
            Environment.SetEnvironmentVariable("PATH", folder + ":" + previous);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("PATH", previous);
        }
    }

    static class Ui
    {
        public static string S(int id)
        {
            return StringTable.LookupTable.GetString(id);
        }

        /// <summary>
        /// Shows a form as the program does; with agreement false the saved choice is taken as
        /// already made.
        /// </summary>
        public static T Open<T>(T form, bool agreement = false) where T : FormReminderBase
        {
            if (!agreement)
                Priv.Set(form, "ShowAgreement", false);
            form.Show();
            Pump(100);
            return form;
        }

        public static FormStock OpenStock()
        {
            return Open(new FormStock());
        }

        public static FormStockWithdraw OpenWithdraw()
        {
            return Open(new FormStockWithdraw());
        }

        /// <summary>
        /// Reminders go to the message window only, without the alarm sound.
        /// </summary>
        public static T Quiet<T>(T form) where T : FormReminderBase
        {
            Priv.Get<CheckBox>(form, "checkBoxShowMessage").Checked = true;
            Priv.Get<CheckBox>(form, "checkBoxPlaySound").Checked = false;
            return form;
        }

        public static DataGridView Grid(FormReminderBase form)
        {
            return Priv.Get<DataGridView>(form, "EntryGrid");
        }

        public static T Control<T>(Form form, string field) where T : Control
        {
            return Priv.Get<T>(form, field);
        }

        /// <summary>
        /// Types a value into a cell as a user does: edit, type, commit.
        /// </summary>
        public static void Type(DataGridView grid, int row, string column, string text)
        {
            grid.CurrentCell = grid.Rows[row].Cells[column];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.NotifyCurrentCellDirty(true);
            grid.EndEdit();
            Pump(50);
        }

        /// <summary>
        /// Adds a row holding the given code, as typed into the grid's new row.
        /// </summary>
        public static DataGridViewRow AddCode(DataGridView grid, string code)
        {
            int index = grid.NewRowIndex;
            Type(grid, index, S(360), code);
            return grid.Rows[index];
        }

        /// <summary>
        /// One row of a grid outside any form, with a column for each string id.
        /// </summary>
        public static DataGridViewRow BareRow(params int[] ids)
        {
            DataGridView grid = new DataGridView();
            foreach (int id in ids)
                grid.Columns.Add(S(id), S(id));
            grid.AllowUserToAddRows = false;
            return grid.Rows[grid.Rows.Add()];
        }

        /// <summary>
        /// Adds a row holding these values, written while the grid's edit hook is off.
        /// </summary>
        public static DataGridViewRow Row(FormReminderBase form, params object[] columnsAndValues)
        {
            DataGridView grid = Grid(form);
            bool loaded = Priv.Get<bool>(form, "gdvLoaded");
            Priv.Set(form, "gdvLoaded", false);
            DataGridViewRow row = grid.Rows[grid.Rows.Add()];
            for (int i = 0; i < columnsAndValues.Length; i += 2)
                row.Cells[(string)columnsAndValues[i]].Value = columnsAndValues[i + 1];
            Priv.Set(form, "gdvLoaded", loaded);
            return row;
        }

        public static void Pump(int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            do
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            while (watch.ElapsedMilliseconds < milliseconds);
        }

        /// <summary>
        /// The lines the message window shows.
        /// </summary>
        public static string[] Messages(FormReminderBase form)
        {
            Form window = Priv.Get<Form>(form, "messageForm");
            return window.Controls[0].Text.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        }

        public static void Close(Form form)
        {
            using (new Dialogs())
            {
                form.Close();
                Pump(50);
            }
        }
    }
}
