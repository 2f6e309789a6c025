namespace com.rational.rose.dm.core.collaboration.model.core.data.types.definition
{
	/// <summary>
	/// A data type as one resolver (a database or a language) names it: the values stand at the
	/// identifier positions that resolver defines (name, size, precision, scale). An unset
	/// position is empty; an empty string position reads "" and an empty number reads 0.
	/// </summary>
	public class NativeDataType : INativeDataType
	{
		private resolution.IDataTypeResolver dataTypeResolver;
		private System.Collections.Hashtable values = new System.Collections.Hashtable();
		private bool caseSensitive = false;

		public NativeDataType(resolution.IDataTypeResolver dataTypeResolver)
		{
			this.dataTypeResolver = dataTypeResolver;
		}

		public virtual bool CaseSensitivity
		{
			set
			{
				caseSensitive = value;
			}
		}

		public virtual bool CaseSensitive
		{
			get
			{
				return caseSensitive;
			}
		}

		public virtual bool CaseInsensitive
		{
			get
			{
				return !caseSensitive;
			}
		}

		public virtual resolution.IDataTypeResolver DataTypeResolver
		{
			get
			{
				return dataTypeResolver;
			}
		}

		public virtual void setInteger(int identifierPosition, int integerValue)
		{
			values[identifierPosition] = integerValue;
		}

		public virtual int getInteger(int identifierPosition)
		{
			object value = values[identifierPosition];
			return value == null ? 0 : System.Convert.ToInt32(value);
		}

		public virtual void setByte(int identifierPosition, sbyte byteValue)
		{
			values[identifierPosition] = byteValue;
		}

		public virtual sbyte getByte(int identifierPosition)
		{
			object value = values[identifierPosition];
			return value == null ? (sbyte) 0 : System.Convert.ToSByte(value);
		}

		public virtual void setString(int identifierPosition, string stringValue)
		{
			values[identifierPosition] = stringValue;
		}

		public virtual string getString(int identifierPosition)
		{
			object value = values[identifierPosition];
			return value == null ? "" : value.ToString();
		}

		public virtual void setAsCaseInsensitive()
		{
			caseSensitive = false;
		}

		public virtual void setAsCaseSensitive()
		{
			caseSensitive = true;
		}

		public virtual bool isEmpty(int identifierPosition)
		{
			return values[identifierPosition] == null;
		}

		/// <summary>
		/// The generic data type this native type stands for, as its own resolver sees it.
		/// </summary>
		public virtual IGenericDataType resolve()
		{
			return dataTypeResolver.resolve(this);
		}

		public virtual object Clone()
		{
			return cloneNativeDataType();
		}

		public virtual INativeDataType cloneNativeDataType()
		{
			NativeDataType clone = new NativeDataType(dataTypeResolver);
			clone.values = (System.Collections.Hashtable) values.Clone();
			clone.caseSensitive = caseSensitive;
			return clone;
		}

		/// <summary>
		/// The rendering of the type by its resolver, for example "VARCHAR(20)".
		/// </summary>
		public override string ToString()
		{
			return dataTypeResolver.renderNativeDataType(this);
		}
	}
}
