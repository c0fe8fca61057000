using System;
using System.Linq;

namespace TerminalUI {
	public class TerminalIds
	{
		public string IDName { get; set; }
		public int Count
		{
			get
			{
				return _count;
			}
		}
		/// <summary>
		/// Starts at 1, so a new instance already counts one occurrence; ResetCount drops it to 0
		/// instead.
		/// </summary>
		private int _count = 1;

		public TerminalIds(string idName)
		{
			IDName = idName;
		}

		public static int CompareByName(TerminalIds x, TerminalIds y)
		{
			return x.IDName.CompareTo(y.IDName);
		}
		/// <summary>
		/// Puts higher counts first: for counts 3 and 5, CompareTo gives -1, which is negated to 1,
		/// so x sorts after y. Equal counts fall back to ascending name.
		/// </summary>
		public static int CompareByCountDesc(TerminalIds x, TerminalIds y)
		{
			int ret = x._count.CompareTo(y.Count);

			if (ret == 0)
				return CompareByName(x, y);
			return ret * -1;
		}
		public void IncrementCount()
		{
			_count++;
		}
		public void ResetCount()
		{
			_count = 0;
		}

		/// <summary>
		/// Equality depends only on IDName and ignores the count.
		/// </summary>
		public override bool Equals(object obj)
		{
			TerminalIds ids = obj as TerminalIds;
			if (ids == null)
				return false;
			else
				return IDName.Equals(ids.IDName);
		}

		public override int GetHashCode()
		{
			// Returns the same value for every instance, so equal names always hash alike.
			return 22;
		}
	}
}
