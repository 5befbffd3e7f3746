using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;
using MetadataResolution;
using EmbeddedResources;
using Stubs;

namespace StockReminder.Properties
{
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[DebuggerNonUserCode]
	internal partial class Resources
	{
		private static object resourceMan;

		private static object resourceCulture;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Resources()
		{
			InitializeResources();
			RaOOAwWRZHeBvbN2w4n(this);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (ResourceManager)((resourceMan != null) ? resourceMan : (resourceMan = new ResourceManager("StockReminder.Properties.Resources", ResolveType(GetTypeHandle(33554443)).Assembly)));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static Resources()
		{
			EnsureBootstrap();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeResources()
		{
			EmptyStub.NoOp();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeTypeHandle GetTypeHandle(int token)
		{
			return MetadataResolver.GetTypeHandle(token);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static CultureInfo get_Culture()
		{
			return (CultureInfo)resourceCulture;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static void set_Culture(object e)
		{
			resourceCulture = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type ResolveType(RuntimeTypeHandle e)
		{
			return Type.GetTypeFromHandle(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void EnsureBootstrap()
		{
			ResourceBootstrap.EnsureStarted();
		}
	}
}
