using System;
using System.Collections;
using com.rational.rose.dm.core.user.messageID;
using com.rational.rose.dm.core.feature.services.engineering.language.builders;
using com.rational.rose.dm.core.feature.services.engineering.language.script;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.collaboration.model.core.data.types.definition;
using IDatabasePackage = com.rational.rose.dm.core.feature.services.engineering.database.IDatabasePackage;
namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	
	public interface IDataBaseView
	{
		System.String ViewName
		{
			get;
			
		}
		System.Collections.IEnumerator ViewColumnNames
		{
			get;
			
		}
		System.String ViewSQLDefinition
		{
			get;
			
			set;
			
		}
		System.Collections.ArrayList TriggerList
		{
			get;
			
			set;
			
		}
		System.String Comment
		{
			get;
			
			set;
			
		}
		
		void  putViewColumn(System.String columnName);
	}
}
namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	
	public interface IDatabasePackage
	{
		System.String PackageName
		{
			get;
			
			set;
			
		}
		System.String PackageHeader
		{
			get;
			
			set;
			
		}
		System.String PackageBody
		{
			get;
			
			set;
			
		}
		System.Boolean IsPackageWrapped
		{
			get;
			
			set;
			
		}
		System.Boolean IsPackageBodyWrapped
		{
			get;
			
			set;
			
		}
	}
}
namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	
	/// <summary>
	/// Inherits the message identifiers from DatabaseMessageID. That is why writeLogMessageWithID
	/// and writeLogMessageWithParam can accept plain int codes.
	/// </summary>
	public interface IErrorHandler : DatabaseMessageID
	{
		int dbConnectionError();
		int dbAdoCursorError();
		int dbAdoCommandError();
		void  writeLogMessage(System.String msg);
		void  writeLogMessageWithID(int id);
		/// <summary>
		/// Pairs a message code with an array of string parameters. writeLogMessageWithID covers
		/// the case with no parameters.
		/// </summary>
		void  writeLogMessageWithParam(int code, System.String[] messages);
	}
}
namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	
	public interface IGetReverseEngineerInfo
	{
		System.String[] AllCatalogs
		{
			get;
			
		}
		System.Object[] getTables(System.String schemaName);
		System.Object[] getSchema(System.String catalogName);
	}
}
namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	using IReverseEngineeringWizardInteraction = com.rational.rose.dm.core.feature.invocation.construction.IReverseEngineeringWizardInteraction;
	
	public interface IPhysicalDatabaseServices
	{
		IFeatureExecutive createPhysicalDatabaseServiceExecutive(IReverseEngineeringWizardInteraction reverseEngineeringWizardInteraction);
	}
}
namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	
	public interface IReverseEngineeringFromDBCallBack
	{
		void  update(int percentComplete);
		/// <summary>
		/// Same progress value as update, plus a status message identity and its string parameters.
		/// </summary>
		void  updateWithMessage(int percentComplete, int statusMessageIdentity, System.String[] statusMessageParameters);
		void  writeLogMessage(System.String message);
	}
}
namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	
	public interface IReverseEngineeringFromDBOption
	{
		System.String PDSFilePath
		{
			get;
			
		}
		int DatabaseCompareOption
		{
			get;
			
		}
		System.Boolean createPDSFile();
	}
}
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
		/// <summary>
		/// Scale, precision and maximum character length take a column name and return a single
		/// value. The other column queries take only a table name and return one array entry per
		/// column.
		/// </summary>
		int getColumnMaxCharacterLength(System.String tableName, System.String columnName);
		int[] getColumnAttributes(System.String tableName);
		int[] getColumnHasDefault(System.String tableName);
		System.String[] getColumnDefaultValue(System.String tableName);
		int[] getColumnIsNullable(System.String tableName);
		int getColumnScale(System.String tableName, System.String columnName);
		int getColumnPrecision(System.String tableName, System.String columnName);
		System.String[] getPrimaryKeyColumns(System.String tableName);
		System.Collections.Hashtable buildConstraintListForTable(System.String tableName);
		/// <summary>
		/// Unlike the other table queries, this one also takes a database type code, passed as
		/// dbType.
		/// </summary>
		System.Collections.Hashtable fillIndexConstraintInfo(int dbType, System.String tableName);
		/// <summary>
		/// Takes a database type code. It pairs with schemaCleanUp, which ends the same schema
		/// session.
		/// </summary>
		void  schemaInit(int databaseType);
		void  schemaCleanUp();
	}
}
namespace com.rational.rose.dm.core.feature.services.engineering.database.util
{
	
	/// <summary>
	/// Carries the same table and column queries as IDMBaseSchema, plus connection setup,
	/// relationship queries and product information. BaseSchema can only be set through this
	/// interface, never read back.
	/// </summary>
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
		/// The connection string, user name and password are passed separately.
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
		/// <summary>
		/// Returns the names of the relationships between the two named tables. The returned names
		/// are the keys for the three relationship lookups that follow.
		/// </summary>
		System.String[] getRelationshipNames(System.String table1, System.String table2);
		System.String[] getForeignKeyColumnsForRelationship(System.String relationshipName);
		System.String[] getPrimaryKeyColumnsForRelationship(System.String relationshipName);
		System.String getForeignTableForRelationship(System.String relationshipName);
		System.Boolean populateSchema();
		void  schemaCleanUp();
	}
}
namespace com.rational.rose.dm.core.feature.services.engineering.database.util
{
	
	public interface ITableMap
	{
		bool Empty
		{
			get;
			
		}
		void  clear();
		System.Boolean contains(System.Object value_Renamed);
		System.Boolean containsKey(System.Object key);
		System.Collections.IEnumerator elements();
		System.Collections.IEnumerator keys();
		int size();
		
	}
}
namespace com.rational.rose.dm.core.feature.services.engineering.language
{
	
	/// <summary>
	/// Extends the script-builder callback, so it also answers the fully-qualified-name and
	/// quoted-identifier questions. Each generate method is a separate yes or no switch for one
	/// kind of statement.
	/// </summary>
	public interface IForwardEngineeringCallback :
		IDdlScriptBuilderCallback,
		LanguageMessageID
	{
		int DatabaseVersion
		{
			set;
			
			get;
			
		}
		System.Boolean generateDropStatements();
		System.Boolean generateComments();
		System.Boolean generateTables();
		System.Boolean generateTablespaces();
		System.Boolean generateIndexes();
		System.Boolean generateStoredProcedures();
		System.Boolean generateViews();
		System.Boolean generateTriggers();
		System.Boolean generateConsFromOtherSchemas();
		void  update(int percentComplete);
		void  updateWithMessage(int percentComplete, int statusMessageIdentity, System.String[] statusMessageParameters);
		/// <summary>
		/// Three overloads: a literal message, a message code with parameters, and a message code
		/// alone.
		/// </summary>
		void  writeLogMessage(System.String message);
		void  writeLogMessage(int id, System.String[] params_Renamed);
		void  writeLogMessage(int id);
		
	}
}
namespace com.rational.rose.dm.core.feature.services.engineering.language
{
	using IReverseEngineeringWizardInteraction = com.rational.rose.dm.core.feature.invocation.construction.IReverseEngineeringWizardInteraction;
	using IForwardEngineeringWizardInteraction = com.rational.rose.dm.core.feature.invocation.construction.IForwardEngineeringWizardInteraction;
	using IDatabase = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase;
	
	public interface ILanguageTranslationServices
	{
		IFeatureExecutive createDdlReverseEngineeringExecutive(IReverseEngineeringWizardInteraction reverseEngineeringWizardInteraction);
		IFeatureExecutive createForwardEngineeringExecutive(IForwardEngineeringWizardInteraction forwardEngineeringWizardInteraction, IDatabase database);
	}
}
namespace com.rational.rose.dm.core.feature.services.engineering.language
{
	
	public interface ITriggerTemplateRegistry
	{
		/// <summary>
		/// Takes a vendor code and a trigger type code from ITriggerTemplateRegistry_Fields and
		/// returns the name of the template file for that pair.
		/// </summary>
		System.String getTriggerTemplateFileName(int vendor, int type);
	}
	
	/// <summary>
	/// Vendor codes (1 to 3) and trigger type codes (1 to 18) are the two keys passed to
	/// getTriggerTemplateFileName. Both sets start at 1, so 0 is not a valid value in either.
	/// </summary>
	public struct ITriggerTemplateRegistry_Fields
	{
		public const int SQL_SERVER = 1;
		public const int ORACLE = 2;
		public const int DB2 = 3;
		
		/// <summary>
		/// Type codes come in blocks: 1 to 4 are parent delete actions, 5 to 8 are parent update
		/// actions, and 9 to 12 are parent actions without a delete or update qualifier. Each block
		/// follows the same order: restrict, set null, cascade, set default. Keep that order if a
		/// block is extended, so an offset within one block keeps meaning the same action in the
		/// others.
		/// </summary>
		public const int PARENT_DELETE_RESTRICT = 1;
		public const int PARENT_DELETE_SET_NULL = 2;
		public const int PARENT_DELETE_CASCADE = 3;
		public const int PARENT_DELETE_SET_DEFAULT = 4;
		public const int PARENT_UPDATE_RESTRICT = 5;
		public const int PARENT_UPDATE_SET_NULL = 6;
		public const int PARENT_UPDATE_CASCADE = 7;
		public const int PARENT_UPDATE_SET_DEFAULT = 8;
		public const int PARENT_RESTRICT = 9;
		public const int PARENT_SET_NULL = 10;
		public const int PARENT_CASCADE = 11;
		public const int PARENT_SET_DEFAULT = 12;
		/// <summary>
		/// 13 to 15 are child-side restrictions and 16 to 18 are multiplicity checks. Each group
		/// lists the insert or update variant before the plain one.
		/// </summary>
		public const int CHILD_INSERT_RESTRICT = 13;
		public const int CHILD_UPDATE_RESTRICT = 14;
		public const int CHILD_RESTRICT = 15;
		public const int UPDATE_MULTIPLICITY = 16;
		public const int INSERT_MULTIPLICITY = 17;
		public const int MULTIPLICITY = 18;
	}
}
namespace com.rational.rose.dm.core.feature.services.engineering.language.builders
{
	
	/// <summary>
	/// WarningInScript and WarningMessage are read-only, so callers can only inspect warnings here
	/// and never clear them.
	/// </summary>
	public interface IDdlScriptBuilder
	{
		System.Boolean WarningInScript
		{
			get;
			
		}
		System.String WarningMessage
		{
			get;
			
		}
		/// <summary>
		/// Passes a single yes or no flag that marks whether comments are to be emitted.
		/// </summary>
		void  markToEmitComment(System.Boolean marker);
		void  setDdlScript(IDdlScript script);
		IDdlScript getDdlScript();
		void  constructCreateViewStatement(IView view);
		DdlStatement buildDropTableStatement(ITable table);
		DdlStatement buildDropTablespaceStatement(ITableSpace tablespace);
		DdlStatement buildDropViewStatement(IView view);
		DdlStatement buildDropDomainStatement(IDomain domain);
		DdlStatement buildDropIndexStatement(IIndexConstraint index);
		DdlStatement buildDropStoredProcedureStatement(IStoredProcedure storedProcedure);
		DdlStatement buildDropTriggerStatement(ITrigger trigger);
		DdlStatement buildCreateTableStatement(ITable table);
		DdlStatement buildCreateAuxTableStatement(IAUXTable auxtable);
		DdlStatement buildCreateTablespaceStatement(ITableSpace tablespace);
		DdlStatement buildCreateViewStatement(IView view);
		DdlStatement buildAddCheckConstraintStatement(ICheckConstraint constraint);
		DdlStatement buildAddForeignKeyStatement(IRelationship relationship);
		DdlStatement buildAddUniqueConstraintStatement(IUniqueConstraint constraint);
		DdlStatement buildDropCheckConstraintStatement(ICheckConstraint constraint);
		DdlStatement buildDropForeignKeyStatement(IRelationship relationship);
		DdlStatement buildDropUniqueConstraintStatement(IUniqueConstraint constraint);
		DdlStatement buildCreateDomainStatement(IDomain domain);
		DdlStatement buildCreateStoredProcedurePackageStatement(IStoredProcedurePackage storedProcedurePackage);
		DdlStatement buildDropStoredProcedurePackageStatement(IStoredProcedurePackage storedProcedurePackage);
		DdlStatement buildCreateStoredProcedureStatement(IStoredProcedure storedProcedure);
		DdlStatement buildCreateIndexStatement(IIndexConstraint index);
		DdlStatement buildCreateTriggerStatement(ITrigger trigger);
		/// <summary>
		/// Overloaded by element type. The overload is chosen from the compile-time type of the
		/// argument, so a value held as a more general type will not reach a more specific
		/// overload.
		/// </summary>
		DdlStatement buildCommentOnStatement(ITable table);
		DdlStatement buildCommentOnStatement(ITableSpace tablespace);
		DdlStatement buildCommentOnStatement(IView view);
		DdlStatement buildCommentOnStatement(IColumn column);
		DdlStatement buildCommentOnStatement(IConstraint constraint);
		DdlStatement buildCommentOnStatement(IIndexConstraint index);
		DdlStatement buildCommentOnStatement(IDomain domain);
		DdlStatement buildCommentOnStatement(ITrigger trigger);
		DdlStatement buildCommentOnStatement(IStoredProcedure procedure);
		/// <summary>
		/// Returns nothing, unlike the other builders, which each return one DdlStatement.
		/// </summary>
		void  buildRITriggers(IRelationship relationship);
	}
}
namespace com.rational.rose.dm.core.feature.services.engineering.language.builders
{
	
	/// <summary>
	/// Inherits LanguageMessageID alongside the two naming switches.
	/// </summary>
	public interface IDdlScriptBuilderCallback : LanguageMessageID
	{
		System.Boolean generateFullyQualifiedNames();
		System.Boolean generateQuotedIdentifiers();
	}
}
namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl
{
	
	/// <summary>
	/// cleanUpParser is the single teardown call declared on this interface.
	/// </summary>
	public interface IDdlParser
	{
		IDdlParserInteraction DdlParserInteraction
		{
			get;
			
			set;
			
		}
		System.String getQuery(IView view);
		void  loadView(IView view, System.String sql);
		IDatabase parseDdlScriptFile(System.String fileName);
		IInvariantCondition parseInvariantConditionForTable(ITable table, System.String predicate);
		IInvariantCondition parseInvariantConditionForDomain(IDomain domain, System.String predicate);
		INativeDataType parseNativeDataType(System.String type, IDatabase database);
		IView parseView(System.String viewText, ISchema schema);
		ITrigger parseTrigger(System.String triggerText, ISchema schema);
		IStoredProcedure parseStoredProcedure(System.String storedProcedureText, IStoredProcedurePackage storedProcedurePackage);
		void  cleanUpParser();
	}
}
namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl
{
	
	public interface IDdlParserInteraction : LanguageMessageID
	{
		IDataModel DataModel
		{
			get;
			
		}
		/// <summary>
		/// sbyte limits database type codes to the range -128 to 127.
		/// </summary>
		sbyte DatabaseType
		{
			get;
			
		}
		/// <summary>
		/// Two overloads: one for a ParseException and one for a plain message. Both return a
		/// Boolean.
		/// </summary>
		System.Boolean parseError(ParseException exception);
		System.Boolean parseError(System.String errorMessage);
		void  updateStatus(int percentComplete);
	}
}
namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl
{
	
	/// <summary>
	/// Adds package parsing and removeParser on top of cleanUpParser from IDdlParser.
	/// </summary>
	public interface IDdlParserOracle : IDdlParser
	{
		IStoredProcedurePackage parsePackage(System.String pkgDdlText, IStoredProcedurePackage storedProcedurePackage);
		void  removeParser();
	}
}
namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl
{
	
	public interface IDependingColumnConsumer
	{
		void  consume(IColumn column, System.String correlationName);
	}
}
namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl
{
	
	/// <summary>
	/// dependsOnColumn takes either a column name or an IColumn. ValuesEnumeratedByInPredicate goes
	/// with isInPredicate.
	/// </summary>
	public interface IInvariantCondition
	{
		System.String[] ValuesEnumeratedByInPredicate
		{
			get;
			
		}
		void  enumerateDependingOnColumns(IColumnConsumer columnConsumer);
		System.Boolean dependsOnColumn(System.String columnName);
		bool dependsOnColumn(IColumn column);
		bool isInPredicate();
	}
}
namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl
{
	
	public interface ITableExpressionConsumer
	{
		void  consume(TableExpression tableExpression);
	}
}
namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.template
{
	using com.rational.rose.dm.core.feature.services.engineering.language.parser.template;
	
	/// <summary> An IMacroStore defines a interface to objects that contain complex logic in the
	/// context of generating template script.
	/// </summary>
	public interface IMacroStore
	{
		/// <summary>
		/// Macros are looked up by name. ITemplateMacro exposes that name through its Name
		/// property.
		/// </summary>
		ITemplateMacro getMacro(System.String name);
		void  addMacro(ITemplateMacro macro);
	}
}
namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.template
{
	
	/// <summary> An ITemplateMacro defines a behavior that is executed when a macro
	/// is referenced in the execution of a template.
	/// </summary>
	public interface ITemplateMacro
	{
		System.String Name
		{
			get;
			
		}
		
		/// <summary> Evaluates the code contained withing the macro and produces a 
		/// parameter.  This may have three affects: 1) It may leave the
		/// parameter unchanged.  2) It may change the parameter. 3) It
		/// may add a result to the parameter.
		/// </summary>
		/// <param name="parameters">A ParameterCollection containing
		/// the parameters passed to the macro.
		/// </param>
		Parameter eval(ParameterCollection parameters);
	}
}
namespace com.rational.rose.dm.core.feature.services.engineering.language.script
{
	
	/// <summary>
	/// Each add method files a statement under a named statement kind. The two accept overloads let
	/// a visitor see every statement through one method (homogeneous) or one method per kind
	/// (heterogeneous).
	/// </summary>
	public interface IDdlScript
	{
		int NumberOfStatements
		{
			get;
			
		}
		void  accept(IDdlScriptHomogeneousVisitor visitor);
		void  accept(IDdlScriptHeterogeneousVisitor visitor);
		void  addAlterTableAddForeignKeyStatement(DdlStatement statement);
		void  addAlterTableDropForeignKeyStatement(DdlStatement statement);
		void  addCommentOnStatement(DdlStatement statement);
		void  addCreateDomainStatement(DdlStatement statement);
		void  addCreateIndexStatement(DdlStatement statement);
		void  addCreateStoredProcedureStatement(DdlStatement statement);
		void  addCreateTableStatement(DdlStatement statement);
		void  addCreateTablespaceStatement(DdlStatement statement);
		void  addCreateViewStatement(DdlStatement statement);
		void  addCreateTriggerStatement(DdlStatement statement);
		void  addDropDomainStatement(DdlStatement statement);
		void  addDropStoredProcedureStatement(DdlStatement statement);
		void  addDropTableStatement(DdlStatement statement);
		void  addDropTablespaceStatement(DdlStatement statement);
		void  addDropViewStatement(DdlStatement statement);
		void  addSessionSettingStatement(DdlStatement statement);
		void  addCreateDatabaseStatement(DdlStatement statement);
		void  addAlterTableAddConstraintStatement(DdlStatement statement);
		
	}
}
namespace com.rational.rose.dm.core.feature.services.engineering.language.script
{
	
	/// <summary>
	/// One visit method per statement kind.
	/// </summary>
	public interface IDdlScriptHeterogeneousVisitor
	{
		void  visitSessionSettingStatement(DdlStatement statement);
		void  visitAlterTableDropForeignKeyStatement(DdlStatement statement);
		void  visitDropTableStatement(DdlStatement statement);
		void  visitDropTablespaceStatement(DdlStatement statement);
		void  visitDropViewStatement(DdlStatement statement);
		void  visitCreateDomainStatement(DdlStatement statement);
		void  visitDropDomainStatement(DdlStatement statement);
		void  visitDropStoredProcedureStatement(DdlStatement statement);
		void  visitCreateStoredProcedureStatement(DdlStatement statement);
		void  visitCreateStoredProcedurePackageStatement(DdlStatement statement);
		void  visitCreateTableStatement(DdlStatement statement);
		void  visitCreateTablespaceStatement(DdlStatement statement);
		void  visitCreateViewStatement(DdlStatement statement);
		void  visitAlterTableAddForeignKeyStatement(DdlStatement statement);
		void  visitCreateIndexStatement(DdlStatement statement);
		void  visitCreateTriggerStatement(DdlStatement statement);
		void  visitCommentOnStatement(DdlStatement statement);
		void  visitcreateDatabaseStatement(DdlStatement statement);
	}
}
namespace com.rational.rose.dm.core.feature.services.engineering.language.script
{
	
	/// <summary>
	/// One method for every statement, whatever its kind.
	/// </summary>
	public interface IDdlScriptHomogeneousVisitor
	{
		void  visitStatement(DdlStatement statement);
	}
}
namespace com.rational.rose.dm.core.feature.services.traceability
{
	
	public interface ITraceabilityAndReportingServices
	{
		IFeatureExecutive createDefaultSchemaReportExecutive();
		IFeatureExecutive createFullXmlSchemaReportExecutive();
		IFeatureExecutive createFullHtmlSchemaReportExecutive();
	}
}
namespace com.rational.rose.dm.core.feature.services.transformation
{
	
	public interface IDataModelElement
	{
		int ElementType
		{
			get;
			
		}
		System.String ParentUid
		{
			get;
			
		}
	}
}
namespace com.rational.rose.dm.core.feature.services.transformation
{
	
	/// <summary>
	/// Values 1, 2 and 4 are distinct powers of two. Any code that tests them with a bit mask
	/// depends on new values keeping that property.
	/// </summary>
	public struct elementType_Fields
	{
		public const int ELEMENT_TABLE = 1;
		public const int ELEMENT_COLUMN = 2;
		public const int ELEMENT_RELATIONSHIP = 4;
	}
}
namespace com.rational.rose.dm.core.feature.services.transformation
{
	
	public interface IDataModelElementMap
	{
		void  addElement(System.String uniqueId, IDataModelElement element);
		IDataModelElement findElement(System.String uniqueId);
		System.Boolean containsKey(System.Object key);
		System.Collections.IEnumerator elements();
		System.Collections.IEnumerator keys();
	}
}
namespace com.rational.rose.dm.core.feature.services.transformation
{
	using ITable = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITable;
	using IRelationship = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IRelationship;
	
	/// <summary>
	/// Holds a table together with its two parent tables and the relationship to each parent.
	/// hasBeenProcessed and setAsProcessed record a single processed mark.
	/// </summary>
	public interface ILookupTable
	{
		System.Collections.ArrayList KeyQualifierVector
		{
			get;
			
			set;
			
		}
		ITable DataModelTable
		{
			get;
			
		}
		System.String ParnetTableA
		{
			get;
			
		}
		System.String ParentTableA
		{
			
			set;
			
		}
		System.String ParentTableB
		{
			get;
			
			set;
			
		}
		IRelationship RelationshipWithParentA
		{
			get;
			
			set;
			
		}
		IRelationship RelationshipWithParentB
		{
			get;
			
			set;
			
		}
		int Type
		{
			get;
			
			set;
			
		}
		System.Boolean hasBeenProcessed();
		void  setAsProcessed();
	}
}
namespace com.rational.rose.dm.core.feature.services.transformation
{
	
	/// <summary>
	/// Holds unique id, name, role name and multiplicity for each end, client and supplier. Key
	/// qualifiers are attribute elements added one at a time with addKeyQualifier.
	/// </summary>
	public interface IObjectModelAssociationElement : IObjectModelElement
	{
		System.String ClientUid
		{
			get;
			
			set;
			
		}
		System.String ClientName
		{
			get;
			
			set;
			
		}
		System.String ClientRoleName
		{
			get;
			
			set;
			
		}
		System.String ClientMultiplicity
		{
			get;
			
			set;
			
		}
		System.String SupplierUid
		{
			get;
			
			set;
			
		}
		System.String SupplierName
		{
			get;
			
			set;
			
		}
		System.String SupplierRoleName
		{
			get;
			
			set;
			
		}
		System.String SupplierMultiplicity
		{
			get;
			
			set;
			
		}
		System.Boolean Composite
		{
			get;
			
			set;
			
		}
		IObjectModelAttributeElement[] KeyQualifiers
		{
			get;
			
		}
		System.Boolean SelfRelation
		{
			get;
			
		}
		void  addKeyQualifier(IObjectModelAttributeElement keyQualifier);
		System.Boolean hasKeyQualifiers();
	}
}
namespace com.rational.rose.dm.core.feature.services.transformation
{
	
	/// <summary>
	/// Derived has a getter only. It is changed through setIsDerived and setIsNotDerived.
	/// </summary>
	public interface IObjectModelAttributeElement : IObjectModelElement
	{
		System.String DefaultValue
		{
			get;
			
			set;
			
		}
		System.Boolean Derived
		{
			get;
			
		}
		System.Boolean PrimaryKey
		{
			get;
			
			set;
			
		}
		System.String LanguageType
		{
			get;
			
			set;
			
		}
		System.String NativeType
		{
			get;
			
			set;
			
		}
		System.Boolean hasDefaultValue();
		void  setIsDerived();
		void  setIsNotDerived();
	}
}
namespace com.rational.rose.dm.core.feature.services.transformation
{
	
	/// <summary>
	/// HasPrimaryKey has a setter only. The value is read back through hasPrimaryKey().
	/// </summary>
	public interface IObjectModelClassElement : IObjectModelElement
	{
		System.Boolean HasPrimaryKey
		{
			
			set;
			
		}
		void  addAttribute(System.String uniqueId, IObjectModelAttributeElement attribute);
		System.Collections.IEnumerator attributeKeys();
		System.Collections.IEnumerator attributes();
		System.Boolean containsAttribute(System.Object key);
		IObjectModelAttributeElement findAttribute(System.String uniqueId);
		void  addAssocaition(System.String uniqueId, IObjectModelAssociationElement association);
		IObjectModelAssociationElement findAssociation(System.String uniqueId);
		System.Boolean containsAssociation(System.Object key);
		System.Collections.IEnumerator associationKeys();
		System.Collections.IEnumerator associations();
		System.Boolean hasPrimaryKey();
	}
}
namespace com.rational.rose.dm.core.feature.services.transformation
{
	
	/// <summary>
	/// Offers both addElement, taking a general element, and addClass, taking a class element.
	/// findClass, classes and classKeys are typed for class elements.
	/// </summary>
	public interface IObjectModelClassElementMap
	{
		void  addElement(System.String uniqueId, IObjectModelElement element);
		System.Boolean containsKey(System.Object key);
		void  addClass(System.String uniqueId, IObjectModelClassElement classElement);
		IObjectModelClassElement findClass(System.String uniqueId);
		System.Collections.IEnumerator classes();
		System.Collections.IEnumerator classKeys();
	}
}
namespace com.rational.rose.dm.core.feature.services.transformation
{
	
	public interface IObjectModelElement
	{
		int ElementType
		{
			get;
			
			set;
			
		}
		System.String ParentUid
		{
			get;
			
		}
		System.String UniqueId
		{
			get;
			
			set;
			
		}
		System.String Comment
		{
			get;
			
			set;
			
		}
		System.String Name
		{
			get;
			
			set;
			
		}
	}
}
namespace com.rational.rose.dm.core.feature.services.transformation
{
	
	public interface IObjectModelElementMap
	{
		void  addElement(System.String uniqueId, IObjectModelElement element);
		IObjectModelElement findElement(System.String uniqueId);
		System.Boolean containsKey(System.Object key);
		System.Collections.IEnumerator elements();
		System.Collections.IEnumerator keys();
	}
}
namespace com.rational.rose.dm.core.feature.services.transformation
{
	
	/// <summary>
	/// 6 has the same bits as ELEMENT_ATTRIBUTE (2) and ELEMENT_ASSOCIATION (4) together. Compare
	/// ElementType with == against these constants; a bitwise test for 2 or 4 would also match a
	/// generalization.
	/// </summary>
	public struct IObjectModelElement_elementType_Fields
	{
		public const int ELEMENT_CLASS = 1;
		public const int ELEMENT_ATTRIBUTE = 2;
		public const int ELEMENT_ASSOCIATION = 4;
		public const int ELEMENT_GENERALIZATION = 6;
	}
}
namespace com.rational.rose.dm.core.feature.services.transformation
{
	
	public interface ITransformationAndSynchronizationServices
	{
		IFeatureExecutive createObjectModelToDataModelTransformationExecutive();
		IFeatureExecutive createDataModelToObjectModelTransformationExecutive();
		IFeatureExecutive createSchemaMigrationExecutive();
	}
}
namespace com.rational.rose.dm.core.feature.services.transformation.interaction
{
	
	public interface IDataModelToObjectModelTransformationOptions
	{
		System.Boolean PrimaryKeysIncluded
		{
			get;
			
			set;
			
		}
		System.String ClassNamePrefix
		{
			get;
			
			set;
			
		}
		System.Boolean DeleteExtraElementsInDest
		{
			get;
			
			set;
			
		}
	}
}
namespace com.rational.rose.dm.core.feature.services.transformation.interaction
{
	
	public interface IObjectModelToDataModelTransformationOptions
	{
		System.Boolean ClusteredPrimaryKeys
		{
			get;
			
		}
		System.Boolean CreateForeignKeyIndexes
		{
			get;
			
			set;
			
		}
		int RollUpRule
		{
			get;
			
			set;
			
		}
		int GeneralizationTransformationRule
		{
			get;
			
			set;
			
		}
		System.String TableNamePrefix
		{
			get;
			
			set;
			
		}
		System.Boolean DeleteExtraElementsInDest
		{
			get;
			
			set;
			
		}
	}
}
namespace com.rational.rose.dm.core.user
{
	
	/// <summary>
	/// Everything except parameters is passed as an int: message type, feature id, message id and
	/// parent window handle.
	/// </summary>
	public interface IDataModelerMessage
	{
		int display(int MessageType, int FeatureID, int messageID, System.Object parameters, int parentWindowHandle);
	}
}
namespace com.rational.rose.dm.core.user
{
	using IInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IInteraction;
	
	public interface IDataModelerUserInterface
	{
		int display(IInteraction interactor, int parentWindowHandle, bool isReadOnly);
		bool cancel();
		bool update();
	}
}
namespace com.rational.rose.dm.core.user
{
	using IInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IInteraction;
	using IWizardInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IWizardInteraction;
	
	/// <summary>
	/// In C#, bool is an alias for System.Boolean. The display, cancel and update members below
	/// therefore have exactly the same signatures as the inherited ones. A single public method in
	/// an implementing class satisfies both declarations.
	/// </summary>
	public interface IDataModelerWizardUserInterface :
		IDataModelerUserInterface
		
	{
		int display(IInteraction interactor, int parentWindowHandle, System.Boolean isReadOnly);
		System.Boolean cancel();
		System.Boolean update();
		/// <summary>
		/// Separate from display: it takes an IWizardInteraction rather than a plain IInteraction,
		/// and it has no read-only flag.
		/// </summary>
		int displayWizard(IWizardInteraction interactor, int parentWindowHandle);
	}
}
namespace com.rational.rose.dm.core.user.foundation
{
	
	/// <summary>
	/// Same shape as the standard System.EventHandler: a sender and EventArgs.
	/// </summary>
	public delegate void DataChangeEventHandler(System.Object sender, System.EventArgs event_Renamed);
}
namespace com.rational.rose.dm.core.user.foundation
{
	using IWizardInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IWizardInteraction;
	
	/// <summary>
	/// NextPage and PreviousPage are int page identifiers. The query methods report which wizard
	/// buttons and behaviours the page allows.
	/// </summary>
	public interface IWizardPage
	{
		System.String HeaderTitle
		{
			get;
			
		}
		System.String HeaderSubtitle
		{
			get;
			
		}
		int NextPage
		{
			get;
			
		}
		int PreviousPage
		{
			get;
			
		}
		bool AutoForward
		{
			get;
			
		}
		bool show(IWizardInteraction interactor);
		void  hide(IWizardInteraction interactor);
		bool querySupportsBackButton();
		bool querySupportsCancelButton();
		bool querySupportsResizing();
		bool validateData(IWizardInteraction interactor);
	}
}
namespace com.rational.rose.dm.core.user.storedProcedure
{
	using System.Drawing;
	
	/// <summary>
	/// Point is a struct, so these are static readonly rather than const. Reading a field hands
	/// back a copy, so changing X or Y on that copy leaves the shared layout value unchanged.
	/// </summary>
	public struct ElementPositions_Fields
	{
		// Stored Procedure: General Tab Positions
		public static readonly Point GENERAL_NAME_POSITION = new Point(55, 20);
		public static readonly Point GENERAL_LANGUAGE_POSITION = new Point(90, 43);
		public static readonly Point GENERAL_EXTERNAL_NAME_POSITION = new Point(90, 73);
		public static readonly Point GENERAL_TYPE_POSITION = new Point(290, 145);
		public static readonly Point GENERAL_RETURN_TYPE_POSITION = new Point(295, 169);
		public static readonly Point GENERAL_NULL_INPUT_ACTION_POSITION = new Point(410, 190);
		public static readonly Point GENERAL_PARAMETER_STYLE_POSITION = new Point(225, 213);
		public static readonly Point GENERAL_NOT_DETERMINISTIC_POSITION = new Point(295, 235);
		public static readonly Point GENERAL_COMMENT_POSITION = new Point(330, 257);
		public static readonly Point GENERAL_DATA_TYPE_POSITION = new Point(340, 22);
		public static readonly Point GENERAL_FOR_BIT_DATA_POSITION = new Point(105, 290);
		public static readonly Point GENERAL_PRECISION_POSITION = new Point(340, 46);
		public static readonly Point GENERAL_LENGTH_POSITION = new Point(340, 70);
		public static readonly Point GENERAL_SCALE_POSITION = new Point(340, 94);
		
		// Stored Procedure: Parameter Tab Positions
		public static readonly Point PARAMETERS_VIEWER_POSITION = new Point(0, 40);
		public static readonly Point PARAMETERS_DATA_TYPE_POSITION = new Point(270, 22);
		public static readonly Point PARAMETERS_PRECISION_POSITION = new Point(270, 46);
		public static readonly Point PARAMETERS_SCALE_POSITION = new Point(270, 70);
		public static readonly Point PARAMETERS_LENGTH_POSITION = new Point(270, 94);
		public static readonly Point PARAMETERS_FOR_BIT_DATA_POSITION = new Point(105, 118);
		public static readonly Point PARAMETER_DIRECTION_POSITION = new Point(270, 142);
		public static readonly Point PARAMETERS_DEFAULT_VALUE_POSITION = new Point(270, 165);
	}
}
namespace com.rational.rose.dm.core.user.storedProcedure
{
	
	public interface IParameterListEvents
	{
		void  parameterSelected(Parameter selectedParameter);
	}
}
namespace com.rational.rose.dm.core.user.table
{
	
	public interface IColumnSummaryListEvents
	{
		void  columnSelected(ColumnInfo selectedColumn);
	}
}
