/*
 * Holds one parameter's description: name, type, ordinal, direction and initial value are fixed by
 * a constructor, while length, scale, bit-data and return flags are assigned later through
 * setters.
 */
using System;
namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	
	public class Parameters
	{
		
		private System.String name = "";
		private System.String typeName = "";
		private System.String initialValue = "";
		//  The parameter ordinal
        private int Ordinal = 0;
		/// <summary>
		/// With the three-argument constructor these defaults leave the parameter input-only with
		/// an empty initial value.
		/// </summary>
		private bool isInParameter = true;
		private bool isOutParameter = false;
		private bool isForBitData = false;
		private bool isReturnParam = false;
		/// <summary>
		/// Length and scale stay 0 until a caller assigns them.
		/// </summary>
		private int length = 0;
		private int scale = 0;
		
		/// <summary>
		/// Nothing checks the two direction flags, so a parameter can be both input and output, or
		/// neither.
		/// </summary>
		public Parameters(System.String pName, System.String typeName, int ordinal, bool isInParam, bool isOutParam, System.String initVal)
		{
			
			this.name = pName;
			this.typeName = typeName;
			this.Ordinal = ordinal;
			this.isInParameter = isInParam;
			this.isOutParameter = isOutParam;
			this.initialValue = initVal;
		}

		/// <summary>
		/// Direction, initial value and every settable field keep their field defaults.
		/// </summary>
		public Parameters(System.String pName, System.String typeName, int ordinal)
		{
			
			this.name = pName;
			this.typeName = typeName;
			this.Ordinal = ordinal;
		}
		
		internal virtual System.String Name
		{
			get
			{
				return name;
			}
			
		}

		internal virtual System.String TypeName
		{
			get
			{
				return typeName;
			}
			
		}

		internal virtual bool InParam
		{
			get
			{
				return isInParameter;
			}
			
		}

		internal virtual bool OutParam
		{
			get
			{
				return isOutParameter;
			}
			
		}

		/// <summary>
		/// The ordinal has no setter, so it stays as passed to the constructor.
		/// </summary>
		internal virtual int getOrdinal()
		{
			return Ordinal;
		}

		internal virtual System.String InitialValue
		{
			get
			{
				return initialValue;
			}
			
		}

		internal virtual bool IsForBitData
		{
			get
			{
				return isForBitData;
			}
			set
			{
				isForBitData = value;
			}

		}

		public virtual int Length
		{
			get
			{
				return length;
			}
			set
			{
				length = value;
			}
		}

		public virtual int Scale
		{
			get
			{
				return scale;
			}
			set
			{
				scale = value;
			}
		}
		
		public virtual bool IsReturnParam
		{
			get
			{
				return isReturnParam;
			}
			set
			{
				isReturnParam = value;
			}
			
		}
	}
}
