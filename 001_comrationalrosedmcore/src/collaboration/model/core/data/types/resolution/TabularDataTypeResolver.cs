namespace com.rational.rose.dm.core.collaboration.model.core.data.types.resolution
{
	using definition = com.rational.rose.dm.core.collaboration.model.core.data.types.definition;
	using GenericDataTypeFactory = com.rational.rose.dm.core.collaboration.model.core.data.types.definition.GenericDataTypeFactory;

	/// <summary>
	/// A data type resolver driven by the table of the native types one database or language
	/// offers: a native type resolves to the generic type of its table entry, and a generic type
	/// to the closest entry of the table. Native types hold their name at position IDENTITY and
	/// their size, precision and scale at the positions after it.
	/// </summary>
	public abstract class TabularDataTypeResolver : IDataTypeResolver
	{
		public const int IDENTITY = 0;
		public const int SIZE = 1;
		public const int PRECISION = 2;
		public const int SCALE = 3;

		/// <summary>The kinds of table entries.</summary>
		protected internal const int INTEGER = 0;
		protected internal const int FLOAT = 1;
		protected internal const int DECIMAL = 2;
		protected internal const int CHAR = 3;
		protected internal const int VARCHAR = 4;
		protected internal const int LONGTEXT = 5;
		protected internal const int BOOLEAN = 6;
		protected internal const int DATETIME = 7;
		protected internal const int CURRENCY = 8;
		protected internal const int UID = 9;
		protected internal const int BINARY = 10;
		protected internal const int VARBINARY = 11;
		protected internal const int LONGBINARY = 12;

		/// <summary>One native type of the table.</summary>
		protected internal class Entry
		{
			internal string name;
			internal int kind;
			/// <summary>Bits of INTEGER and FLOAT; maximum size of the string and binary kinds.</summary>
			internal int size;
			internal bool unicode;
			internal bool date;
			internal bool time;

			internal Entry(string name, int kind, int size, bool unicode, bool date, bool time)
			{
				this.name = name;
				this.kind = kind;
				this.size = size;
				this.unicode = unicode;
				this.date = date;
				this.time = time;
			}

			internal bool Sized
			{
				get
				{
					return kind == CHAR || kind == VARCHAR || kind == BINARY || kind == VARBINARY;
				}
			}
		}

		private System.Collections.ArrayList entries = new System.Collections.ArrayList();
		/// <summary>Size given to a varying string or binary whose generic size is unspecified.</summary>
		protected internal int defaultVaryingSize = 255;

		protected internal void add(string name, int kind, int size)
		{
			entries.Add(new Entry(name, kind, size, false, false, false));
		}

		protected internal void addUnicode(string name, int kind, int size)
		{
			entries.Add(new Entry(name, kind, size, true, false, false));
		}

		protected internal void addDateTime(string name, bool date, bool time)
		{
			entries.Add(new Entry(name, DATETIME, 0, false, date, time));
		}

		/// <summary>Database type names are not case sensitive and are kept in upper case;
		/// language type names are kept as given.</summary>
		protected internal abstract bool UpperCaseNames
		{
			get;
		}

		protected internal virtual string normalize(string identity)
		{
			if (identity == null)
				return "";
			identity = identity.Trim();
			return UpperCaseNames ? identity.ToUpper() : identity;
		}

		protected internal virtual Entry find(string identity)
		{
			string name = normalize(identity);
			foreach (Entry entry in entries)
				if (System.String.Compare(entry.name, name, true) == 0)
					return entry;
			return null;
		}

		private Entry first(int kind)
		{
			foreach (Entry entry in entries)
				if (entry.kind == kind)
					return entry;
			return null;
		}

		private Entry first(int kind, bool unicode)
		{
			foreach (Entry entry in entries)
				if (entry.kind == kind && entry.unicode == unicode)
					return entry;
			return first(kind);
		}

		/// <summary>The entry of the kind with the smallest size not below the given one, else the
		/// largest of the kind.</summary>
		private Entry fitting(int kind, int size)
		{
			Entry best = null;
			Entry largest = null;
			foreach (Entry entry in entries)
			{
				if (entry.kind != kind)
					continue;
				if (entry.size >= size && (best == null || entry.size < best.size))
					best = entry;
				if (largest == null || entry.size > largest.size)
					largest = entry;
			}
			return best != null ? best : largest;
		}

		// native data types

		public virtual definition.INativeDataType createNativeDataType(string identity)
		{
			definition.INativeDataType nativeDataType = new definition.NativeDataType(this);
			nativeDataType.setString(IDENTITY, normalize(identity));
			return nativeDataType;
		}

		public virtual definition.INativeDataType createNativeDataType(string identity, int size)
		{
			definition.INativeDataType nativeDataType = createNativeDataType(identity);
			nativeDataType.setInteger(SIZE, size);
			return nativeDataType;
		}

		public virtual definition.INativeDataType createNativeDataType(string identity, int precision, int scale)
		{
			definition.INativeDataType nativeDataType = createNativeDataType(identity);
			nativeDataType.setInteger(PRECISION, precision);
			nativeDataType.setInteger(SCALE, scale);
			return nativeDataType;
		}

		public virtual void setIdentity(definition.INativeDataType nativeDataType, string identity)
		{
			nativeDataType.setString(IDENTITY, normalize(identity));
		}

		public virtual string getIdentity(definition.INativeDataType nativeDataType)
		{
			return nativeDataType.getString(IDENTITY);
		}

		public virtual void setSize(definition.INativeDataType nativeDataType, int size)
		{
			nativeDataType.setInteger(SIZE, size);
		}

		public virtual int getSize(definition.INativeDataType nativeDataType)
		{
			return nativeDataType.getInteger(SIZE);
		}

		public virtual bool hasSize(definition.INativeDataType nativeDataType)
		{
			return !nativeDataType.isEmpty(SIZE);
		}

		public virtual void setPrecision(definition.INativeDataType nativeDataType, int precision)
		{
			nativeDataType.setInteger(PRECISION, precision);
		}

		public virtual int getPrecision(definition.INativeDataType nativeDataType)
		{
			return nativeDataType.getInteger(PRECISION);
		}

		public virtual bool hasPrecision(definition.INativeDataType nativeDataType)
		{
			return !nativeDataType.isEmpty(PRECISION);
		}

		public virtual void setScale(definition.INativeDataType nativeDataType, int scale)
		{
			nativeDataType.setInteger(SCALE, scale);
		}

		public virtual int getScale(definition.INativeDataType nativeDataType)
		{
			return nativeDataType.getInteger(SCALE);
		}

		public virtual bool hasScale(definition.INativeDataType nativeDataType)
		{
			return !nativeDataType.isEmpty(SCALE);
		}

		// IDataTypeResolver

		public virtual definition.IGenericDataType[] ResolvableDataTypes
		{
			get
			{
				definition.IGenericDataType[] types = new definition.IGenericDataType[entries.Count];
				for (int i = 0; i < entries.Count; i++)
					types[i] = resolve(createNativeDataType(((Entry) entries[i]).name));
				return types;
			}
		}

		public virtual string[] ResolvableDataTypeRenderings
		{
			get
			{
				string[] names = new string[entries.Count];
				for (int i = 0; i < entries.Count; i++)
					names[i] = ((Entry) entries[i]).name;
				return names;
			}
		}

		/// <summary>The generic type of a native type of this resolver; null for a name the table
		/// does not hold.</summary>
		public virtual definition.IGenericDataType resolve(definition.INativeDataType nativeDataType)
		{
			Entry entry = find(nativeDataType.getString(IDENTITY));
			if (entry == null)
				return null;
			bool sized = !nativeDataType.isEmpty(SIZE);
			int size = nativeDataType.getInteger(SIZE);
			switch (entry.kind)
			{
				case INTEGER:
					return GenericDataTypeFactory.createGenericBitDefinedNumericDataType(entry.size);
				case FLOAT:
					return GenericDataTypeFactory.createGenericFloatingPointNumericDataType(entry.size);
				case DECIMAL:
					if (nativeDataType.isEmpty(PRECISION))
						return GenericDataTypeFactory.createGenericDigitDefinedNumericDataType(sized ? size : 38, 0);
					return GenericDataTypeFactory.createGenericDigitDefinedNumericDataType(nativeDataType.getInteger(PRECISION), nativeDataType.getInteger(SCALE));
				case CHAR:
					return GenericDataTypeFactory.createGenericStringDataType(entry.unicode, true, true, sized ? size : 1);
				case VARCHAR:
					return GenericDataTypeFactory.createGenericStringDataType(entry.unicode, false, sized, sized ? size : 0);
				case LONGTEXT:
					return GenericDataTypeFactory.createGenericStringDataType(entry.unicode, false, false, 0);
				case BOOLEAN:
					return GenericDataTypeFactory.createGenericBooleanDataType();
				case DATETIME:
					return GenericDataTypeFactory.createGenericDateTimeDataType(entry.date, entry.time);
				case CURRENCY:
					return GenericDataTypeFactory.createGenericCurrencyDataType(19, 4);
				case UID:
					return GenericDataTypeFactory.createGenericUniqueIdentifierDataType();
				case BINARY:
					return GenericDataTypeFactory.createGenericBinaryDataType(false, sized ? size : 1);
				case VARBINARY:
					return GenericDataTypeFactory.createGenericBinaryDataType(true, sized ? size : 0);
				default:
					return GenericDataTypeFactory.createGenericBinaryDataType(true, 0);
			}
		}

		private definition.INativeDataType sized(Entry entry, int size)
		{
			if (entry.Sized && UpperCaseNames)
				return createNativeDataType(entry.name, (entry.size > 0 && size > entry.size) ? entry.size : size);
			return createNativeDataType(entry.name);
		}

		private definition.INativeDataType asDecimal(int precision, int scale)
		{
			Entry entry = first(DECIMAL);
			if (entry == null)
				return null;
			if (UpperCaseNames)
				return createNativeDataType(entry.name, precision, scale);
			return createNativeDataType(entry.name);
		}

		private static int digitsOfBits(int bits)
		{
			return (int) System.Math.Ceiling(bits * System.Math.Log10(2.0));
		}

		public virtual definition.INativeDataType resolve(definition.IGenericNumericDataType numericDataType)
		{
			if (numericDataType.DefinedByBits)
			{
				if (numericDataType.FloatingPoint)
				{
					Entry floating = fitting(FLOAT, numericDataType.BitRepresentationSize);
					if (floating != null)
						return createNativeDataType(floating.name);
					return asDecimal(digitsOfBits(numericDataType.BitRepresentationSize), 0);
				}
				Entry integral = fitting(INTEGER, numericDataType.BitRepresentationSize);
				if (integral != null && integral.size >= numericDataType.BitRepresentationSize)
					return createNativeDataType(integral.name);
				definition.INativeDataType dec = asDecimal(digitsOfBits(numericDataType.BitRepresentationSize), 0);
				if (dec != null || integral == null)
					return dec;
				return createNativeDataType(integral.name);
			}
			definition.INativeDataType digits = asDecimal(numericDataType.PrecisionRepresentationSize, numericDataType.ScaleRepresentationSize);
			if (digits != null)
				return digits;
			if (numericDataType.ScaleRepresentationSize == 0)
			{
				Entry integral = fitting(INTEGER, (int) System.Math.Ceiling(numericDataType.PrecisionRepresentationSize / System.Math.Log10(2.0)) + 1);
				if (integral != null)
					return createNativeDataType(integral.name);
			}
			Entry largestFloat = fitting(FLOAT, 64);
			return largestFloat == null ? null : createNativeDataType(largestFloat.name);
		}

		public virtual definition.INativeDataType resolve(definition.IGenericStringDataType stringDataType)
		{
			int size = stringDataType.RepresentationSizeSpecified ? stringDataType.RepresentationSize : defaultVaryingSize;
			Entry entry = first(stringDataType.RepresentationSizeConstant ? CHAR : VARCHAR, stringDataType.Unicode);
			if (entry == null)
				entry = first(stringDataType.RepresentationSizeConstant ? VARCHAR : CHAR, stringDataType.Unicode);
			if (entry != null && entry.size > 0 && size > entry.size)
			{
				Entry longText = first(LONGTEXT, stringDataType.Unicode);
				if (longText != null)
					return createNativeDataType(longText.name);
			}
			if (entry == null)
			{
				Entry longText = first(LONGTEXT, stringDataType.Unicode);
				return longText == null ? null : createNativeDataType(longText.name);
			}
			return sized(entry, size);
		}

		public virtual definition.INativeDataType resolve(definition.IGenericBooleanDataType booleanDataType)
		{
			Entry entry = first(BOOLEAN);
			if (entry != null)
				return createNativeDataType(entry.name);
			entry = fitting(INTEGER, 1);
			if (entry != null)
				return createNativeDataType(entry.name);
			definition.INativeDataType dec = asDecimal(1, 0);
			if (dec != null)
				return dec;
			entry = first(CHAR);
			return entry == null ? null : sized(entry, 1);
		}

		public virtual definition.INativeDataType resolve(definition.IGenericDateTimeDataType dateTimeDataType)
		{
			Entry any = null;
			foreach (Entry entry in entries)
			{
				if (entry.kind != DATETIME)
					continue;
				if (entry.date == dateTimeDataType.containsDate() && entry.time == dateTimeDataType.containsTime())
					return createNativeDataType(entry.name);
				if (any == null || (entry.date && entry.time))
					any = entry;
			}
			return any == null ? null : createNativeDataType(any.name);
		}

		public virtual definition.INativeDataType resolve(definition.IGenericCurrencyDataType currencyDataType)
		{
			Entry entry = first(CURRENCY);
			if (entry != null)
				return createNativeDataType(entry.name);
			return asDecimal(currencyDataType.RepresentationSizeDefined ? currencyDataType.RepresentationSize : 19, currencyDataType.RepresentationScaleDefined ? currencyDataType.RepresentationScale : 4);
		}

		public virtual definition.INativeDataType resolve(definition.IGenericUniqueIdentifierDataType uniqueIdentifierDataType)
		{
			Entry entry = first(UID);
			if (entry != null)
				return createNativeDataType(entry.name);
			return resolve(GenericDataTypeFactory.createGenericFixedSizeStringDataType(36));
		}

		public virtual definition.INativeDataType resolve(definition.IGenericBinaryDataType binaryDataType)
		{
			int size = binaryDataType.RepresentationSizeDefined ? binaryDataType.RepresentationSize : defaultVaryingSize;
			Entry entry = first(binaryDataType.SizeVarying ? VARBINARY : BINARY);
			if (entry == null)
				entry = first(binaryDataType.SizeVarying ? BINARY : VARBINARY);
			if (entry == null || (entry.size > 0 && size > entry.size))
			{
				Entry longBinary = first(LONGBINARY);
				if (longBinary != null)
					return createNativeDataType(longBinary.name);
			}
			return entry == null ? null : sized(entry, size);
		}

		/// <summary>Reads a rendering such as "VARCHAR(20)" or "DECIMAL(10,2)".</summary>
		public virtual definition.INativeDataType parseRenderedNativeDataType(string renderedNativeDataType)
		{
			string text = renderedNativeDataType.Trim();
			int open = text.IndexOf('(');
			if (open < 0 || !text.EndsWith(")"))
				return createNativeDataType(text);
			string name = text.Substring(0, open);
			string[] arguments = text.Substring(open + 1, text.Length - open - 2).Split(',');
			if (arguments.Length == 2)
				return createNativeDataType(name, System.Int32.Parse(arguments[0].Trim()), System.Int32.Parse(arguments[1].Trim()));
			return createNativeDataType(name, System.Int32.Parse(arguments[0].Trim()));
		}

		/// <summary>Renders the name with its size, or with its precision and scale, when they are
		/// set, for example "VARCHAR(20)" or "DECIMAL(10,2)".</summary>
		public virtual string renderNativeDataType(definition.INativeDataType nativeDataType)
		{
			string name = nativeDataType.getString(IDENTITY);
			if (!nativeDataType.isEmpty(PRECISION))
			{
				if (!nativeDataType.isEmpty(SCALE))
					return name + "(" + nativeDataType.getInteger(PRECISION) + "," + nativeDataType.getInteger(SCALE) + ")";
				return name + "(" + nativeDataType.getInteger(PRECISION) + ")";
			}
			if (!nativeDataType.isEmpty(SIZE))
				return name + "(" + nativeDataType.getInteger(SIZE) + ")";
			return name;
		}
	}
}
