using System.CodeDom.Compiler;
using System.Configuration;
using System.Runtime.CompilerServices;
using Stubs;

namespace StockReminder.Properties
{
	[GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
	internal sealed partial class Settings : ApplicationSettingsBase
	{
		private static Settings defaultInstance;

		public static Settings Default
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return defaultInstance;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Settings()
		{
			InitializeSettings();
			KIeFMZrjxTv8rLZqE2m(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static Settings()
		{
			InitializeSettings();
			defaultInstance = (Settings)Synchronize(new Settings());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeSettings()
		{
			EmptyStub.NoOp();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Synchronize(object e)
		{
			return ApplicationSettingsBase.Synchronized((SettingsBase)e);
		}
	}
}
