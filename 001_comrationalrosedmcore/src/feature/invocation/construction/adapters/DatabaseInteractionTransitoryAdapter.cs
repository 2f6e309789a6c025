using System;
using com.rational.rose.dm.core.feature.invocation.construction.iterators;
using IDatabaseInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IDatabaseInteraction;
using ISchemaIterator = com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.ISchemaIterator;
using ITargetIterator = com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.ITargetIterator;
using ITriggerIterator = com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.ITriggerIterator;
using IDatabase = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase;
using DatabaseAlreadyAssociatedWithSchemataException = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.DatabaseAlreadyAssociatedWithSchemataException;
using FeatureID_Fields = com.rational.rose.dm.core.engine.FeatureID_Fields;
using EditingMessageID_Fields = com.rational.rose.dm.core.user.messageID.EditingMessageID_Fields;
using InvalidOperationException = com.rational.rose.dm.util.InvalidOperationException;
namespace com.rational.rose.dm.core.feature.invocation.construction.adapters
{
	
    /// <summary>
    /// Exposes a database model element to the editor, including what the chosen database type
    /// supports. Most queries pass straight through to the model; the rest are answered here from
    /// the type code.
    /// </summary>
    public class DatabaseInteractionTransitoryAdapter:ElementInteractionTransitoryAdapter, IDatabaseInteraction
    {
        public virtual ISchemaIterator Schemas
        {
            get
            {
                return new SchemaIterator(Database, abstractModelStoreInteractionAdvisor, userInteractionConnection);
            }

        }
        public virtual System.String Target
        {
            get
            {
                // Reverse of the setter: turns the stored type code back into the name the setter
                // matches against.
                return Database.queryDatabaseTypeName(Database.DatabaseType);
            }

            // Looks up the type code whose name exactly equals the given text; the comparison is
            // case-sensitive. If no name matches, the type is left as it was and no error is
            // raised. A null value fails at value.Equals before anything changes.
            set
            {
                try
                {
                    // The bound of 13 must cover every code that queryDatabaseTypeName can name. A
                    // type with code 13 or higher could never be chosen by name.
                    for (sbyte i = 0; i < 13; i++)
                    {
                        if (value.Equals(Database.queryDatabaseTypeName(i)))
                        {
                            Database.DatabaseType = i;
                            // The first match wins, so if two codes shared a name the lower code
                            // would be used.
                            break;
                        }
                    }
                }
                catch (DatabaseAlreadyAssociatedWithSchemataException)
                {
                    // The model refuses a type change once schemata are attached. That failure is
                    // rethrown as the editing feature's InvalidOperationException with a message
                    // ID the editor can show. This is the util type, not
                    // System.InvalidOperationException.
                    throw new InvalidOperationException(FeatureID_Fields.editingFeature, EditingMessageID_Fields.DATABASE_ALREADY_ASSOCIATED_WITH_SCHEMATA);
                }
            }

        }
        private IDatabase Database
        {
            get
            {
                return (IDatabase) abstractDataModelElement;
            }

        }
        /// <summary>
        /// The database becomes the element that the Database cast later reads back.
        /// </summary>
        public DatabaseInteractionTransitoryAdapter(IDatabase database, IModelStoreInteractionAdvisor advisor, IUserInteractionConnection userInteractionConnection):base(database, advisor, userInteractionConnection)
        {
        }

        /// <summary>
        /// Each call builds a new iterator over the targets.
        /// </summary>
        public virtual ITargetIterator querySupportedTargets()
        {
            return new TargetIterator(Database);
        }

        /// <summary>
        /// These answers are fixed for every database type: clustering, synonyms, DRI parent update
        /// and optional view updateability always return true.
        /// </summary>
        public virtual bool querySupportsClustering()
        {
            return true;
        }
        public virtual bool querySupportsTriggers()
        {
            return Database.querySupportsTriggers();
        }
        public virtual ITriggerIterator queryAvailableTriggerTypes()
        {
            return null;
        }
        public virtual bool querySupportsTableSpaces()
        {
            return Database.querySupportsTablespaces();
        }
        public virtual bool querySupportsSynonyms()
        {
            return true;
		}
		public virtual bool querySupportsIdentityColumns()
		{
			return Database.querySupportsIdentityColumns();
		}
		public virtual bool querySupportsInsteadOfTrigger()
		{
			return Database.querySupportsInsteadOfTrigger();
		}
		public virtual bool querySupportsMultipleTriggers()
		{
            // False for every SQL Server and SQL Server CE type code listed here. Any other code,
            // including one not in DatabaseTypeEnum, gets true.
            if(Database.DatabaseType == (sbyte)DatabaseTypeEnum.MS_SQL_2000)
                return false;
            else if (Database.DatabaseType == (sbyte)DatabaseTypeEnum.MS_SQL_2005)
                return false;
            else if (Database.DatabaseType == (sbyte)DatabaseTypeEnum.MS_SQL_7)
				return false;
            else if (Database.DatabaseType == (sbyte)DatabaseTypeEnum.MS_SQL_CE_2000)
				return false;
            else if (Database.DatabaseType == (sbyte)DatabaseTypeEnum.MS_SQL_CE_2005)
				return false;
            else
			    return true;
		}
        public virtual bool querySupportsTriggerTypes()
        {
            return Database.querySupportsTriggerTypes();
        }
        public virtual bool querySupportsDRIParentUpdate()
        {
            return true;
        }
        /// <summary>
        /// Returns a code that picks the free-space wording. The three DB2 types and ANSI 2000 core
        /// give 2, the three Oracle types give 3, and everything else gives 1. The SQL Server cases
        /// return the same as the default, so removing them would not change the result.
        /// </summary>
        public virtual int queryPercentFreeTerminology()
        {
            switch (Database.DatabaseType)
            {
                case (sbyte)DatabaseTypeEnum.IBM_DB2_UNIVERSA_DATABASE:
                case (sbyte)DatabaseTypeEnum.IBM_DB2_UNIVERSAL_DATABASE_ZOS:
                case (sbyte)DatabaseTypeEnum.IBM_DB2_UNIVERSAL_DATABASE_DIRECT:
                case (sbyte)DatabaseTypeEnum.ANSI_2000_CORE_SQL_INFORMATION_SCHEMA:
					return 2;
                case (sbyte)DatabaseTypeEnum.MS_SQL_2000:
                case (sbyte)DatabaseTypeEnum.MS_SQL_2005:
                case (sbyte)DatabaseTypeEnum.MS_SQL_7:
                case (sbyte)DatabaseTypeEnum.MS_SQL_CE_2000:
                case (sbyte)DatabaseTypeEnum.MS_SQL_CE_2005:
					return 1;
                case (sbyte)DatabaseTypeEnum.ORACLE_8:
                case (sbyte)DatabaseTypeEnum.ORACLE_DIRECT:
                case (sbyte)DatabaseTypeEnum.ORACLE_73:
					return 3;
                default:
					return 1;
            }
        }

        /// <summary>
        /// This Method indicates if deferrability is supported in the database.
        /// </summary>
        /// <returns>True if deferrability is supported in the database</returns>
        public virtual bool querySupportsDeferrable()
        {
            return Database.querySupportsDeferrableConstraints();
        }


        /// <summary>
        /// This Method indicates if the database type is changeable or not.
        /// </summary>
        /// <returns>True if the database type is changeable</returns>
        public virtual bool queryIsTargetChangeable()
        {
            // Matches the rule the Target setter enforces: the type can change only while the
            // database holds no schemata. When this returns false, setting Target throws.
            return !Database.containsSchemata();
        }


        /// <summary>
        /// This Method indicates if per-column update trigger is supported.
        /// </summary>
        /// <returns>True if per-column update trigger is supported; otherwise
        /// false.</returns>
        public virtual bool querySupportsPerColumnUpdateTrigger()
        {
            return Database.querySupportsPerColumnUpdateTrigger();
        }

        /// <summary>
        /// This Method indicates if the trigger REFERENCING clause is supported.
        /// </summary>
        /// <returns>True if the trigger REFERENCING clause is supported; otherwise
        /// false.</returns>
        public virtual bool querySupportsTriggerReferencesClause()
        {
            return Database.querySupportsTriggerReferencesClause();
        }

        /// <summary>
        /// This method indicates if the OLD ROW and NEW ROW references are supported.
        /// </summary>
        /// <returns>True if the OLD ROW and NEW ROW references are supported;
        /// otherwise false.</returns>
        public virtual bool querySupportsRowTriggerReference()
        {
            return Database.querySupportsRowTriggerReference();
        }

        /// <summary>
        /// This method indicates if the OLD TABLE and NEW TABLE references are supported.
        /// </summary>
        /// <returns>True if the OLD TABLE and NEW TABLE references are supported;
        /// otherwise false.</returns>
        public virtual bool querySupportsTableTriggerReference()
        {
            return Database.querySupportsTableTriggerReference();
        }

        /// <summary>
        /// This method indicates if a trigger WHEN clause is supported.
        /// </summary>
        /// <returns>True if the trigger WHEN clause is supported; otherwise
        /// false.</returns>
        public virtual bool querySupportTriggerWhenClause()
        {
            return Database.querySupportTriggerWhenClause();
        }

        /// <summary>
        /// This method indicates whether a database supports the FOR EACH
        /// STATEMENT clause in a trigger.
        /// </summary>
        ///
        /// <returns>True if the trigger FOR EACH STATEMENT clause is
        /// supported; false otherwise.</returns>
        public virtual bool querySupportsTriggerGranularity()
        {
            return Database.querySupportsTriggerGranularity();
        }

        /// <summary>
        /// This method indicates whether a database's isViewUpdateable option is
        /// optional or required.
        /// </summary>
        ///
        /// <returns>True if a view's isViewUpdateable option is optional; otherwise
        /// false.</returns>
        public virtual bool queryIsViewUpdateableOptional()
        {
            return true;
        }

        /// <summary>
        /// This method indicates whether this database supports snapshot
        /// views.
        /// </summary>
        public virtual bool querySupportsSnapshotViews()
        {
            return Database.querySupportsSnapshotViews();
        }

        /// <summary>
        /// This method determines whether a database supports joined views.
        /// A joined view is a view whose view expression contains any combination
        /// of join elements including a WHERE clause.
        /// </summary>
        /// <returns>True if the database supports joined views; false otherwise.</returns>
        public virtual bool querySupportsJoins()
        {
            return Database.querySupportsJoins();
        }

        /// <summary>
        /// This method indicates if the database supports the type option on
        /// tablespace.
        /// </summary>
        /// <returns>True if the tablespace has the type option; otherwise
        /// false.</returns>
        public virtual bool querySupportsTablespaceType()
        {
            return Database.querySupportsTablespaceType();
        }

        /// <summary>
        /// This method indicates if the database supports the extent size option on
        /// tablespace.
        /// </summary>
        /// <returns>True if the tablespace has the extent size option; otherwise
        /// false.</returns>
        public virtual bool querySupportsTablespaceExtentSize()
        {
            return Database.querySupportsTablespaceExtentSize();
        }

        /// <summary>
        /// This method indicates if the database supports the prefetch size option
        /// on tablespace.
        /// </summary>
        /// <returns>True if the tablespace has the prefetch size option; otherwise
        /// false.</returns>
        public virtual bool querySupportsTablespacePrefetchSize()
        {
            return Database.querySupportsTablespacePrefetchSize();
        }

        /// <summary>
        /// This method indicates if the database supports the managed by option on
        /// tablespace.
        /// </summary>
        /// <returns>True if the tablespace has the managed by option; otherwise
        /// false.</returns>
        public virtual bool querySupportsTablespaceManagedBy()
        {
            return Database.querySupportsTablespaceManagedBy();
        }

        /// <summary>
        /// This method indicates if the database supports the page size option on
        /// tablespace.
        /// </summary>
        /// <returns>True if the tablespace has the page size option; otherwise
        /// false.</returns>
        public virtual bool querySupportsTablespacePageSize()
        {
            return Database.querySupportsTablespacePageSize();
        }

        /// <summary>
        /// This method indicates if the database supports the buffer pool option on
        /// tablespace.
        /// </summary>
        /// <returns>True if the tablespace has the buffer pool option; otherwise
        /// false.</returns>
        public virtual bool querySupportsTablespaceBufferPool()
        {
            return Database.querySupportsTablespaceBufferPool();
        }

        /// <summary>
        /// This method indicates if the database supports the Tablespace Default option
        /// </summary>
        /// <returns>True if the database supports the Tablespace Default option; otherwise
        /// false.</returns>
        public virtual bool querySupportTablespaceDefault()
        {
            return Database.querySupportsTablespaceDefault();
        }

        /// <summary>
        /// This method indicates if a container supports a max size option.
        /// </summary>
        ///
        /// <returns>True if the container supports a max size option; false
        /// otherwise.</returns>
        public virtual bool querySupportsContainerMaxSize()
        {
            return Database.querySupportsContainerMaxSize();
        }

        /// <summary>
        /// This method indicates if a container supports an initial size option.
        /// </summary>
        ///
        /// <returns>True if the container supports an initial size option; false
        /// otherwise.</returns>
        public virtual bool querySupportsContainerInitSize()
        {
            return Database.querySupportsContainerInitSize();
        }

        /// <summary>
        /// This method indicates if a container supports an extent size option.
        /// </summary>
        ///
        /// <returns>True if the container supports an extent size option; false
        /// otherwise.</returns>
        public virtual bool querySupportsContainerExtentSize()
        {
            return Database.querySupportsContainerExtentSize();
        }

        /// <summary>
        /// This method indicates if the database supports view triggers.
        /// </summary>
        ///
        /// <returns>True if the database supports view triggers; false
        /// otherwise.</returns>
        public virtual bool querySupportsViewTriggers()
        {
            return Database.querySupportsViewTriggers();
        }

        /// <summary>
        /// This method returns an integer that identifies the extent size terminology.
        /// </summary>
        /// <returns>An integer identifying the extent size terminology.</returns>
        public virtual int queryExtentSizeTerminology()
        {
            // The three DB2 types give 2 and every other type gives 1. Unlike
            // queryPercentFreeTerminology, ANSI 2000 core falls to the default here and gets 1.
            // The Oracle cases return the same as the default.
            switch (Database.DatabaseType)
            {
                case (sbyte)DatabaseTypeEnum.IBM_DB2_UNIVERSA_DATABASE:
                case (sbyte)DatabaseTypeEnum.IBM_DB2_UNIVERSAL_DATABASE_ZOS:
                case (sbyte)DatabaseTypeEnum.IBM_DB2_UNIVERSAL_DATABASE_DIRECT:
                    {
                        return 2;
                    }
                case (sbyte)DatabaseTypeEnum.ORACLE_8:
                case (sbyte)DatabaseTypeEnum.ORACLE_DIRECT:
                case (sbyte)DatabaseTypeEnum.ORACLE_73:
                    {
                        return 1;
                    }
                default:
                    {
                        return 1;
                    }

            }
        }

        /// <summary>
        /// This method indicates if the database supports stored procedure packages.
        /// </summary>
        /// <returns>True if the database supports stored procedure packages; false
        /// otherwise.</returns>
        public virtual bool querySupportsStoredProcedurePackageGeneration()
        {
            // This answer comes from the database definition object, not from a query method on
            // the database itself.
            return Database.getDatabaseDefinition().supportsStoredProcedurePackageGeneration();
        }
    }
}
