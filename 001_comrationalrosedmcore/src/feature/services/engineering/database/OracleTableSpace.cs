using System;

namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	
	/// <summary>
	/// <p>Oracle specific subclass to support additional options.</p>
	/// </summary>
	public class OracleTableSpace : TableSpace
	{
		/// <summary>
		/// Each entry is a next extent size; the array stays null until assigned.
		/// </summary>
		public virtual int[] NextSizes
		{
			get
			{
				return nextSizes;
			}
			
			set
			{
				nextSizes = value;
			}
			
		}
		/// <summary> MaxSizes are set to -1 when nothing is specified
		/// and 0 when UNLIMITED
		/// </summary>
		public override int[] MaxSizes
		{
			// A value of -1 means no maximum was given and 0 means UNLIMITED, so a positive size
			// must never be written as 0.
			get
			{
				return maxSizes;
			}
			
			set
			{
				maxSizes = value;
			}
			
		}
		private int[] nextSizes = null;
		private int[] maxSizes = null;
		
		/// <summary> Create a new tablespace with the specified name.
		/// 
		/// </summary>
		/// <param name="name">The tablespace name.
		/// </param>
		public OracleTableSpace(System.String name):base(name)
		{
		}
	}
}
