/*
 * Adapts a schema's data model to a target database, changing elements in place and reporting each
 * change through the shared message status. The constructor caches the target's data type
 * resolver, database definition and identifier service, and every migrate overload depends on
 * them. Calling execute hands the schema a visitor built around this mediator. Each migrate
 * overload handles one kind of element: it shortens names that are too long, converts native data
 * types, and clears features the target definition rejects. Stored procedures, their packages and
 * their parameters are compared by DBMS instead, and procedures and packages are removed when the
 * schema's owning database and the target differ.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.extension.migration.schema
{
	
	public class SchemaMigrationMediator : ISchemaMigrationMediator, IMigrationExecute
	{
		/// <summary>
		/// Write-only property: assigning a column removes it from its unique key constraint, so an
		/// assignment here is an action and there is no value to read back.
		/// </summary>
		private com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn AsNotUniqueKey
		{
			set
			{
				value.removeAsUniqueKeyConstraint();
			}
			
		}
		/// <summary>
		/// Write-only like AsNotUniqueKey: assigning a column to this or to the next two properties
		/// removes or clears the matching flag on that column.
		/// </summary>
		public virtual com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn AsNotPrimaryKey
		{
			set
			{
				value.removeFromPrimaryKeyConstraint();
			}			
		}
		
		public virtual com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn AsNotNullable
		{
			set
			{
				value.setAsNotNullable();
			}			
		}
		
		public virtual com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn AsNotIdentity
		{
			set
			{
				value.setAsNotIdentity();
			}			
		}
		
		/// <summary>
		/// These three are filled once by initializeTargetDatabaseInformaiton, and every
		/// target-rule check and type conversion reads them.
		/// </summary>
		private com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.database.IDatabaseDataTypeResolver targetDataTypeResolver = null;
		private com.rational.rose.dm.core.collaboration.model.core.identifier.IIdentifierService targetIdentifierService = null;
		private com.rational.rose.dm.core.collaboration.model.core.data.definition.IDatabaseDefinition targetDatabaseDefinition = null;
		private com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ISchema schema = null;
		private com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase targetDatabase = null;
		/// <summary>
		/// Created on first need in migrateDomain and kept for the mediator's lifetime, so every
		/// domain created during one run lands in the same new package.
		/// </summary>
		private com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDomainPackage domainPackage = null;
		private com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStatus messageStatus = null;
		
		public SchemaMigrationMediator(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ISchema schema, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase database, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStatus messageStatus)
		{
			this.schema = schema;
			targetDatabase = database;
			this.messageStatus = messageStatus;
			// Must run before any migrate call, because those calls read the cached target fields.
			initialize(schema, database);
		}
		
		public virtual void  execute()
		{
			try
			{
				// Migration starts here; the visitor receives this mediator through
				// getSchemaMigrationMediator.
				schema.accept(createDataModelGuardianFirstSchemaMigrationVisitor());
			}
			catch (System.SystemException preparesToReThrow)
			{
				throw preparesToReThrow;
			}
		}
		public virtual void  migrate(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITable table)
		{
			// A true result means the name was shortened; the message carries the new, shortened
			// name.
			if (migrateCommonState(table))
				messageStatus.putMessage(com.rational.rose.dm.core.user.messageID.EditingMessageID_Fields.TRUNCATE_TABLE_NAME, new System.String[]{table.getName()});
			table.initialAssociatedTableSpace();
		}
		
		public virtual void  migrate(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn column)
		{
			if (migrateCommonState(column))
				messageStatus.putMessage(com.rational.rose.dm.core.user.messageID.EditingMessageID_Fields.TRUNCATE_COLUMN_NAME, new System.String[]{column.getName()});
			// A derived column keeps its type unless the target lacks computed columns, in which
			// case it is reset to its default type and converted. A domain-typed column is
			// re-pointed to a target domain, and any other column simply has its type converted.
			if (column.isDerived())
			{
				if (!targetDatabaseDefinition.supportsComputedColumns())
				{
					column.resetColumnDefaultDataType();
					column.NativeDataType = resolveDataType(column.NativeDataType);
					messageStatus.putMessage(com.rational.rose.dm.core.user.messageID.EditingMessageID_Fields.DATABASE_NOT_SUPPORT_COMPUTED_COLUMNS, new System.String[]{targetDatabase.getName(), column.getName()});
				}
			}
			else if (column.DomainDataType)
				migrateDomain(column);
			else
				column.NativeDataType = resolveDataType(column.NativeDataType);
			// These checks run after the type change above on purpose: each target rule is tested
			// against the new native type. If one fails, the flag is cleared and a message is
			// posted.
			if (getPrimaryKey(column) && !targetDatabaseDefinition.canBeInKeyConstraint(column.NativeDataType))
			{
				AsNotPrimaryKey = column;
				messageStatus.putMessage(com.rational.rose.dm.core.user.messageID.EditingMessageID_Fields.COLUMN_CAN_NOT_BE_IN_PRIMARY_KEY_CONSTRAINT, new System.String[]{column.getName()});
			}
			if (getUniqueKey(column) && !targetDatabaseDefinition.canBeInKeyConstraint(column.NativeDataType))
			{
				AsNotUniqueKey = column;
				messageStatus.putMessage(com.rational.rose.dm.core.user.messageID.EditingMessageID_Fields.COLUMN_CAN_NOT_BE_IN_UNIQUE_KEY_CONSTRAINT, new System.String[]{column.getName()});
			}
			if (getNullable(column) && !targetDatabaseDefinition.canBeNullable(column.NativeDataType))
			{
				AsNotNullable = column;
				messageStatus.putMessage(com.rational.rose.dm.core.user.messageID.EditingMessageID_Fields.COLUMN_CAN_NOT_BE_NULLABLE, new System.String[]{column.getName()});
			}
			if (getIdentity(column) && !queryCanBeIdentityColumn(column.NativeDataType))
			{
				AsNotIdentity = column;
				messageStatus.putMessage(com.rational.rose.dm.core.user.messageID.EditingMessageID_Fields.COLUMN_CAN_NOT_BE_IDENTITY, new System.String[]{column.getName()});
			}
			if (column.ForBitData && !targetDatabaseDefinition.canBeBitData(column.NativeDataType))
			{
				column.setAsNotForBitData();
				messageStatus.putMessage(com.rational.rose.dm.core.user.messageID.EditingMessageID_Fields.COLUMN_CAN_NOT_BE_FOR_BIT_DATA, new System.String[]{targetDatabase.getName(), column.getName()});
			}
		}
		
		public virtual void  migrate(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IIndexConstraint indexConstraint)
		{
			migrateCommonConstraintState(indexConstraint);
			// Unlike the key constraint overloads, this overload switches the index to
			// non-clustered without posting any message.
			if (indexConstraint.IndexClustered && !targetDatabaseDefinition.canBeClustering(indexConstraint))
				indexConstraint.setIndexAsNonClustered();
		}
		
		public virtual void  migrate(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IReferenceConstraint referenceConstraint)
		{
			migrateCommonConstraintState(referenceConstraint);
		}
		
		public virtual void  migrate(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IRelationship relationship)
		{
			migrateCommonState(relationship);
			// Only values 0 and 1 have a branch; a relationship with any other enforcement value
			// keeps its referential integrity settings unchanged.
			switch (relationship.ReferentialIntegrityEnforcementMethod)
			{
				
				case 0: 
					transferRelationshipThroughDRI(relationship);
					break;
				
				case 1: 
					transferRelationshipThroughTrigger(relationship);
					break;
				}
		}
		
		public virtual void  migrate(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedurePackage storedProcedurePackage)
		{
			// The DBMS of the schema's current database is compared with the target's; the whole
			// package is removed from the schema when they differ.
			com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase owningDatabase = schema.OwningDatabase;
			if (owningDatabase.DBMS != targetDatabase.DBMS)
				schema.removeStoredProcedurePackage(storedProcedurePackage.getName());
		}
		
		public virtual void  migrate(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedure storedProcedure)
		{
			com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase owningDatabase = schema.OwningDatabase;
			if (owningDatabase.DBMS != targetDatabase.DBMS)
			{
				storedProcedure.getOwningStoredProcedurePackage().removeStoredProcedure(storedProcedure.getName());
				messageStatus.putMessage(com.rational.rose.dm.core.user.messageID.EditingMessageID_Fields.STORED_PROCEDURE_NOT_MIGRATED, new System.String[]{storedProcedure.getName()});
			}
			else
				storedProcedure.NativeDataType = resolveDataType(storedProcedure.NativeDataType);
		}
		
		public virtual void  migrate(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedureParameter storedProcedureParameter)
		{
			com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase owningDatabase = schema.OwningDatabase;
			// Parameters of a foreign-DBMS procedure are left untouched, since
			// migrate(IStoredProcedure) removes that procedure.
			if (owningDatabase.DBMS != targetDatabase.DBMS)
				return ;
			storedProcedureParameter.NativeDataType = resolveDataType(storedProcedureParameter.NativeDataType);
		}
		
		public virtual void  migrate(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITrigger trigger)
		{
			// A trigger on a view is removed outright when the target lacks view triggers, and
			// none of the later adjustments run for it.
			if (trigger.getOwningEntity().isView() && !supportViewTriggersInTartgetDatabase())
				trigger.removeFromEntity();
			else
			{
				if (migrateCommonState(trigger))
					messageStatus.putMessage(com.rational.rose.dm.core.user.messageID.EditingMessageID_Fields.TRUNCATE_TRIGGER_NAME, new System.String[]{trigger.getName()});
				// Trigger types 1 and 2 each fall back to 0 when the target does not support them;
				// a type already 0 passes unchanged.
				if (trigger.TriggerType == 1 && !targetDatabaseDefinition.supportsTriggerTypes())
				{
					trigger.TriggerType = 0;
					messageStatus.putMessage(com.rational.rose.dm.core.user.messageID.EditingMessageID_Fields.DATABASE_NOT_SUPPORT_BEFORE_TRIGGER_TYPE, new System.String[]{targetDatabase.getName(), trigger.getName()});
				}
				else if (trigger.TriggerType == 2 && !supportInsteadOfTriggerInTartgetDatabase())
				{
					trigger.TriggerType = 0;
					messageStatus.putMessage(com.rational.rose.dm.core.user.messageID.EditingMessageID_Fields.DATABASE_NOT_SUPPORT_INSTEAD_OF_TRIGGER_TYPE, new System.String[]{targetDatabase.getName(), trigger.getName()});
				}
				transferTriggerGranularity(trigger);
				transferTriggerRefencing(trigger);
				// The update key list and the when clause are emptied only when they hold content
				// and the target rejects them.
				if (trigger.UpdateKeylistCount > 0 && !supportTriggerUpdatedColumnListInTartgetDatabase())
				{
					trigger.clearUpdateKeyList();
					messageStatus.putMessage(com.rational.rose.dm.core.user.messageID.EditingMessageID_Fields.DATABASE_NOT_SUPPORT_TRIGGER_UPDATED_COLUMN_LIST, new System.String[]{targetDatabase.getName(), trigger.getName()});
				}
				if (trigger.WhenClause.Length > 0 && !supportTriggerWhenClauseInTartgetDatabase())
				{
					trigger.WhenClause = "";
					messageStatus.putMessage(com.rational.rose.dm.core.user.messageID.EditingMessageID_Fields.DATABASE_NOT_SUPPORT_TRIGGER_WHEN_CLAUSE, new System.String[]{targetDatabase.getName()});
				}
			}
		}
		
		public virtual void  migrate(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IUniqueConstraint uniqueConstraint)
		{
			migrateCommonConstraintState(uniqueConstraint);
			// The casts choose the IPrimaryKeyConstraint or IUniqueKeyConstraint overload at
			// compile time, which adds the clustering check after the shared constraint handling.
			if (uniqueConstraint.isPrimaryKeyConstraint())
				migrate((com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IPrimaryKeyConstraint) uniqueConstraint);
			else if (uniqueConstraint.isUniqueKeyConstraint())
				migrate((com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IUniqueKeyConstraint) uniqueConstraint);
		}
		
		public virtual void  migrate(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IValueConstraint valueConstraint)
		{
			migrateCommonConstraintState(valueConstraint);
		}
		
		/// <summary>
		/// Returns true only when the name was longer than the target's maximum identifier length
		/// and was truncated. For example, with a maximum of 18, a 25-character name becomes its
		/// first 18 characters.
		/// </summary>
		private bool migrateCommonState(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IAbstractDataModelElement abstractDataModelElement)
		{
			bool migrated = false;
			if (abstractDataModelElement.getName().Length > targetIdentifierService.MaxIdentifierLength)
			{
				try
				{
					abstractDataModelElement.setName(truncateIdentifier(abstractDataModelElement.getName()));
					migrated = true;
				}
				catch (com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ElementNamespaceConflictException)
				{
				}
			}
			return migrated;
		}
		
		/// <summary>
		/// Shared by every constraint overload: it shortens the name, then clears the deferrable
		/// flag when the target does not support deferrable constraints.
		/// </summary>
		private void  migrateCommonConstraintState(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IConstraint constraint)
		{
			if (migrateCommonState(constraint))
				messageStatus.putMessage(com.rational.rose.dm.core.user.messageID.EditingMessageID_Fields.TRUNCATE_CONSTRAIN_NAME, new System.String[]{constraint.getName()});
			if (constraint.Deferrable && !targetDatabaseDefinition.supportsDeferrableConstraints())
			{
				constraint.setAsNonDeferrable();
				messageStatus.putMessage(com.rational.rose.dm.core.user.messageID.EditingMessageID_Fields.DATABASE_NOT_SUPPORT_DEFERRABLE_CONSTRAINTS, new System.String[]{targetDatabase.getName(), constraint.getName()});
			}
		}		
		
		private void  migrateDomain(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn column)
		{
			com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDomain domain = null;
			com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDomain domainDependedByColumn = column.DependingOnDomain;
			// A domain with the same name already present for the target DBMS is reused; otherwise
			// a copy is made in the shared domain package with its state converted.
			if (!column.getOwningDataModel().containsDomain(domainDependedByColumn.getName(), targetDatabase.DBMS))
			{
				// The package is created at most once and tagged with the target DBMS, so later
				// lookups by name and DBMS can find the domains added to it.
				if (domainPackage == null)
				{
					try
					{
						domainPackage = column.getOwningDataModel().addDomainPackage();
						domainPackage.DBMS = targetDatabase.DBMS;
					}
					catch (com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.DomainPackageAlreadyAssociatedWithDomainException)
					{
					}
				}
				domain = domainPackage.addDomain(domainDependedByColumn.getName());
				transferState(domainDependedByColumn, domain);
			}
			else
				domain = column.getOwningDataModel().getDomain(domainDependedByColumn.getName(), targetDatabase.DBMS);
			// In both branches the column ends up depending on the target-DBMS domain instead of
			// the original.
			column.DependingOnDomain = domain;
		}
		
		public virtual void  migrate(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IPrimaryKeyConstraint primaryKeyConstraint)
		{
			if (primaryKeyConstraint.IndexClustered && !targetDatabaseDefinition.canBeClustering(primaryKeyConstraint))
			{
				primaryKeyConstraint.setIndexAsNonClustered();
				messageStatus.putMessage(com.rational.rose.dm.core.user.messageID.EditingMessageID_Fields.DATABASE_NOT_SUPPORT_CLUSTERED_PRIMARY_KEYS, new System.String[]{targetDatabase.getName(), primaryKeyConstraint.getName()});
			}
		}
		
		public virtual void  migrate(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IUniqueKeyConstraint uniqueKeyConstraint)
		{
			if (uniqueKeyConstraint.IndexClustered && !targetDatabaseDefinition.canBeClustering(uniqueKeyConstraint))
			{
				uniqueKeyConstraint.setIndexAsNonClustered();
				messageStatus.putMessage(com.rational.rose.dm.core.user.messageID.EditingMessageID_Fields.DATABASE_NOT_SUPPORT_CLUSTERED_UNIQUE_CONSTRAINTS, new System.String[]{targetDatabase.getName(), uniqueKeyConstraint.getName()});
			}
		}
		private void  transferRelationshipThroughTrigger(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IRelationship relationship)
		{
			// Nothing changes when the target supports triggers. Otherwise the relationship moves
			// to enforcement method 0, its insert restriction is cleared, and any unsupported
			// update or delete rule falls back to rule type 2.
			if (supportTriggerInTartgetDatabase())
				return ;
			relationship.ReferentialIntegrityEnforcementMethod = 0;
			relationship.ReferentialIntegrityInsertRestriction = false;
			if (!supportUpdateRuleInTartgetDatabase(relationship.ReferentialIntegrityUpdateRuleType))
				relationship.ReferentialIntegrityUpdateRuleType = 2;
			if (!supportDeleteRuleInTartgetDatabase(relationship.ReferentialIntegrityDeleteRuleType))
				relationship.ReferentialIntegrityDeleteRuleType = 2;
			messageStatus.putMessage(com.rational.rose.dm.core.user.messageID.EditingMessageID_Fields.RI_ENFORCEMENT_METHOD_THROUGH_DRI, new System.String[]{targetDatabase.getName(), relationship.getName()});
		}
		
		private void  transferRelationshipThroughDRI(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IRelationship relationship)
		{
			// Adjusts nothing when the target supports both the update rule and the delete rule.
			// Otherwise it switches to trigger enforcement (method 1) if the target has triggers,
			// and if not, replaces the unsupported rules with rule type 2.
			if (!supportUpdateRuleInTartgetDatabase(relationship.ReferentialIntegrityUpdateRuleType) || !supportDeleteRuleInTartgetDatabase(relationship.ReferentialIntegrityDeleteRuleType))
			{
				if (supportTriggerInTartgetDatabase())
				{
					relationship.ReferentialIntegrityEnforcementMethod = 1;
					messageStatus.putMessage(com.rational.rose.dm.core.user.messageID.EditingMessageID_Fields.RI_ENFORCEMENT_METHOD_THROUGH_DRI, new System.String[]{targetDatabase.getName(), relationship.getName()});
				}
				else
				{
					if (!supportUpdateRuleInTartgetDatabase(relationship.ReferentialIntegrityUpdateRuleType))
						relationship.ReferentialIntegrityUpdateRuleType = 2;
					// In this branch both the update-rule message and the delete-rule message are
					// posted, even when only one of the two rules was replaced.
					messageStatus.putMessage(com.rational.rose.dm.core.user.messageID.EditingMessageID_Fields.NO_CORRESPONDING_DRI_UPDATE_RULE, new System.String[]{relationship.getName()});
					if (!supportDeleteRuleInTartgetDatabase(relationship.ReferentialIntegrityDeleteRuleType))
						relationship.ReferentialIntegrityDeleteRuleType = 2;
					messageStatus.putMessage(com.rational.rose.dm.core.user.messageID.EditingMessageID_Fields.NO_CORRESPONDING_DRI_DELETE_RULE, new System.String[]{relationship.getName()});
				}
			}
		}
		
		private void  transferTriggerGranularity(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITrigger trigger)
		{
			// Row-level granularity is turned off when the target lacks row trigger references;
			// statement-level triggers pass through unchanged.
			if (trigger.Row && !supportTriggerGranularityTartgetDatabase())
			{
				trigger.IsRow = false;
				messageStatus.putMessage(com.rational.rose.dm.core.user.messageID.EditingMessageID_Fields.DATABASE_NOT_SUPPORT_TRIGGER_GRANULARITY, new System.String[]{targetDatabase.getName()});
			}
		}
		
		private void  transferTriggerRefencing(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITrigger trigger)
		{
			// Without any references clause, all four reference names are cleared. With a
			// references clause but no table references, only the two table-level names are
			// cleared and the row names are kept.
			if (!targetDatabaseDefinition.supportsTriggerReferencesClause())
			{
				trigger.ReferenceNewRow = "";
				trigger.ReferenceNewTable = "";
				trigger.ReferenceOldRow = "";
				trigger.ReferenceOldTable = "";
			}
			else if (!targetDatabaseDefinition.supportsTableTriggerReference())
			{
				trigger.ReferenceNewTable = "";
				trigger.ReferenceOldTable = "";
			}
		}
		
		private void  transferState(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDomain domain, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDomain newDomain)
		{
			// The type is converted first, because the bit-data, nullable and unique checks below
			// test the target's rules against the converted type rather than the source type.
			newDomain.NativeDataType = resolveDataType(domain.NativeDataType);
			newDomain.setPersistToServer(domain.PersistToServer());
			if (domain.ForBitData && !targetDatabaseDefinition.canBeBitData(newDomain.NativeDataType))
			{
				newDomain.ForBitData = false;
				messageStatus.putMessage(com.rational.rose.dm.core.user.messageID.EditingMessageID_Fields.DOMAIN_CAN_NOT_BE_FOR_BIT_DATA, new System.String[]{targetDatabase.getName(), newDomain.getName()});
			}
			else
				newDomain.ForBitData = domain.ForBitData;
			if (domain.Nullable && !targetDatabaseDefinition.canBeNullable(newDomain.NativeDataType))
			{
				newDomain.Nullable = false;
				messageStatus.putMessage(com.rational.rose.dm.core.user.messageID.EditingMessageID_Fields.DOMAIN_CAN_NOT_BE_NULLABLE, new System.String[]{newDomain.getName()});
			}
			else
				newDomain.Nullable = domain.Nullable;
			if (domain.Unique && !targetDatabaseDefinition.canBeInKeyConstraint(newDomain.NativeDataType))
			{
				newDomain.Unique = false;
				messageStatus.putMessage(com.rational.rose.dm.core.user.messageID.EditingMessageID_Fields.DOMAIN_CAN_NOT_BE_IN_UNIQUE_KEY_CONSTRAINT, new System.String[]{newDomain.getName()});
			}
			else
				newDomain.Unique = domain.Unique;
			// The default value type is copied as is, with no target check.
			newDomain.DefaultValueType = domain.DefaultValueType;
		}
		
		private bool supportUpdateRuleInTartgetDatabase(sbyte ruleType)
		{
			bool supported = false;
			// Linear search of the target's parent update rules; an empty array means no rule is
			// supported.
			sbyte[] updateRules = targetDatabaseDefinition.enumerateParentUpdateDRIRules();
			for (int i = 0; i < updateRules.Length; i++)
			{
				if (ruleType == updateRules[i])
				{
					supported = true;
					break;
				}
			}
			return supported;
		}
		
		private bool supportDeleteRuleInTartgetDatabase(sbyte ruleType)
		{
			bool supported = false;
			sbyte[] deleteRules = targetDatabaseDefinition.enumerateParentDeleteDRIRules();
			for (int i = 0; i < deleteRules.Length; i++)
			{
				if (ruleType == deleteRules[i])
				{
					supported = true;
					break;
				}
			}
			return supported;
		}		
		
		private bool supportInsteadOfTriggerInTartgetDatabase()
		{
			return targetDatabaseDefinition.supportsInsteadOfTrigger();
		}
		
		private bool supportTriggerUpdatedColumnListInTartgetDatabase()
		{
			return targetDatabaseDefinition.supportsPerColumnUpdateTrigger();
		}
		
		private bool supportTriggerWhenClauseInTartgetDatabase()
		{
			return targetDatabaseDefinition.supportTriggerWhenClause();
		}
		
		private bool supportTriggerInTartgetDatabase()
		{
			return targetDatabaseDefinition.supportsTriggers();
		}
		
		private bool supportTriggerGranularityTartgetDatabase()
		{
			return targetDatabaseDefinition.supportsRowTriggerReference();
		}
		
		private bool supportViewTriggersInTartgetDatabase()
		{
			return targetDatabaseDefinition.supportsViewTriggers();
		}
		
		private System.String truncateIdentifier(System.String identifier)
		{
			// Precondition: the identifier must be at least MaxIdentifierLength long, or Substring
			// throws ArgumentOutOfRangeException. The only caller guarantees this by checking that
			// the name is longer.
			return identifier.Substring(0, (targetIdentifierService.MaxIdentifierLength) - (0));
		}
		
		private com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType resolveDataType(com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType nativeDataType)
		{
			com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType resolvedDataType = null;
			com.rational.rose.dm.core.collaboration.model.core.data.types.conversion.NativeDataTypeConverterFactory nativeDataTypeConverterFactory = new com.rational.rose.dm.core.collaboration.model.core.data.types.conversion.NativeDataTypeConverterFactory();
			// The converter is built from the target's data type resolver, so each conversion maps
			// a type into the target database's types.
			com.rational.rose.dm.core.collaboration.model.core.data.types.conversion.INativeDataTypeConverter nativeDataTypeConverter = com.rational.rose.dm.core.collaboration.model.core.data.types.conversion.NativeDataTypeConverterFactory.createNativeDataTypeConverter(targetDataTypeResolver);
			try
			{
				resolvedDataType = nativeDataTypeConverter.convert(nativeDataType);
			}
			catch (com.rational.rose.dm.core.collaboration.model.core.data.types.conversion.NativeDataTypeConversionException)
			{
				// If conversion fails, the original type is returned unchanged, so the caller's
				// assignment leaves the element's type as it was.
				resolvedDataType = nativeDataType;
			}
			return resolvedDataType;
		}
		
		private bool getUniqueKey(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn column)
		{
			return column.UniqueKey;
		}
		public virtual bool getPrimaryKey(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn column)
		{
			return column.PartOfPrimaryKey;
		}
		public virtual bool getNullable(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn column)
		{
			return column.Nullable;
		}
		public virtual bool getIdentity(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn column)
		{
			return column.Identity;
		}
		
		internal virtual bool queryCanBeIdentityColumn(com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType nativeDataType)
		{
			// A type qualifies only if the target supports identity columns at all and also
			// accepts this particular type as an identity.
			return targetDatabaseDefinition.supportsIdentityColumns() && targetDatabaseDefinition.canBeIdentity(nativeDataType);
		}
		
		private void  initialize(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ISchema schema, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase database)
		{
			initializeTargetDatabaseInformaiton(database);
		}
		private void  initializeTargetDatabaseInformaiton(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase database)
		{
			// The resolver, definition and identifier service all come from the target database
			// passed to the constructor, not from the schema's own database.
			targetDataTypeResolver = database.getDatabaseDataTypeResolver();
			targetDatabaseDefinition = database.getDatabaseDefinition();
			targetIdentifierService = database.getDatabaseIdentifierDefinition();
		}
		
		private com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelGuardianFirstVisitor createDataModelGuardianFirstSchemaMigrationVisitor()
		{
			return new DataModelGuardianFirstSchemaMigrationVisitor(getSchemaMigrationMediator());
		}
		
		private ISchemaMigrationMediator getSchemaMigrationMediator()
		{
			return this;
		}
	}
}
