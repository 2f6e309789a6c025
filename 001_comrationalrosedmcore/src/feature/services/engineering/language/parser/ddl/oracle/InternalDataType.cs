/*
 * Models the column data types found while parsing Oracle DDL as a class hierarchy, with one
 * nested subclass for each written form of a type, and turns each into a native data type for a
 * database model. Each subclass supplies DataTypeName, the Oracle type name passed to the
 * database's type resolver. Its equals method compares by concrete class and, for sized forms, by
 * the LiteralNumber arguments, and ToString gives a DDL-like rendering. getINativeDataType gets
 * the resolver from the given IDatabase and calls createNativeDataType with the name plus a
 * length, a precision, or a precision and scale. These numbers are either parsed from the stored
 * literals or fixed defaults, and subclasses that don't override the method fall back to the base
 * form, which passes the name alone.
 */
using System;

namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl.oracle
{
	/// <summary>
	/// <p>Title: InternalDataTypes</p>
	/// <p>Description: Internal Classes Used by Oracle Grammar when
	/// parsing DDL</p>
	/// </summary>
	internal abstract class InternalDataType
	{
		/// <summary>
		/// Fixed-length CHAR with a size written in the DDL, as in CHAR(10); the size stays a
		/// LiteralNumber and is only turned into an int when a native type is built.
		/// </summary>
		internal class CharExplicitSized : InternalDataType
		{

			/// <summary>
			/// Nothing here checks this for null, so a null given to the constructor shows up later
			/// as a NullReferenceException in equals, ToString or getINativeDataType.
			/// </summary>
			private LiteralNumber size_;

			internal virtual LiteralNumber Size
			{
				get
				{
					return size_;
				}

			}

			internal override System.String DataTypeName
			{
				get
				{
					return "CHAR";
				}

			}

			/// <summary>
			/// Stores the literal as given, for sizes taken from the token stream.
			/// </summary>
			internal CharExplicitSized(LiteralNumber size)
			{
				size_ = size;
			}

			/// <summary>
			/// Lets code give a plain int size: ParserInfo.makeToken builds a token from it and a
			/// LiteralNumber wraps that token, so the size is held in the same form as one read
			/// from DDL; xChar calls this with 1.
			/// </summary>
			internal CharExplicitSized(int size):this(new LiteralNumber(ParserInfo.makeToken(size)))
			{
			}

			/// <summary>
			/// Reads the literal's token image and parses it with Int32.Parse for the length, e.g.
			/// an image of "10" gives createNativeDataType("CHAR", 10); an image that is not an
			/// integer in Int32 range makes the parse throw FormatException or OverflowException.
			/// </summary>
			internal override com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType getINativeDataType(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase database)
			{
				return database.getDatabaseDataTypeResolver().createNativeDataType(DataTypeName, System.Int32.Parse(Size.getLiteralNumber().image));
			}

			/// <summary>
			/// This internal equals does not override Object.Equals, so == and collections still
			/// compare by reference. An xChar argument also passes the is-check, since xChar
			/// derives from this class, so the result then rests on the two Size literals alone.
			/// </summary>
			internal override bool equals(InternalDataType dataType)
			{
				return (dataType is CharExplicitSized && Size.equals(((CharExplicitSized) dataType).Size));
			}

			/// <summary>
			/// Puts the size literal's text in parentheses, e.g. CHAR (10) when the literal prints
			/// as 10.
			/// </summary>
			public override string ToString()
			{
				return "CHAR (" + Size.ToString() + ")";
			}
		}

		/// <summary>
		/// CHAR written without a size, which takes a length of 1 through the int constructor of
		/// CharExplicitSized.
		/// </summary>
		internal class xChar : CharExplicitSized
		{
			internal xChar():base(1)
			{
			}

			/// <summary>
			/// Requires the other side to be an xChar as well, so it is stricter than the inherited
			/// check: a CharExplicitSized argument never matches here, even with a size of 1.
			/// </summary>
			internal override bool equals(InternalDataType dataType)
			{
				return (dataType is xChar && Size.equals(((xChar) dataType).Size));
			}

			/// <summary>
			/// Passes the length 1 directly instead of parsing the stored literal; it matches the
			/// size given to the base constructor.
			/// </summary>
			internal override com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType getINativeDataType(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase database)
			{
				return database.getDatabaseDataTypeResolver().createNativeDataType(DataTypeName, 1);
			}

			/// <summary>
			/// Prints the bare keyword without the implied size of 1.
			/// </summary>
			public override string ToString()
			{
				return "CHAR";
			}
		}

		/// <summary>
		/// VARCHAR with a written size; it resolves under the Oracle name VARCHAR2, while ToString
		/// prints VARCHAR, so the rendering and the resolved name differ.
		/// </summary>
		internal class VarCharExpliciteSized : InternalDataType
		{
			private LiteralNumber size_;
			internal virtual LiteralNumber Size
			{
				get
				{
					return size_;
				}

			}

			internal override System.String DataTypeName
			{
				get
				{
					return "VARCHAR2";
				}

			}

			internal VarCharExpliciteSized(LiteralNumber size)
			{
				size_ = size;
			}

			/// <summary>
			/// Matches only this class with an equal size, so VARCHAR(20) and VARCHAR2(20) stay
			/// distinct even though both resolve to VARCHAR2 with length 20.
			/// </summary>
			internal override bool equals(InternalDataType dataType)
			{
				return (dataType is VarCharExpliciteSized && Size.equals(((VarCharExpliciteSized) dataType).Size));
			}

			/// <summary>
			/// Parses the size as CharExplicitSized does, e.g. VARCHAR(20) gives
			/// createNativeDataType("VARCHAR2", 20).
			/// </summary>
			internal override com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType getINativeDataType(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase database)
			{
				return database.getDatabaseDataTypeResolver().createNativeDataType(DataTypeName, System.Int32.Parse(Size.getLiteralNumber().image));
			}

			public override string ToString()
			{
				return "VARCHAR (" + Size.ToString() + ")";
			}
		}

		/// <summary>
		/// NCHAR without a size; it holds no state, so any two instances are equal.
		/// </summary>
		internal class NChar : InternalDataType
		{

			internal override System.String DataTypeName
			{
				get
				{
					return "NCHAR";
				}

			}

			internal override bool equals(InternalDataType dataType)
			{
				return (dataType is NChar);
			}

			/// <summary>
			/// Uses a default length of 1, since no size was written.
			/// </summary>
			internal override com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType getINativeDataType(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase database)
			{
				return database.getDatabaseDataTypeResolver().createNativeDataType(DataTypeName, 1);
			}

			public override string ToString()
			{
				return "NCHAR";
			}
		}

		/// <summary>
		/// NCHAR with a written size, e.g. NCHAR(5) resolves to createNativeDataType("NCHAR", 5).
		/// </summary>
		internal class NCharExplicitSized : InternalDataType
		{
			private LiteralNumber size_;

			internal virtual LiteralNumber Size
			{
				get
				{
					return size_;
				}

			}

			internal override System.String DataTypeName
			{
				get
				{
					return "NCHAR";
				}

			}

			internal NCharExplicitSized(LiteralNumber size)
			{
				size_ = size;
			}

			internal override bool equals(InternalDataType dataType)
			{
				return (dataType is NCharExplicitSized && Size.equals(((NCharExplicitSized) dataType).Size));
			}

			/// <summary>
			/// The same Int32.Parse step as the other sized forms, with the same exceptions for a
			/// non-integer or out-of-range image.
			/// </summary>
			internal override com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType getINativeDataType(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase database)
			{
				return database.getDatabaseDataTypeResolver().createNativeDataType(DataTypeName, System.Int32.Parse(Size.getLiteralNumber().image));
			}

			public override string ToString()
			{
				return "NCHAR (" + Size.ToString() + ")";
			}
		}

		/// <summary>
		/// NVARCHAR with a written size; it resolves under the name NVARCHAR2, while ToString
		/// prints NVARCHAR.
		/// </summary>
		internal class NVarCharExplicitSized : InternalDataType
		{
			private LiteralNumber size_;
			internal virtual LiteralNumber Size
			{
				get
				{
					return size_;
				}

			}

			internal override System.String DataTypeName
			{
				get
				{
					return "NVARCHAR2";
				}

			}

			internal NVarCharExplicitSized(LiteralNumber size)
			{
				size_ = size;
			}

			internal override bool equals(InternalDataType dataType)
			{
				return (dataType is NVarCharExplicitSized && Size.equals(((NVarCharExplicitSized) dataType).Size));
			}

			internal override com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType getINativeDataType(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase database)
			{
				return database.getDatabaseDataTypeResolver().createNativeDataType(DataTypeName, System.Int32.Parse(Size.getLiteralNumber().image));
			}

			public override string ToString()
			{
				return "NVARCHAR (" + Size.ToString() + ")";
			}
		}

		/// <summary>
		/// VARCHAR with no size, resolved as VARCHAR2 with a default length of 1.
		/// </summary>
		internal class VarChar : InternalDataType
		{
			internal override System.String DataTypeName
			{
				get
				{
					return "VARCHAR2";
				}

			}

			/// <summary>
			/// Matches only other VarChar instances; a VarChar2 is a separate class and never
			/// equals one here, though both produce the same native type.
			/// </summary>
			internal override bool equals(InternalDataType dataType)
			{
				return (dataType is VarChar);
			}

			internal override com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType getINativeDataType(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase database)
			{
				return database.getDatabaseDataTypeResolver().createNativeDataType(DataTypeName, 1);
			}

			public override string ToString()
			{
				return "VARCHAR";
			}
		}

		/// <summary>
		/// NVARCHAR with no size, resolved as NVARCHAR2 with length 1; like VarChar, it never
		/// equals its NVarChar2 counterpart.
		/// </summary>
		internal class NVarChar : InternalDataType
		{
			internal override System.String DataTypeName
			{
				get
				{
					return "NVARCHAR2";
				}

			}

			internal override bool equals(InternalDataType dataType)
			{
				return (dataType is NVarChar);
			}

			internal override com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType getINativeDataType(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase database)
			{
				return database.getDatabaseDataTypeResolver().createNativeDataType(DataTypeName, 1);
			}

			public override string ToString()
			{
				return "NVARCHAR";
			}
		}

		/// <summary>
		/// VARCHAR2 with no size; it resolves exactly as VarChar does, but ToString prints VARCHAR2
		/// rather than VARCHAR.
		/// </summary>
		internal class VarChar2 : InternalDataType
		{
			internal override System.String DataTypeName
			{
				get
				{
					return "VARCHAR2";
				}

			}

			internal override bool equals(InternalDataType dataType)
			{
				return (dataType is VarChar2);
			}

			internal override com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType getINativeDataType(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase database)
			{
				return database.getDatabaseDataTypeResolver().createNativeDataType(DataTypeName, 1);
			}

			public override string ToString()
			{
				return "VARCHAR2";
			}
		}

		/// <summary>
		/// NVARCHAR2 with no size, resolved in the same way as NVarChar.
		/// </summary>
		internal class NVarChar2 : InternalDataType
		{
			internal override System.String DataTypeName
			{
				get
				{
					return "NVARCHAR2";
				}

			}

			internal override bool equals(InternalDataType dataType)
			{
				return (dataType is NVarChar2);
			}

			internal override com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType getINativeDataType(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase database)
			{
				return database.getDatabaseDataTypeResolver().createNativeDataType(DataTypeName, 1);
			}

			public override string ToString()
			{
				return "NVARCHAR2";
			}
		}

		/// <summary>
		/// VARCHAR2 with a written size, e.g. VARCHAR2(30) gives createNativeDataType("VARCHAR2",
		/// 30).
		/// </summary>
		internal class VarChar2ExplicitSized : InternalDataType
		{
			private LiteralNumber size_;
			internal virtual LiteralNumber Size
			{
				get
				{
					return size_;
				}

			}

			internal override System.String DataTypeName
			{
				get
				{
					return "VARCHAR2";
				}

			}

			internal VarChar2ExplicitSized(LiteralNumber size)
			{
				size_ = size;
			}

			/// <summary>
			/// Matches only VarChar2ExplicitSized with an equal size; a VarCharExpliciteSized of
			/// the same size is a different class and does not match.
			/// </summary>
			internal override bool equals(InternalDataType dataType)
			{
				return (dataType is VarChar2ExplicitSized && Size.equals(((VarChar2ExplicitSized) dataType).Size));
			}

			internal override com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType getINativeDataType(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase database)
			{
				return database.getDatabaseDataTypeResolver().createNativeDataType(DataTypeName, System.Int32.Parse(Size.getLiteralNumber().image));
			}

			public override string ToString()
			{
				return "VARCHAR2 (" + Size.ToString() + ")";
			}
		}

		/// <summary>
		/// NVARCHAR2 with a written size, parsed and resolved as VarChar2ExplicitSized is.
		/// </summary>
		internal class NVarChar2ExplicitSized : InternalDataType
		{
			private LiteralNumber size_;
			internal virtual LiteralNumber Size
			{
				get
				{
					return size_;
				}

			}

			internal override System.String DataTypeName
			{
				get
				{
					return "NVARCHAR2";
				}

			}

			internal NVarChar2ExplicitSized(LiteralNumber size)
			{
				size_ = size;
			}

			internal override bool equals(InternalDataType dataType)
			{
				return (dataType is NVarChar2ExplicitSized && Size.equals(((NVarChar2ExplicitSized) dataType).Size));
			}

			/// <summary>
			/// A size image such as "4000" becomes the int 4000; a value beyond Int32 range makes
			/// Int32.Parse throw OverflowException before the resolver is called.
			/// </summary>
			internal override com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType getINativeDataType(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase database)
			{
				return database.getDatabaseDataTypeResolver().createNativeDataType(DataTypeName, System.Int32.Parse(Size.getLiteralNumber().image));
			}

			public override string ToString()
			{
				return "NVARCHAR2 (" + Size.ToString() + ")";
			}
		}

		/// <summary>
		/// NUMBER with neither precision nor scale.
		/// </summary>
		internal class Number : InternalDataType
		{

			internal override System.String DataTypeName
			{
				get
				{
					return "NUMBER";
				}

			}

			internal override bool equals(InternalDataType dataType)
			{
				return (dataType is Number);
			}

			/// <summary>
			/// Falls back to precision 38 and scale 0 for the resolver, the same pair that INTEGER
			/// and SMALLINT use.
			/// </summary>
			internal override com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType getINativeDataType(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase database)
			{
				return database.getDatabaseDataTypeResolver().createNativeDataType(DataTypeName, 38, 0);
			}

			public override string ToString()
			{
				return "NUMBER";
			}
		}

		/// <summary>
		/// NUMBER(p) with a precision only; the scale is taken as 0.
		/// </summary>
		internal class NumberExplicitPrecisioned : InternalDataType
		{
			private LiteralNumber precision_;
			internal virtual LiteralNumber Precision
			{
				get
				{
					return precision_;
				}

			}

			internal override System.String DataTypeName
			{
				get
				{
					return "NUMBER";
				}

			}

			internal NumberExplicitPrecisioned(LiteralNumber precision)
			{
				precision_ = precision;
			}

			internal override bool equals(InternalDataType dataType)
			{
				return (dataType is NumberExplicitPrecisioned && Precision.equals(((NumberExplicitPrecisioned) dataType).Precision));
			}

			/// <summary>
			/// Parses the precision and pairs it with scale 0, e.g. NUMBER(9) gives
			/// createNativeDataType("NUMBER", 9, 0).
			/// </summary>
			internal override com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType getINativeDataType(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase database)
			{
				return database.getDatabaseDataTypeResolver().createNativeDataType(DataTypeName, System.Int32.Parse(Precision.getLiteralNumber().image), 0);
			}

			public override string ToString()
			{
				return "NUMBER (" + Precision.ToString() + ")";
			}
		}

		/// <summary>
		/// NUMBER(p, s) with both precision and scale written.
		/// </summary>
		internal class NumberExplicitPrecisionedAndScaled : InternalDataType
		{
			private LiteralNumber scale_;
			private LiteralNumber precision_;
			internal virtual LiteralNumber Scale
			{
				get
				{
					return scale_;
				}

			}

			internal virtual LiteralNumber Precision
			{
				get
				{
					return precision_;
				}

			}

			internal override System.String DataTypeName
			{
				get
				{
					return "NUMBER";
				}

			}

			/// <summary>
			/// Takes precision first and scale second, the same order that the resolver call and
			/// ToString use; swapping the arguments at a call site would quietly swap the resolved
			/// values.
			/// </summary>
			internal NumberExplicitPrecisionedAndScaled(LiteralNumber precision, LiteralNumber scale)
			{
				scale_ = scale;
				precision_ = precision;
			}

			/// <summary>
			/// Both literals must match: an equal precision with a different scale is not equal.
			/// </summary>
			internal override bool equals(InternalDataType dataType)
			{
				return (dataType is NumberExplicitPrecisionedAndScaled && Precision.equals(((NumberExplicitPrecisionedAndScaled) dataType).Precision) && Scale.equals(((NumberExplicitPrecisionedAndScaled) dataType).Scale));
			}

			/// <summary>
			/// Parses each literal separately, e.g. NUMBER(10, 2) gives
			/// createNativeDataType("NUMBER", 10, 2); if either image fails to parse, the exception
			/// comes before the resolver is reached.
			/// </summary>
			internal override com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType getINativeDataType(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase database)
			{
				return database.getDatabaseDataTypeResolver().createNativeDataType(DataTypeName, System.Int32.Parse(Precision.getLiteralNumber().image), System.Int32.Parse(Scale.getLiteralNumber().image));
			}

			public override string ToString()
			{
				return "NUMBER (" + Precision.ToString() + ", " + Scale.ToString() + ")";
			}
		}

		/// <summary>
		/// INTEGER keyword, resolved as NUMBER with precision 38 and scale 0, while ToString keeps
		/// the word INTEGER.
		/// </summary>
		internal class xInteger : InternalDataType
		{

			internal override System.String DataTypeName
			{
				get
				{
					return "NUMBER";
				}

			}

			internal override bool equals(InternalDataType dataType)
			{
				return (dataType is xInteger);
			}

			internal override com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType getINativeDataType(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase database)
			{
				return database.getDatabaseDataTypeResolver().createNativeDataType(DataTypeName, 38, 0);
			}

			public override string ToString()
			{
				return "INTEGER";
			}
		}

		/// <summary>
		/// SMALLINT keyword, resolved the same way as INTEGER; the two classes give the same native
		/// type but never compare equal to each other.
		/// </summary>
		internal class SmallInt : InternalDataType
		{

			internal override System.String DataTypeName
			{
				get
				{
					return "NUMBER";
				}

			}

			internal override bool equals(InternalDataType dataType)
			{
				return (dataType is SmallInt);
			}

			internal override com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType getINativeDataType(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase database)
			{
				return database.getDatabaseDataTypeResolver().createNativeDataType(DataTypeName, 38, 0);
			}

			public override string ToString()
			{
				return "SMALLINT";
			}
		}

		/// <summary>
		/// FLOAT(n) with a written size, which goes to the resolver as the precision with scale 0,
		/// e.g. FLOAT(63) gives createNativeDataType("FLOAT", 63, 0).
		/// </summary>
		internal class FloatExplicitSized : InternalDataType
		{
			private LiteralNumber size_;
			internal virtual LiteralNumber Size
			{
				get
				{
					return size_;
				}

			}

			internal override System.String DataTypeName
			{
				get
				{
					return "FLOAT";
				}

			}

			internal FloatExplicitSized(LiteralNumber size)
			{
				size_ = size;
			}

			internal override bool equals(InternalDataType dataType)
			{
				return (dataType is FloatExplicitSized && Size.equals(((FloatExplicitSized) dataType).Size));
			}

			internal override com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType getINativeDataType(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase database)
			{
				return database.getDatabaseDataTypeResolver().createNativeDataType(DataTypeName, System.Int32.Parse(Size.getLiteralNumber().image), 0);
			}

			public override string ToString()
			{
				return "FLOAT (" + Size.ToString() + ")";
			}
		}

		/// <summary>
		/// FLOAT without a size, resolved with precision 126 and scale 0.
		/// </summary>
		internal class xFloat : InternalDataType
		{

			internal override System.String DataTypeName
			{
				get
				{
					return "FLOAT";
				}

			}

			internal override bool equals(InternalDataType dataType)
			{
				return (dataType is xFloat);
			}

			internal override com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType getINativeDataType(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase database)
			{
				return database.getDatabaseDataTypeResolver().createNativeDataType(DataTypeName, 126, 0);
			}

			public override string ToString()
			{
				return "FLOAT";
			}
		}

		/// <summary>
		/// REAL keyword, resolved as FLOAT with the same 126 and 0 as xFloat, while ToString prints
		/// REAL.
		/// </summary>
		internal class xReal : InternalDataType
		{

			internal override System.String DataTypeName
			{
				get
				{
					return "FLOAT";
				}

			}

			internal override bool equals(InternalDataType dataType)
			{
				return (dataType is xReal);
			}

			internal override com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType getINativeDataType(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase database)
			{
				return database.getDatabaseDataTypeResolver().createNativeDataType(DataTypeName, 126, 0);
			}

			public override string ToString()
			{
				return "REAL";
			}
		}

		/// <summary>
		/// DOUBLE PRECISION keyword, also resolved as createNativeDataType("FLOAT", 126, 0), like
		/// xFloat and xReal.
		/// </summary>
		internal class DoublePrecision : InternalDataType
		{

			internal override System.String DataTypeName
			{
				get
				{
					return "FLOAT";
				}

			}

			internal override bool equals(InternalDataType dataType)
			{
				return (dataType is DoublePrecision);
			}

			internal override com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType getINativeDataType(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase database)
			{
				return database.getDatabaseDataTypeResolver().createNativeDataType(DataTypeName, 126, 0);
			}

			public override string ToString()
			{
				return "DOUBLE PRECESION";
			}
		}

		/// <summary>
		/// LONG with a written size; it resolves under the name LONG with the parsed value as its
		/// length and prints as LONG VCHAR.
		/// </summary>
		internal class LongVarCharExplicitSized : InternalDataType
		{
			private LiteralNumber size_;
			internal virtual LiteralNumber Size
			{
				get
				{
					return size_;
				}

			}

			internal override System.String DataTypeName
			{
				get
				{
					return "LONG";
				}

			}

			internal LongVarCharExplicitSized(LiteralNumber size)
			{
				size_ = size;
			}

			/// <summary>
			/// Matches only LongVarCharExplicitSized with an equal size; it is never equal to
			/// LongVarChar or xLong, though all three use the name LONG.
			/// </summary>
			internal override bool equals(InternalDataType dataType)
			{
				return (dataType is LongVarCharExplicitSized && Size.equals(((LongVarCharExplicitSized) dataType).Size));
			}

			internal override com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType getINativeDataType(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase database)
			{
				return database.getDatabaseDataTypeResolver().createNativeDataType(DataTypeName, System.Int32.Parse(Size.getLiteralNumber().image));
			}

			public override string ToString()
			{
				return "LONG VCHAR (" + Size.ToString() + ")";
			}
		}

		/// <summary>
		/// LONG in its unsized character form, resolved with a length of 1.
		/// </summary>
		internal class LongVarChar : InternalDataType
		{
			internal override System.String DataTypeName
			{
				get
				{
					return "LONG";
				}

			}

			internal override bool equals(InternalDataType dataType)
			{
				return (dataType is LongVarChar);
			}

			internal override com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType getINativeDataType(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase database)
			{
				return database.getDatabaseDataTypeResolver().createNativeDataType(DataTypeName, 1);
			}

			public override string ToString()
			{
				return "LONG VCHAR";
			}
		}

		/// <summary>
		/// LONG RAW, with no size; it keeps the base getINativeDataType, so the resolver gets only
		/// the name.
		/// </summary>
		internal class LongRaw : InternalDataType
		{
			internal override System.String DataTypeName
			{
				get
				{
					return "LONG RAW";
				}

			}

			internal override bool equals(InternalDataType dataType)
			{
				return (dataType is LongRaw);
			}

			public override string ToString()
			{
				return "LONG RAW";
			}
		}

		/// <summary>
		/// Plain LONG; unlike LongVarChar it does not override getINativeDataType, so it resolves
		/// from the name alone with no length.
		/// </summary>
		internal class xLong : InternalDataType
		{
			internal override System.String DataTypeName
			{
				get
				{
					return "LONG";
				}

			}

			internal override bool equals(InternalDataType dataType)
			{
				return (dataType is xLong);
			}

			public override string ToString()
			{
				return "LONG";
			}
		}

		/// <summary>
		/// DATE, resolved from the name alone through the base method.
		/// </summary>
		internal class xDate : InternalDataType
		{
			internal override System.String DataTypeName
			{
				get
				{
					return "DATE";
				}

			}

			internal override bool equals(InternalDataType dataType)
			{
				return (dataType is xDate);
			}

			public override string ToString()
			{
				return "DATE";
			}
		}

		/// <summary>
		/// RAW with no size, resolved with a length of 1.
		/// </summary>
		internal class Raw : InternalDataType
		{

			internal override System.String DataTypeName
			{
				get
				{
					return "RAW";
				}

			}

			internal override bool equals(InternalDataType dataType)
			{
				return (dataType is Raw);
			}

			internal override com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType getINativeDataType(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase database)
			{
				return database.getDatabaseDataTypeResolver().createNativeDataType(DataTypeName, 1);
			}

			public override string ToString()
			{
				return "RAW";
			}
		}

		/// <summary>
		/// RAW with a written size, e.g. RAW(16) gives createNativeDataType("RAW", 16).
		/// </summary>
		internal class RawExplicitSized : InternalDataType
		{
			private LiteralNumber size_;
			internal virtual LiteralNumber Size
			{
				get
				{
					return size_;
				}

			}

			internal override System.String DataTypeName
			{
				get
				{
					return "RAW";
				}

			}

			internal RawExplicitSized(LiteralNumber size)
			{
				size_ = size;
			}

			internal override bool equals(InternalDataType dataType)
			{
				return (dataType is RawExplicitSized && Size.equals(((RawExplicitSized) dataType).Size));
			}

			internal override com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType getINativeDataType(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase database)
			{
				return database.getDatabaseDataTypeResolver().createNativeDataType(DataTypeName, System.Int32.Parse(Size.getLiteralNumber().image));
			}

			public override string ToString()
			{
				return "RAW (" + Size.ToString() + ")";
			}
		}

		/// <summary>
		/// BLOB, resolved from the name alone through the base method.
		/// </summary>
		internal class Blob : InternalDataType
		{
			internal override System.String DataTypeName
			{
				get
				{
					return "BLOB";
				}

			}

			internal override bool equals(InternalDataType dataType)
			{
				return (dataType is Blob);
			}

			public override string ToString()
			{
				return "BLOB";
			}
		}

		/// <summary>
		/// CLOB, resolved from the name alone in the same way.
		/// </summary>
		internal class Clob : InternalDataType
		{
			internal override System.String DataTypeName
			{
				get
				{
					return "CLOB";
				}

			}

			internal override bool equals(InternalDataType dataType)
			{
				return (dataType is Clob);
			}

			public override string ToString()
			{
				return "CLOB";
			}
		}

		/// <summary>
		/// NCLOB, resolved from the name alone in the same way.
		/// </summary>
		internal class Nclob : InternalDataType
		{
			internal override System.String DataTypeName
			{
				get
				{
					return "NCLOB";
				}

			}

			internal override bool equals(InternalDataType dataType)
			{
				return (dataType is Nclob);
			}

			public override string ToString()
			{
				return "NCLOB";
			}
		}

		/// <summary>
		/// BFILE, resolved from the name alone through the base method.
		/// </summary>
		internal class Bfile : InternalDataType
		{

			internal override System.String DataTypeName
			{
				get
				{
					return "BFILE";
				}

			}

			internal override bool equals(InternalDataType dataType)
			{
				return (dataType is Bfile);
			}

			public override string ToString()
			{
				return "BFILE";
			}
		}

		/// <summary>
		/// ROWID, resolved from the name alone through the base method.
		/// </summary>
		internal class RowId : InternalDataType
		{
			internal override System.String DataTypeName
			{
				get
				{
					return "ROWID";
				}

			}

			internal override bool equals(InternalDataType dataType)
			{
				return (dataType is RowId);
			}

			public override string ToString()
			{
				return "ROWID";
			}
		}

		/// <summary>
		/// MLSLABEL, resolved from the name alone through the base method.
		/// </summary>
		internal class MlsLabel : InternalDataType
		{
			internal override System.String DataTypeName
			{
				get
				{
					return "MLSLABEL";
				}

			}

			internal override bool equals(InternalDataType dataType)
			{
				return (dataType is MlsLabel);
			}

			public override string ToString()
			{
				return "MLSLABEL";
			}
		}

		/// <summary>
		/// Name passed to the type resolver. Several subclasses share one name (VARCHAR2,
		/// NVARCHAR2, NUMBER, FLOAT, LONG), so it does not identify the subclass, and it can differ
		/// from ToString, as with INTEGER resolving under NUMBER.
		/// </summary>
		internal abstract System.String DataTypeName
		{
			get;

		}

		/// <summary>
		/// Value comparison used in place of Object.Equals. Every override first tests the
		/// argument's runtime type with is, so a null argument gives false rather than an
		/// exception.
		/// </summary>
		internal abstract bool equals(InternalDataType dataType);

		/// <summary>
		/// Default resolution for types with no length, precision or scale: only the name is
		/// passed, while overrides use the resolver overloads with one or two ints. A null database
		/// throws NullReferenceException here, and in every override, when
		/// getDatabaseDataTypeResolver is called.
		/// </summary>
		internal virtual com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType getINativeDataType(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase database)
		{
			return database.getDatabaseDataTypeResolver().createNativeDataType(DataTypeName);
		}
	}
}
