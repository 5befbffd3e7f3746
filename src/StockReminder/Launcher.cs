/*
 * Starts the Windows Forms app: turns on visual styles, sets the text rendering default, then runs
 * a new stock form on the STA main thread until it closes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace StockReminder
{
	internal static class Launcher
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[STAThread]
		private static void Main()
		{
			ApplyVisualStyles();
			// This has to run before any control is created, so it comes before the form is built;
			// called later, it throws InvalidOperationException.
			SetCompatibleTextRendering(false);
			RunForm(new StockReminder.FormStock());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ApplyVisualStyles()
		{
			Application.EnableVisualStyles();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCompatibleTextRendering(bool e)
		{
			Application.SetCompatibleTextRenderingDefault(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RunForm(object e)
		{
			// This throws InvalidCastException if e is not a Form.
			Application.Run((Form)e);
		}
	}
}
