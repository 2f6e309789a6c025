/*
 * Converts tag strings to bool or int; an empty string gives zero or a default the caller
 * supplies.
 */
using System;

namespace com.rational.rose.dm.util
{
	
	///<summary>* Helper class for dealing with tags.<p>
	/// *</summary>
	
	public class TagValue
	{
		public virtual bool tagToBoolean(System.String tag)
		{
			if (tag.ToUpper().Equals(com.rational.rose.dm.util.Constants_Fields.tv_TRUE.ToUpper()))
			{
				return true;
			}
            else if (tag.ToUpper().Equals(com.rational.rose.dm.util.Constants_Fields.tv_FALSE.ToUpper()))
			{
				return false;
			}
			else
			{
				// Any text other than True or False, in any case, also gives false.
				return false;
			}
		}
		
		public virtual int tagToInt(System.String tag)
		{
			if (tag.Length == 0)
			{
				return 0;
			}
			else
			{
				// Non-empty text that is not an integer makes Int32.Parse throw.
				return System.Int32.Parse(tag);
			}
		}
		
		public virtual int tagToInt(System.String tag, int defaultReturn)
		{
			if (tag.Length == 0)
			{
				return defaultReturn;
			}
			else
			{
				return System.Int32.Parse(tag);
			}
		}
	}
}
