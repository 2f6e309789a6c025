/*
 * Answers capability questions for SQL Server, as overrides of AbstractDatabaseDefinition. Flag
 * methods return fixed answers. Per-type methods read the native type's identity string and match
 * it against upper-case type names with exact, case-sensitive Equals, so a name spelled "int"
 * would miss every branch and get the default answer. The 6x, 7x and Sybase classes inherit from
 * this class and override only the answers that differ.
 */
using System;
namespace com.rational.rose.dm.core.collaboration.model.core.data.definition
{
	public class SQLServerDatabaseDefinition : AbstractDatabaseDefinition
	{
		/// <summary>
		/// Unique keys may contain nullable columns for this database and for every subclass shown
		/// here, since none of them overrides this property.
		/// </summary>
		public override bool UniqueKeyNullable
		{
			get
			{
				return true;
			}
		}
		public override bool supportsIdentityColumns()
		{
			return true;
		}
		public override bool supportsComputedColumns()
		{
			return true;
		}
		public override sbyte[] enumerateParentDeleteDRIRules()
		{
			return new sbyte[]{ 0, 1};
		}
		public override sbyte[] enumerateParentUpdateDRIRules()
		{
			return new sbyte[]{ 0, 1};
		}
		public override bool supportsTriggerTypes()
		{
			return true;
		}
		public override bool supportsInsteadOfTrigger()
		{
			return true;
		}
		/// <summary>
		/// Identifier length limit of 128. This method is virtual and not an override, so only
		/// callers that see this class type reach it.
		/// </summary>
		public virtual int queryMaxIdentifierLenght()
		{
			return 128;
		}
		public override bool canBeInKeyConstraint(com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType nativeDataType)
		{
			string s;
			// Every per-type method here reads this identity string first, so getString must
			// return a non-null value or Equals will throw.
			s = nativeDataType.getString(com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.database.IDatabaseDataTypeResolver_Fields.IDENTITY);
			if (s.Equals("BIT"))
				return false;
			else if (s.Equals("TEXT"))
				return false;
			else if (s.Equals("NTEXT"))
				return false;
			else if (s.Equals("IMAGE"))
				return false;
			else if (s.Equals(""))
				return false;
			// Names not listed above, including user-defined ones, are allowed in key constraints.
			return true;
		}
		public override bool isPrecisionConfigurable(com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType nativeDataType)
		{
			string s;
			s = nativeDataType.getString(com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.database.IDatabaseDataTypeResolver_Fields.IDENTITY);
			// FLOAT takes a precision but no scale; isScaleConfigurable below admits only DECIMAL
			// and NUMERIC.
			if (s.Equals("FLOAT"))
				return true;
			else if (s.Equals("DECIMAL"))
				return true;
			else if (s.Equals("NUMERIC"))
				return true;
			return false;
		}
		public override bool isScaleConfigurable(com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType nativeDataType)
		{
			string s;
			s = nativeDataType.getString(com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.database.IDatabaseDataTypeResolver_Fields.IDENTITY);
			if (s.Equals("DECIMAL"))
				return true;
			else if (s.Equals("NUMERIC"))
				return true;
			return false;
		}
		public override bool isLengthConfigurable(com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType nativeDataType)
		{
			string s;
			s = nativeDataType.getString(com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.database.IDatabaseDataTypeResolver_Fields.IDENTITY);
			// Only the fixed and variable character, national character and binary types take a
			// length. The same six names get limits in queryMaxLength.
			if (s.Equals("CHAR"))
				return true;
			else if (s.Equals("VARCHAR"))
				return true;
			else if (s.Equals("NCHAR"))
				return true;
			else if (s.Equals("NVARCHAR"))
				return true;
			else if (s.Equals("BINARY"))
				return true;
			else if (s.Equals("VARBINARY"))
				return true;
			return false;
		}
		public override bool canBeIdentity(com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType nativeDataType)
		{
			int n;
			string s;
			s = nativeDataType.getString(com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.database.IDatabaseDataTypeResolver_Fields.IDENTITY);
			// BIGINT and the three smaller integer types qualify outright. DECIMAL and NUMERIC
			// qualify only with scale 0: DECIMAL(18,0) returns true, DECIMAL(18,4) returns false.
			if (s.Equals("BIGINT"))
				return true;
			else if (s.Equals("INT"))
				return true;
			else if (s.Equals("SMALLINT"))
				return true;
			else if (s.Equals("TINYINT"))
				return true;
			{
				if (s.Equals("DECIMAL") || s.Equals("NUMERIC"))
				{
					n = nativeDataType.getInteger(com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.database.IDatabaseDataTypeResolver_Fields.SCALE);
					if (n == 0)
						return true;
				}
				return false;
			}
		}
		public override bool canHaveMultipleColumns(com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType nativeDataType)
		{
			string s;
			s = nativeDataType.getString(com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.database.IDatabaseDataTypeResolver_Fields.IDENTITY);
			// TIMESTAMP is the only type rejected by both this method and canBeDefaulted; every
			// other name returns true.
			if (s.Equals("TIMESTAMP"))
				return false;
			return true;
		}
		public override bool canBeNullable(com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType nativeDataType)
		{
			// Every type may be nullable here. The Sybase subclass overrides this to reject BIT.
			return true;
		}
		public override bool canBeDefaulted(com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType nativeDataType)
		{
			string s;
			s = nativeDataType.getString(com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.database.IDatabaseDataTypeResolver_Fields.IDENTITY);
			if (s.Equals("TIMESTAMP"))
				return false;
			return true;
		}
		public override int queryMaxLength(com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType nativeDataType)
		{
			string s;
			s = nativeDataType.getString(com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.database.IDatabaseDataTypeResolver_Fields.IDENTITY);
			// The national types are capped at 4000 and the other four at 8000.
			if (s.Equals("CHAR"))
				return 8000;
			else if (s.Equals("VARCHAR"))
				return 8000;
			else if (s.Equals("NCHAR"))
				return 4000;
			else if (s.Equals("NVARCHAR"))
				return 4000;
			else if (s.Equals("BINARY"))
				return 8000;
			else if (s.Equals("VARBINARY"))
				return 8000;
			// Types without a configurable length get 0. That includes TEXT and IMAGE, which
			// isLengthConfigurable also rejects.
			return 0;
		}
		public override int queryMaxPrecision(com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType nativeDataType)
		{
			// The same limit of 38 is returned whatever type is passed, including types whose
			// precision is not configurable.
			return 38;
		}
		public override int queryMaxScale(com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType nativeDataType)
		{
			string s;
			s = nativeDataType.getString(com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.database.IDatabaseDataTypeResolver_Fields.IDENTITY);
			// The upper bound for scale is the type's current precision: for DECIMAL(10,2),
			// PRECISION reads 10, so scale may go up to 10. Other types get 0.
			if (s.Equals("DECIMAL") || s.Equals("NUMERIC"))
				return nativeDataType.getInteger(com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.database.IDatabaseDataTypeResolver_Fields.PRECISION);
			return 0;
		}
		public override sbyte[] queryDefaultValueType(com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType nativeDataType)
		{
			string s;
			s = nativeDataType.getString(com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.database.IDatabaseDataTypeResolver_Fields.IDENTITY);
			// The returned code lists depend on type: date types get two codes, and character and
			// text types get three.
			if (s.Equals("DATETIME") || s.Equals("SMALLDATETIME"))
				return new sbyte[]{ 0, 9};
			else if (s.Equals("CHAR") || s.Equals("VARCHAR") || s.Equals("NCHAR") || s.Equals("NVARCHAR") || s.Equals("TEXT") || s.Equals("NTEXT"))
				return new sbyte[]{ 0, 5, 9};
			else if (s.Equals("TIMESTAMP"))
				return new sbyte[]{ };
			// Any name not matched above, numeric types included, gets the single code 9.
			return new sbyte[]{ 9};
		}
		public override bool supportsStoredProcedureParameterInitValue()
		{
			return true;
		}
		public override sbyte[] queryProcType()
		{
			return new sbyte[]{ 0, 1};
		}
		public override bool supportsStoredProcedureReturnType()
		{
			return true;
		}
		public override sbyte[] enumerateCheckOptions()
		{
			return new sbyte[]{ 0, 2};
		}
		public override bool supportsViewTriggers()
		{
			return true;
		}
		/// <summary>
		/// The tablespace and container sizing flags all return true, and the 6x and 7x subclasses
		/// leave them unchanged. Sybase turns tablespaces off.
		/// </summary>
		public override bool supportsTablespaceDefault()
		{
			return true;
		}
		public override bool supportsContainerMaxSize()
		{
			return true;
		}
		public override bool supportsContainerInitSize()
		{
			return true;
		}
		public override bool supportsContainerExtentSize()
		{
			return true;
		}
	}
}
