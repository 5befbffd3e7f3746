/*
 * Starts the program: visual styles and GDI text rendering are set before any window, then
 * FormStockWithdraw runs until closed.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace StockWithdraw
{
	internal static class Launcher
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[STAThread]
		private static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new FormStockWithdraw());
		}
	}
}
