/*
 * A fuller schema reader than IDMBaseSchema. It adds connection setup, database identification,
 * auto-number and unique columns, and relationship queries to the same column getters. It does not
 * inherit IDMBaseSchema; instead it can be given one through BaseSchema. It has no schemaInit, and
 * it exposes TableTypes as a property. Relationship data is walked in steps: getRelatedTables
 * gives the tables linked to a table, getRelationshipNames gives the links between two tables, and
 * the three ForRelationship methods turn one such name into its foreign key columns, primary key
 * columns and foreign table.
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
	
	public interface IDMExtendedSchema
	{
		System.String ComponentVersion
		{
			get;
			
		}
		System.String DatabaseName
		{
			get;
			
		}
		System.String DatabaseVersion
		{
			get;
			
		}
		System.String ProviderName
		{
			get;
			
		}
		/// <summary>
		/// BaseSchema is set-only, so an implementer cannot be asked which base schema it holds.
		/// </summary>
		IDMBaseSchema BaseSchema
		{
			
			set;
			
		}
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
		int[] TableTypes
		{
			get;
			
		}
		/// <summary>
		/// The credentials are passed as a connection string plus separate user name and password
		/// strings.
		/// </summary>
		void  setConnectionParameters(System.String connectionString, System.String userName, System.String password);
		void  preProcessing();
		System.String[] getColumnNames(System.String tableName);
		int[] getColumnTypes(System.String tableName);
		int getColumnMaxCharacterLength(System.String tableName, System.String columnName);
		int[] getColumnAttributes(System.String tableName);
		int[] getColumnHasDefault(System.String tableName);
		System.String[] getColumnDefaultValue(System.String tableName);
		int[] getColumnIsNullable(System.String tableName);
		int getColumnScale(System.String tableName, System.String columnName);
		int getColumnPrecision(System.String tableName, System.String columnName);
		System.String[] getPrimaryKeyColumns(System.String tableName);
		System.Collections.Hashtable buildConstraintListForTable(System.String tableName);
		System.Collections.Hashtable fillIndexConstraintInfo(int dbType, System.String tableName);
		System.String[] getAutoNumberColumns(System.String tableName);
		System.String[] getUniqueColumns(System.String tableName);
		System.String[] getRelatedTables(System.String tableName);
		System.String[] getRelationshipNames(System.String table1, System.String table2);
		System.String[] getForeignKeyColumnsForRelationship(System.String relationshipName);
		System.String[] getPrimaryKeyColumnsForRelationship(System.String relationshipName);
		System.String getForeignTableForRelationship(System.String relationshipName);
		/// <summary>
		/// The Boolean result is the only failure signal this signature offers.
		/// </summary>
		System.Boolean populateSchema();
		void  schemaCleanUp();
	}
}
