/*
 * Holds one quote subscription: its code fields, polling frequency, worker thread handle and a
 * latest-quote dictionary guarded by a private lock. Set swaps in a new dictionary under that
 * lock, and Get copies the current one under the same lock, so readers get a snapshot. Identity
 * depends on ccode alone.
 */
namespace StockReminder
{
	using System.Collections.Generic;
	using System.Threading;

	public class HqInfo
	{
		public string ccode;

		public string code;

		public string cat;

		public string mkt;

		public bool stop;

		public Thread Worker;

		public bool tried;

		public decimal freq;

		public Dictionary<string, string> Quotes;

		private object syncRoot;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public HqInfo(string ccode, string code, string cat, string mkt, decimal freq)
		{
			Quotes = new Dictionary<string, string>();
			syncRoot = new object();
			this.ccode = ccode;
			this.code = code;
			this.cat = cat;
			this.mkt = mkt;
			stop = false;
			Worker = null;
			tried = false;
			this.freq = freq;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			HqInfo hqInfo = obj as HqInfo;
			if (hqInfo == null)
			{
				return false;
			}
			// Only ccode decides equality, so two instances with the same ccode but different freq
			// or mkt are equal.
			return AreCodesEqual(ccode, hqInfo.ccode);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override int GetHashCode()
		{
			// Every instance returns 0, which stays consistent with Equals because equal objects
			// always share a hash.
			return 0;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Set(Dictionary<string, string> hq)
		{
			lock (syncRoot)
			{
				this.Quotes = hq;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Dictionary<string, string> Get()
		{
			lock (syncRoot)
			{
				// Copying while holding the lock gives callers a dictionary that later Set calls
				// cannot change.
				Dictionary<string, string> dictionary = new Dictionary<string, string>();
				foreach (KeyValuePair<string, string> current in Quotes)
				{
					dictionary.Add(current.Key, current.Value);
				}
				return dictionary;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool AreCodesEqual(object e, object m)
		{
			// Both arguments must be strings or null, or the casts throw InvalidCastException. Two
			// nulls compare equal.
			return (string)e == (string)m;
		}
	}
}
