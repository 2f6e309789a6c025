using System;
using System.Runtime.InteropServices;

namespace com.rational.rose.dm.util.collections
{
	/// <summary>
	/// Releases a runtime callable wrapper of a host object. Objects that are not COM wrappers
	/// (a host reached without COM) have nothing to release and give a count of 0.
	/// </summary>
	public class RCWRelease
	{
		public static int releaseComObject(System.Object o)
		{
			if (Marshal.IsComObject(o))
				return Marshal.ReleaseComObject(o);
			return 0;
		}
	}
}
