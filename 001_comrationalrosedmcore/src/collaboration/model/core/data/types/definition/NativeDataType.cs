namespace com.rational.rose.dm.core.collaboration.model.core.data.types.definition
{
	/// <summary>
	/// A data type as a database or language names it: values held by position (the resolver's
	/// IDENTITY, SIZE, PRECISION and SCALE), and the resolver that created it and knows how to
	/// read, render and resolve it. A position never set is empty.
	/// </summary>
	public class NativeDataType : INativeDataType, System.ICloneable
	{
		private resolution.IDataTypeResolver dataTypeResolver;
		private object[] values;
		private bool caseSensitive;
		
		public NativeDataType(resolution.IDataTypeResolver dataTypeResolver, int positionCount)
		{
			this.dataTypeResolver = dataTypeResolver;
			this.values = new object[positionCount];
		}
		
		public virtual bool CaseSensitivity
		{
			set { caseSensitive = value; }
		}
		public virtual bool CaseSensitive
		{
			get { return caseSensitive; }
		}
		public virtual bool CaseInsensitive
		{
			get { return !caseSensitive; }
		}
		public virtual resolution.IDataTypeResolver DataTypeResolver
		{
			get { return dataTypeResolver; }
		}
		
		public virtual void  setInteger(int identifierPosition, int integerValue)
		{
			values[identifierPosition] = integerValue;
		}
		/// <summary> An empty position reads as 0.</summary>
		public virtual int getInteger(int identifierPosition)
		{
			return values[identifierPosition] == null ? 0 : (int) values[identifierPosition];
		}
		public virtual void  setByte(int identifierPosition, sbyte byteValue)
		{
			values[identifierPosition] = byteValue;
		}
		public virtual sbyte getByte(int identifierPosition)
		{
			return values[identifierPosition] == null ? (sbyte) 0 : (sbyte) values[identifierPosition];
		}
		public virtual void  setString(int identifierPosition, string stringValue)
		{
			values[identifierPosition] = stringValue;
		}
		/// <summary> An empty position reads as the empty string.</summary>
		public virtual string getString(int identifierPosition)
		{
			return values[identifierPosition] == null ? "" : (string) values[identifierPosition];
		}
		public virtual void  setAsCaseInsensitive()
		{
			caseSensitive = false;
		}
		public virtual void  setAsCaseSensitive()
		{
			caseSensitive = true;
		}
		public virtual bool isEmpty(int identifierPosition)
		{
			return values[identifierPosition] == null;
		}
		
		public virtual IGenericDataType resolve()
		{
			return dataTypeResolver.resolve(this);
		}
		
		public virtual object Clone()
		{
			NativeDataType clone = (NativeDataType) MemberwiseClone();
			clone.values = (object[]) values.Clone();
			return clone;
		}
		
		public virtual INativeDataType cloneNativeDataType()
		{
			return (INativeDataType) Clone();
		}
		
		/// <summary> The type as its resolver renders it, for example VARCHAR(20).</summary>
		public override string ToString()
		{
			return dataTypeResolver.renderNativeDataType(this);
		}
		
		/// <summary> Types of one resolver are equal when they render alike, ignoring case unless
		/// either is case sensitive.
		/// </summary>
		public override bool Equals(object object_Renamed)
		{
			NativeDataType other = object_Renamed as NativeDataType;
			if (other == null || other.dataTypeResolver != dataTypeResolver)
				return false;
			if (caseSensitive || other.caseSensitive)
				return ToString().Equals(other.ToString());
			return ToString().ToUpper().Equals(other.ToString().ToUpper());
		}
		
		public override int GetHashCode()
		{
			return ToString().ToUpper().GetHashCode();
		}
	}
}
