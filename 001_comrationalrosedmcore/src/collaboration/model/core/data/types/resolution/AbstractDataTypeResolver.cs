/*
 * Turns a table of native type definitions into a two-way mapping between native types and generic
 * types. Native types are NativeDataType objects with four slots (identity, size, precision,
 * scale), which this class fills, parses from text such as DECIMAL(10,2) and renders back.
 * resolve(INativeDataType) looks the stored identity up in the table and builds the generic type
 * of the row's kind. The generic-to-native overloads search the table by kind through findFirst,
 * findSmallest, findLargest and findFitting, falling back step by step to other kinds and
 * sometimes to another overload. Row order decides every tie, since each search keeps the earliest
 * match.
 */
using System;
using com.rational.rose.dm.core.collaboration.model.core.data.types.definition;

namespace com.rational.rose.dm.core.collaboration.model.core.data.types.resolution
{
	/// <summary>
	/// A resolver driven by a table of native type definitions. It creates, parses and renders
	/// native types such as DECIMAL(10,2), and resolves them to generic types and back; a generic
	/// type resolves to the first definition of the table that can hold it.
	/// </summary>
	public abstract class AbstractDataTypeResolver : IDataTypeResolver
	{
		/// <summary>
		/// Slot indexes into each NativeDataType's value array; each must be below POSITION_COUNT,
		/// the array length every native type created here gets, or setInteger and setString throw
		/// IndexOutOfRangeException.
		/// </summary>
		private const int IDENTITY = database.IDatabaseDataTypeResolver_Fields.IDENTITY;
		private const int SIZE = database.IDatabaseDataTypeResolver_Fields.SIZE;
		private const int PRECISION = database.IDatabaseDataTypeResolver_Fields.PRECISION;
		private const int SCALE = database.IDatabaseDataTypeResolver_Fields.SCALE;
		private const int POSITION_COUNT = 4;
		/// <summary> Size given to a sized type when the generic type leaves it open.</summary>
		private const int DEFAULT_VARIABLE_SIZE = 255;
		
		/// <summary>
		/// Every lookup below walks this array in order, so when two rows share a name (ignoring
		/// case) or a kind, the earlier one wins.
		/// </summary>
		private NativeDataTypeDefinition[] definitions;
		
		protected internal AbstractDataTypeResolver(NativeDataTypeDefinition[] definitions)
		{
			this.definitions = definitions;
		}
		
		/// <summary>
		/// One generic type per table row, made by parsing the row's name and resolving it back; a
		/// row whose name equals an earlier one ignoring case yields the earlier row's generic
		/// type.
		/// </summary>
		public virtual IGenericDataType[] ResolvableDataTypes
		{
			get
			{
				IGenericDataType[] genericDataTypes = new IGenericDataType[definitions.Length];
				for (int i = 0; i < definitions.Length; i++)
					genericDataTypes[i] = resolve(createNativeDataType(definitions[i].name));
				return genericDataTypes;
			}
		}
		
		public virtual string[] ResolvableDataTypeRenderings
		{
			get
			{
				string[] renderings = new string[definitions.Length];
				for (int i = 0; i < definitions.Length; i++)
					renderings[i] = definitions[i].name;
				return renderings;
			}
		}
		
		//---------------- native types ----------------
		
		public virtual INativeDataType createNativeDataType(string identity)
		{
			// Parsing means a full rendering such as VARCHAR(20) is accepted as well as a bare
			// name.
			return parseRenderedNativeDataType(identity);
		}
		
		public virtual INativeDataType createNativeDataType(string identity, int size)
		{
			// Unlike the private overload, this stores the size whatever parameters the definition
			// takes, so INTEGER with size 10 renders as INTEGER(10).
			INativeDataType nativeDataType = createEmptyNativeDataType(identity);
			nativeDataType.setInteger(SIZE, size);
			return nativeDataType;
		}
		
		public virtual INativeDataType createNativeDataType(string identity, int precision, int scale)
		{
			INativeDataType nativeDataType = createEmptyNativeDataType(identity);
			nativeDataType.setInteger(PRECISION, precision);
			nativeDataType.setInteger(SCALE, scale);
			return nativeDataType;
		}
		
		private INativeDataType createEmptyNativeDataType(string identity)
		{
			INativeDataType nativeDataType = new NativeDataType(this, POSITION_COUNT);
			NativeDataTypeDefinition definition = findDefinition(identity);
			// A known name is replaced by the table's spelling, so " varchar " becomes VARCHAR; an
			// unknown name is only trimmed.
			nativeDataType.setString(IDENTITY, definition != null ? definition.name : identity.Trim());
			return nativeDataType;
		}
		
		public virtual void  setIdentity(INativeDataType nativeDataType, string identity)
		{
			nativeDataType.setString(IDENTITY, identity);
		}
		public virtual string getIdentity(INativeDataType nativeDataType)
		{
			return nativeDataType.getString(IDENTITY);
		}
		public virtual void  setSize(INativeDataType nativeDataType, int size)
		{
			nativeDataType.setInteger(SIZE, size);
		}
		public virtual int getSize(INativeDataType nativeDataType)
		{
			return nativeDataType.getInteger(SIZE);
		}
		public virtual void  setScale(INativeDataType nativeDataType, int scale)
		{
			nativeDataType.setInteger(SCALE, scale);
		}
		public virtual int getScale(INativeDataType nativeDataType)
		{
			return nativeDataType.getInteger(SCALE);
		}
		public virtual void  setPrecision(INativeDataType nativeDataType, int precision)
		{
			nativeDataType.setInteger(PRECISION, precision);
		}
		public virtual int getPrecision(INativeDataType nativeDataType)
		{
			return nativeDataType.getInteger(PRECISION);
		}
		/// <summary>
		/// These test for an empty slot, not for zero: after setSize with 0, hasSize is true and
		/// the rendering ends in (0).
		/// </summary>
		public virtual bool hasSize(INativeDataType nativeDataType)
		{
			return !nativeDataType.isEmpty(SIZE);
		}
		public virtual bool hasPrecision(INativeDataType nativeDataType)
		{
			return !nativeDataType.isEmpty(PRECISION);
		}
		public virtual bool hasScale(INativeDataType nativeDataType)
		{
			return !nativeDataType.isEmpty(SCALE);
		}
		
		/// <summary>
		/// Reads a type written as NAME, NAME(n) or NAME(p,s). The numbers go to size, precision or
		/// scale as the definition of NAME takes them; for a name the resolver does not know, one
		/// number is a size and two are precision and scale. A number that is not an integer
		/// throws FormatException.
		/// </summary>
		public virtual INativeDataType parseRenderedNativeDataType(string renderedNativeDataType)
		{
			string rendering = renderedNativeDataType.Trim();
			string name = rendering;
			string[] arguments = new string[0];
			// Only the first '(' and the next ')' count; text after ')' is dropped, and without a
			// ')' the rest of the string is taken as the arguments.
			int open = rendering.IndexOf('(');
			if (open >= 0)
			{
				int close = rendering.IndexOf(')', open);
				name = rendering.Substring(0, open);
				arguments = rendering.Substring(open + 1, (close < 0 ? rendering.Length : close) - open - 1).Split(',');
			}
			// Runs of blanks collapse to one, so "double   precision" finds DOUBLE PRECISION.
			name = System.Text.RegularExpressions.Regex.Replace(name.Trim(), "\\s+", " ");
			INativeDataType nativeDataType = createEmptyNativeDataType(name);
			NativeDataTypeDefinition definition = findDefinition(name);
			// For an unknown name, MYTYPE(10,2) stores precision 10 and scale 2, while MYTYPE(10)
			// stores a size of 10.
			sbyte parameterKind = definition != null ? definition.parameterKind : (arguments.Length > 1 ? NativeDataTypeDefinition.PRECISION_SCALE : NativeDataTypeDefinition.SIZE);
			// Empty parentheses split into one empty argument, which this test skips, so all
			// numbers stay empty.
			if (arguments.Length > 0 && arguments[0].Trim().Length > 0)
			{
				// Int32.Parse also throws OverflowException for a number too large for int.
				int first = System.Int32.Parse(arguments[0].Trim());
				// A NONE definition still keeps a given number, as a size: INTEGER(5) renders back
				// as INTEGER(5).
				if (parameterKind == NativeDataTypeDefinition.SIZE || parameterKind == NativeDataTypeDefinition.NONE)
					nativeDataType.setInteger(SIZE, first);
				else
				{
					nativeDataType.setInteger(PRECISION, first);
					// A PRECISION definition keeps only the first number: FLOAT(53,2) stores
					// precision 53 and drops the 2.
					if (arguments.Length > 1 && parameterKind == NativeDataTypeDefinition.PRECISION_SCALE)
						nativeDataType.setInteger(SCALE, System.Int32.Parse(arguments[1].Trim()));
				}
			}
			return nativeDataType;
		}
		
		/// <summary> Writes the type as NAME, NAME(size), NAME(precision) or NAME(precision,scale).</summary>
		public virtual string renderNativeDataType(INativeDataType nativeDataType)
		{
			// Size is checked first, so a type holding both size and precision shows only the
			// size; a scale with no precision is never shown.
			string rendering = getIdentity(nativeDataType);
			if (hasSize(nativeDataType))
				rendering += "(" + getSize(nativeDataType) + ")";
			else if (hasPrecision(nativeDataType))
			{
				if (hasScale(nativeDataType))
					rendering += "(" + getPrecision(nativeDataType) + "," + getScale(nativeDataType) + ")";
				else
					rendering += "(" + getPrecision(nativeDataType) + ")";
			}
			return rendering;
		}
		
		//---------------- native to generic ----------------
		
		/// <summary> The generic type of a native type; null for a type the resolver does not know.</summary>
		public virtual IGenericDataType resolve(INativeDataType nativeDataType)
		{
			NativeDataTypeDefinition definition = findDefinition(getIdentity(nativeDataType));
			if (definition == null)
				return null;
			// An empty size becomes 0, which the string and binary cases pass on as unspecified;
			// the long kinds substitute the definition's maxSize instead.
			int size = hasSize(nativeDataType) ? getSize(nativeDataType) : 0;
			switch (definition.genericKind)
			{
				case NativeDataTypeDefinition.INTEGER: 
					return GenericDataTypeFactory.createGenericBitDefinedNumericDataType(definition.bits);
				case NativeDataTypeDefinition.DECIMAL: 
					// Without a stored precision, maxSize is used as the digit count: a bare
					// Oracle NUMBER gives 38 digits and scale 0, because an empty scale reads as
					// 0.
					return GenericDataTypeFactory.createGenericDigitDefinedNumericDataType(hasPrecision(nativeDataType) ? getPrecision(nativeDataType) : definition.maxSize, getScale(nativeDataType));
				case NativeDataTypeDefinition.FLOAT: 
					return GenericDataTypeFactory.createGenericFloatingPointNumericDataType(definition.bits);
				case NativeDataTypeDefinition.CHAR: 
					return GenericDataTypeFactory.createGenericStringDataType(definition.unicode, size, true);
				case NativeDataTypeDefinition.VARCHAR: 
					return GenericDataTypeFactory.createGenericStringDataType(definition.unicode, size, false);
				case NativeDataTypeDefinition.LONG_TEXT: 
					return GenericDataTypeFactory.createGenericStringDataType(definition.unicode, size > 0 ? size : definition.maxSize, false);
				case NativeDataTypeDefinition.DATE: 
					return GenericDataTypeFactory.createGenericDateTimeDataType(true, false);
				case NativeDataTypeDefinition.TIME: 
					return GenericDataTypeFactory.createGenericDateTimeDataType(false, true);
				case NativeDataTypeDefinition.DATE_TIME: 
					return GenericDataTypeFactory.createGenericDateTimeDataType(true, true);
				case NativeDataTypeDefinition.BOOLEAN: 
					return GenericDataTypeFactory.createGenericBooleanDataType();
				case NativeDataTypeDefinition.BINARY: 
					return GenericDataTypeFactory.createGenericBinaryDataType(false, size);
				case NativeDataTypeDefinition.VARBINARY: 
					return GenericDataTypeFactory.createGenericBinaryDataType(true, size);
				case NativeDataTypeDefinition.LONG_BINARY: 
					return GenericDataTypeFactory.createGenericBinaryDataType(true, size > 0 ? size : definition.maxSize);
				case NativeDataTypeDefinition.CURRENCY: 
					// Empty precision and scale read as 0, so a bare MONEY resolves to a currency
					// of 0 and 0.
					return GenericDataTypeFactory.createGenericCurrencyDataType(getPrecision(nativeDataType), getScale(nativeDataType));
				// Any other kind, UNIQUE_IDENTIFIER included, ends here.
				default: 
					return GenericDataTypeFactory.createGenericUniqueIdentifierDataType();
			}
		}
		
		//---------------- generic to native ----------------
		
		/// <summary>
		/// A bit-defined number takes the smallest integer or floating point type of at least its
		/// bits, else a decimal of as many digits; a digit-defined one takes the first decimal type.
		/// </summary>
		public virtual INativeDataType resolve(IGenericNumericDataType numericDataType)
		{
			NativeDataTypeDefinition definition;
			if (numericDataType.DefinedByBits)
			{
				sbyte kind = numericDataType.FloatingPoint ? NativeDataTypeDefinition.FLOAT : NativeDataTypeDefinition.INTEGER;
				// The narrowest row with at least the needed bits: a 32-bit integer on a table
				// with 16, 32 and 64-bit integers gets the 32-bit row.
				definition = findSmallest(kind, numericDataType.BitRepresentationSize);
				if (definition != null)
					return createNativeDataType(definition, 0, 0, 0);
				if (!numericDataType.FloatingPoint && findFirst(NativeDataTypeDefinition.DECIMAL) != null)
					return resolveDecimal((int) System.Math.Ceiling(numericDataType.BitRepresentationSize * System.Math.Log10(2)), 0);
				// A float wider than every float row, or an integer with no decimal type to fall
				// back on, takes the widest row of its own kind; the result is null when the table
				// has no row of that kind.
				definition = findLargest(kind);
				return definition != null ? createNativeDataType(definition, 0, 0, 0) : null;
			}
			// A digit-defined number ignores the floating point flag and goes straight to the
			// decimal search.
			return resolveDecimal(numericDataType.PrecisionRepresentationSize, numericDataType.ScaleRepresentationSize);
		}
		
		private INativeDataType resolveDecimal(int precision, int scale)
		{
			NativeDataTypeDefinition definition = findFirst(NativeDataTypeDefinition.DECIMAL);
			if (definition != null)
			{
				// A maxSize of 0 means no cap; otherwise precision is clamped, so 38 digits
				// against a maxSize of 31 become 31, while the scale is kept as given.
				if (definition.maxSize > 0 && precision > definition.maxSize)
					precision = definition.maxSize;
				return createNativeDataType(definition, 0, precision, scale);
			}
			// With no decimal type, the widest floating point type is used and precision and scale
			// are dropped.
			definition = findLargest(NativeDataTypeDefinition.FLOAT);
			return definition != null ? createNativeDataType(definition, 0, 0, 0) : null;
		}
		
		/// <summary>
		/// The string goes to a type of its own constancy if one holds its size, else to one of
		/// the other constancy, else to a long text type; unicode types are preferred for unicode
		/// strings.
		/// </summary>
		public virtual INativeDataType resolve(IGenericStringDataType stringDataType)
		{
			int size = stringDataType.RepresentationSize;
			sbyte preferred = stringDataType.RepresentationSizeConstant ? NativeDataTypeDefinition.CHAR : NativeDataTypeDefinition.VARCHAR;
			sbyte other = stringDataType.RepresentationSizeConstant ? NativeDataTypeDefinition.VARCHAR : NativeDataTypeDefinition.CHAR;
			// All rows of the preferred kind are tried before the other kind, and long text comes
			// last.
			sbyte[] kinds = new sbyte[]{preferred, other, NativeDataTypeDefinition.LONG_TEXT};
			// A size of 0 is tested as 1 with the definition's fits. The first pass requires the
			// string's own unicode flag and the second the opposite one, so a unicode string on a
			// table without unicode rows still gets a non-unicode type.
			NativeDataTypeDefinition definition = findFitting(kinds, size > 0 ? size : 1, stringDataType.Unicode);
			if (definition == null)
				definition = findFitting(kinds, size > 0 ? size : 1, !stringDataType.Unicode);
			if (definition == null)
				return null;
			// A string with no size gets 1 when fixed and DEFAULT_VARIABLE_SIZE when varying, for
			// example VARCHAR(255); a long text choice stays unsized.
			if (size == 0 && definition.genericKind != NativeDataTypeDefinition.LONG_TEXT)
				size = stringDataType.RepresentationSizeConstant ? 1 : DEFAULT_VARIABLE_SIZE;
			// A size the chosen long text row rejects is clamped to that row's maxSize.
			if (definition.genericKind == NativeDataTypeDefinition.LONG_TEXT && size > 0 && !definition.fits(size))
				size = definition.maxSize;
			// The size is written only when the row takes SIZE, so TEXT renders bare while DB2
			// CLOB renders as CLOB(n).
			return createNativeDataType(definition, size, 0, 0);
		}
		
		/// <summary> A boolean type, else the smallest integer, else a one digit decimal, else CHAR(1).</summary>
		public virtual INativeDataType resolve(IGenericBooleanDataType booleanDataType)
		{
			NativeDataTypeDefinition definition = findFirst(NativeDataTypeDefinition.BOOLEAN);
			if (definition != null)
				return createNativeDataType(definition, 0, 0, 0);
			// Asking for at least 1 bit picks the narrowest integer row, for example SMALLINT on
			// the SQL 92 table.
			definition = findSmallest(NativeDataTypeDefinition.INTEGER, 1);
			if (definition != null)
				return createNativeDataType(definition, 0, 0, 0);
			if (findFirst(NativeDataTypeDefinition.DECIMAL) != null)
				return resolveDecimal(1, 0);
			// The last resort is a fixed, non-unicode string of one character, which goes through
			// the string search above.
			return resolve(GenericDataTypeFactory.createGenericStringDataType(false, 1, true));
		}
		
		public virtual INativeDataType resolve(IGenericDateTimeDataType dateTimeDataType)
		{
			// A type with neither date nor time takes the time path.
			sbyte[] kinds;
			if (dateTimeDataType.containsDate() && dateTimeDataType.containsTime())
				kinds = new sbyte[]{NativeDataTypeDefinition.DATE_TIME};
			else if (dateTimeDataType.containsDate())
				kinds = new sbyte[]{NativeDataTypeDefinition.DATE, NativeDataTypeDefinition.DATE_TIME};
			else
				kinds = new sbyte[]{NativeDataTypeDefinition.TIME, NativeDataTypeDefinition.DATE_TIME};
			// DATE_TIME is the fallback for date-only and time-only types; the result is null when
			// none of the listed kinds has a row.
			for (int i = 0; i < kinds.Length; i++)
			{
				NativeDataTypeDefinition definition = findFirst(kinds[i]);
				if (definition != null)
					return createNativeDataType(definition, 0, 0, 0);
			}
			return null;
		}
		
		/// <summary> A money type, else a decimal of 19 digits and 4 decimals.</summary>
		public virtual INativeDataType resolve(IGenericCurrencyDataType currencyDataType)
		{
			NativeDataTypeDefinition definition = findFirst(NativeDataTypeDefinition.CURRENCY);
			if (definition != null)
				return createNativeDataType(definition, 0, 0, 0);
			// Without a money type, a defined size and scale become decimal precision and scale,
			// capped by resolveDecimal.
			if (currencyDataType.RepresentationSizeDefined)
				return resolveDecimal(currencyDataType.RepresentationSize, currencyDataType.RepresentationScale);
			return resolveDecimal(19, 4);
		}
		
		/// <summary> A unique identifier type, else 16 bytes of binary, else 36 characters.</summary>
		public virtual INativeDataType resolve(IGenericUniqueIdentifierDataType uniqueIdentifierDataType)
		{
			NativeDataTypeDefinition definition = findFirst(NativeDataTypeDefinition.UNIQUE_IDENTIFIER);
			if (definition != null)
				return createNativeDataType(definition, 0, 0, 0);
			// Either binary kind is enough, because the binary search tries both before long
			// binary.
			if (findFirst(NativeDataTypeDefinition.BINARY) != null || findFirst(NativeDataTypeDefinition.VARBINARY) != null)
				return resolve(GenericDataTypeFactory.createGenericBinaryDataType(false, 16));
			return resolve(GenericDataTypeFactory.createGenericStringDataType(false, 36, true));
		}
		
		/// <summary> Like a string: a type of its own constancy that holds the size, else the
		/// other, else a long binary type, else a string.
		/// </summary>
		public virtual INativeDataType resolve(IGenericBinaryDataType binaryDataType)
		{
			int size = binaryDataType.RepresentationSize;
			sbyte preferred = binaryDataType.SizeVarying ? NativeDataTypeDefinition.VARBINARY : NativeDataTypeDefinition.BINARY;
			sbyte other = binaryDataType.SizeVarying ? NativeDataTypeDefinition.BINARY : NativeDataTypeDefinition.VARBINARY;
			NativeDataTypeDefinition definition = findFitting(new sbyte[]{preferred, other, NativeDataTypeDefinition.LONG_BINARY}, size > 0 ? size : 1, false);
			if (definition == null)
				return resolve(GenericDataTypeFactory.createGenericStringDataType(false, size, !binaryDataType.SizeVarying));
			// Unsized binary gets 255 when varying and 1 when fixed; unlike long text, a long
			// binary size is never clamped.
			if (size == 0 && definition.genericKind != NativeDataTypeDefinition.LONG_BINARY)
				size = binaryDataType.SizeVarying ? DEFAULT_VARIABLE_SIZE : 1;
			return createNativeDataType(definition, size, 0, 0);
		}
		
		//---------------- helpers ----------------
		
		/// <summary> Finds the definition of a type name, ignoring case and extra blanks.</summary>
		protected internal virtual NativeDataTypeDefinition findDefinition(string identity)
		{
			// Both sides are upper-cased, but blanks are collapsed only in the input, so table
			// names match as written apart from case.
			string name = System.Text.RegularExpressions.Regex.Replace(identity.Trim(), "\\s+", " ").ToUpper();
			for (int i = 0; i < definitions.Length; i++)
				if (definitions[i].name.ToUpper().Equals(name))
					return definitions[i];
			return null;
		}
		
		/// <summary>
		/// The first row of a kind in table order.
		/// </summary>
		private NativeDataTypeDefinition findFirst(sbyte genericKind)
		{
			for (int i = 0; i < definitions.Length; i++)
				if (definitions[i].genericKind == genericKind)
					return definitions[i];
			return null;
		}
		
		private NativeDataTypeDefinition findSmallest(sbyte genericKind, int bits)
		{
			NativeDataTypeDefinition found = null;
			for (int i = 0; i < definitions.Length; i++)
				if (definitions[i].genericKind == genericKind && definitions[i].bits >= bits && (found == null || definitions[i].bits < found.bits))
					found = definitions[i];
			return found;
		}
		
		private NativeDataTypeDefinition findLargest(sbyte genericKind)
		{
			NativeDataTypeDefinition found = null;
			for (int i = 0; i < definitions.Length; i++)
				if (definitions[i].genericKind == genericKind && (found == null || definitions[i].bits > found.bits))
					found = definitions[i];
			return found;
		}
		
		private NativeDataTypeDefinition findFitting(sbyte[] genericKinds, int size, bool unicode)
		{
			for (int k = 0; k < genericKinds.Length; k++)
				for (int i = 0; i < definitions.Length; i++)
					if (definitions[i].genericKind == genericKinds[k] && definitions[i].unicode == unicode && definitions[i].fits(size))
						return definitions[i];
			return null;
		}
		
		/// <summary> Sets only the parameters the definition takes; a zero size or precision leaves
		/// them empty.
		/// </summary>
		private INativeDataType createNativeDataType(NativeDataTypeDefinition definition, int size, int precision, int scale)
		{
			INativeDataType nativeDataType = new NativeDataType(this, POSITION_COUNT);
			nativeDataType.setString(IDENTITY, definition.name);
			// The else-if chain means at most one parameter form is stored, the one the row takes.
			if (definition.parameterKind == NativeDataTypeDefinition.SIZE && size > 0)
				nativeDataType.setInteger(SIZE, size);
			else if (definition.parameterKind == NativeDataTypeDefinition.PRECISION && precision > 0)
				nativeDataType.setInteger(PRECISION, precision);
			else if (definition.parameterKind == NativeDataTypeDefinition.PRECISION_SCALE && precision > 0)
			{
				nativeDataType.setInteger(PRECISION, precision);
				nativeDataType.setInteger(SCALE, scale);
			}
			return nativeDataType;
		}
	}
}
