/*
 * Reads table and column metadata from a source schema, keyed by table name. Table names,
 * descriptions and schemas come back as separate string arrays. Most column data (types,
 * attributes, defaults, nullability) also comes back as per-table arrays, while length, scale and
 * precision are asked for one column at a time. schemaInit takes a database type code and
 * schemaCleanUp takes no arguments.
 */
using System;
using System.Collections;
using com.rational.rose.dm.core.user.messageID;
using com.rational.rose.dm.core.feature.services.engineering.language.builders;
using com.rational.rose.dm.core.feature.services.engineering.language.script;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.collaboration.model.core.data.types.definition;
namespace com.rational.rose.dm.core.feature.services.engineering.database.util
{
	
	public interface IDMBaseSchema
	{
		System.String[] TableNames
		{
			get;
			
		}
		System.String[] TableDescriptions
		{
			get;
			
		}
		System.String[] TableSchemas
		{
			get;
			
		}
		int[] getTableTypes();
		System.String[] getColumnNames(System.String tableName);
		int[] getColumnTypes(System.String tableName);
		int getColumnMaxCharacterLength(System.String tableName, System.String columnName);
		int[] getColumnAttributes(System.String tableName);
		/// <summary>
		/// Has-default and nullability come back as int arrays, not booleans, so callers compare
		/// them against the implementer's codes.
		/// </summary>
		int[] getColumnHasDefault(System.String tableName);
		System.String[] getColumnDefaultValue(System.String tableName);
		int[] getColumnIsNullable(System.String tableName);
		int getColumnScale(System.String tableName, System.String columnName);
		int getColumnPrecision(System.String tableName, System.String columnName);
		System.String[] getPrimaryKeyColumns(System.String tableName);
		/// <summary>
		/// Constraints come back as a Hashtable; this signature does not fix its key and value
		/// types.
		/// </summary>
		System.Collections.Hashtable buildConstraintListForTable(System.String tableName);
		/// <summary>
		/// This method takes its own database type, separate from the one given to schemaInit.
		/// </summary>
		System.Collections.Hashtable fillIndexConstraintInfo(int dbType, System.String tableName);
		void  schemaInit(int databaseType);
		void  schemaCleanUp();
	}
}
