/*
 * Cascades deletions of columns, constraints and relationships through a relational design model
 * so that keys, indexes, triggers and dependent tables stay consistent. deleteColumn strips a
 * column from its table's primary key, unique constraints, indexes and triggers, and deletes
 * foreign keys that use it. Through notifyReference, it also removes the matching column from each
 * child table that references the changed key, which re-enters deleteColumn. deleteConstraint and
 * deleteRelationship reach deleteForeignKey, which removes each foreign-key column through
 * deleteColumn. When a primary or unique key that relationships depend on is deleted,
 * miagrateOtherConstraintAndSync re-points those relationships at another key of the same table,
 * adding foreign-key columns to child tables and following identifying relationships down the
 * hierarchy.
 */
namespace com.rational.rose.dm.platform.dublin.collaboration.interaction.dmApplication
{
	
	using System;
	
	using IDMColumn = com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data.IDMColumn;
	using IDMConstraint = com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data.IDMConstraint;
	using IDMIndex = com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data.IDMIndex;
	using IDMRelationship = com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data.IDMRelationship;
	using IDMTable = com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data.IDMTable;
	using IDMTrigger = com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data.IDMTrigger;
	
	using Tags_Fields = com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data.Tags_Fields;
	using ConstraintType_Fields = com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data.ConstraintType_Fields;
	using DeferalMode_Fields = com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data.DeferalMode_Fields;
	
	using DMFactory = com.rational.rose.dm.core.collaboration.model.store.persistent.models.data.DMFactory;
	using DMColumn = com.rational.rose.dm.core.collaboration.model.store.persistent.models.data.DMColumn;
	using DMTable = com.rational.rose.dm.core.collaboration.model.store.persistent.models.data.DMTable;
	
	using IIdentifierService = com.rational.rose.dm.core.collaboration.model.core.identifier.IIdentifierService;
	using IIdentifierCounter = com.rational.rose.dm.core.collaboration.model.core.identifier.IIdentifierCounter;
	using IdentifierDefinitionFactory = com.rational.rose.dm.core.collaboration.model.core.identifier.IdentifierDefinitionFactory;
	
	using UniqueIdentityFactory = com.rational.rose.dm.core.collaboration.model.store.UniqueIdentityFactory;
	using IUniqueIdentity = com.rational.rose.dm.core.collaboration.model.store.IUniqueIdentity;
	using IInteractionEvents = com.rational.rose.dm.core.collaboration.interaction.IInteractionEvents;
	
	/// <summary>
	/// Keeps a design model consistent when columns, key or unique constraints and relationships
	/// are deleted. The from* flags are set by the public entry points. fromRelationship and
	/// fromConstraint are never cleared in this class, so each stays true for the rest of this
	/// instance's life once its method has run; fromColumn holds only while deleteColumn runs.
	/// </summary>
	public class DeleteEventHandler
	{
		/// <summary>
		/// Its external event handling is switched off around direct model edits. It stays null
		/// with the parameterless constructor, so any path that reaches those edits needs the
		/// two-argument constructor.
		/// </summary>
		private IInteractionEvents interactionEvent;
		
		private bool fromRelationship;
		/// <summary>
		/// deleteColumn saves and restores this flag instead of clearing it, so nested calls leave
		/// it true until the outermost call returns. deleteConstraint reads it to skip
		/// deleteForeignKey when a column deletion is what removes the foreign key.
		/// </summary>
		private bool fromColumn;
		private bool fromConstraint;
		
		/// <summary>
		/// Used to resolve columns from unique identities and to create and persist identifier
		/// counters; null with the parameterless constructor.
		/// </summary>
		private DMFactory dmFactory;
		
		/// <summary>
		/// Non-null only between creation and reset inside deleteConstraint.
		/// miagrateOtherConstraintAndSync and addReferencesForInactiveRelations read dbservice to
		/// name new constraints, so they may run only inside that window. deleteRelationship
		/// declares locals with these same names, which hide these fields.
		/// </summary>
		private IIdentifierService dbservice;
		private IIdentifierCounter counter;
		
		
		public DeleteEventHandler(IInteractionEvents events, DMFactory factory)
		{
			interactionEvent = events;
			dmFactory = factory;
			fromRelationship = false;
			fromColumn = false;
			fromConstraint = false;
		}
		/// <summary>
		/// Leaves interactionEvent and dmFactory null, so only paths that touch neither can be
		/// used.
		/// </summary>
		public DeleteEventHandler()
		{
			fromRelationship = false;
			fromColumn = false;
			fromConstraint = false;
		}
		
		/// <summary>
		/// Identifiers are compared case-insensitively through ToUpper throughout. For each
		/// key-bearing object, the column's position in the key is found first. For primary and
		/// unique keys, that position goes to notifyReference so the same position is dropped from
		/// each referencing foreign key.
		/// </summary>
		public virtual void  deleteColumn(IDMColumn column, IDMTable parentTable)
		{
			// Kept because deleteColumn re-enters itself through notifyReference and
			// deleteForeignKey; the inner call must not reset the outer call's flag.
			bool wasFromColumn = fromColumn;
			fromColumn = true;
			
			string colId = column.UniqueId.Identifier;
			
			if (column.PrimaryKey)
			{
				// Only the first primary-key constraint of the table is examined.
				IDMConstraint[] parTableConstraints = parentTable.PrimaryKeyConstraints;
				int i = - 1;
				if (parTableConstraints.Length != 0)
				{
					// First try the resolved identities; on a match removeKey drops the column and
					// i records its position.
					IUniqueIdentity[] list = parTableConstraints[0].KeyListUniqueIdentities;
					
					for (int j = 0; j < list.Length; j++)
					{
						if (list[j].Identifier.ToUpper().Equals(colId.ToUpper()))
						{
							i = j;
							parTableConstraints[0].removeKey(colId);
							
							break;
						}
					}
					
					// Fallback when no resolved identity matched: the raw KeyList tag is split on
					// commas and rebuilt without the column. Example: tag "A,B,C" with colId "b"
					// gives i = 1 and a new tag "A,C". The tag is written back even when nothing
					// matched.
					if (i == - 1)
					{
						string keyList = parTableConstraints[0].getTagValue(Tags_Fields.KeyList);
						SupportClass.Tokenizer stk = new SupportClass.Tokenizer(keyList, ",");
						int count = stk.Count;
						string newKeyList = "";
						string[] keyArray = new string[count];
						try
						{
							for (int g = 0; g < count; g++)
							{
								keyArray[g] = stk.NextToken();
							}
						}
						catch (System.IndexOutOfRangeException e)
						{
							Console.Out.Write(e.ToString());
						}
						
						for (int j = 0; j < keyArray.Length; j++)
						{
							if (keyArray[j].ToUpper().Equals(colId.ToUpper()))
							{
								i = j;
							}
							else
							{
								if (newKeyList.Length != 0)
									newKeyList += ",";
								newKeyList += keyArray[j];
							}
						}
						
						parTableConstraints[0].setTagValue(Tags_Fields.KeyList, newKeyList);
					}
					
					// i is non-negative when either path found the column, and it holds that
					// column's former position in the key.
					if (i >= 0)
					{
						notifyReference(column, parentTable, parTableConstraints[0], i);
					}
				}
			}
			
			// Each foreign key that contains the column is deleted whole. deleteConstraint removes
			// its relationship from the referenced table but skips deleteForeignKey because
			// fromColumn is true, so the key's other columns stay in the table. The break only
			// leaves the inner loop, so every foreign key is still checked.
			if (column.ForeignKey)
			{
				IDMConstraint[] parTableFKConstraints = parentTable.ForeignKeyConstraints;
				for (int j = 0; j < parTableFKConstraints.Length; j++)
				{
					IUniqueIdentity[] list = parTableFKConstraints[j].KeyListUniqueIdentities;
					
					for (int g = 0; g < list.Length; g++)
					{
						if (list[g].Identifier.ToUpper().Equals(colId.ToUpper()))
						{
							deleteConstraint(parTableFKConstraints[j], parentTable);
							
							// The removal runs with external event handling off; it is re-enabled
							// only if it ended up disabled.
							if (interactionEvent.ExternalEventHandlingEnabled) interactionEvent.disableExternalEventHandling();
							parentTable.removeConstraint(parTableFKConstraints[j].Name);
							if (!interactionEvent.ExternalEventHandlingEnabled) interactionEvent.enableExternalEventHandling();
							
							break;
						}
					}
				}
			}
			
			// Same two-path removal for each unique constraint. A found position is handed to
			// notifyReference so tables referencing that unique key lose their matching column.
			IDMConstraint[] parTableUniqueConstraints = parentTable.UniqueConstraints;
			for (int j = 0; j < parTableUniqueConstraints.Length; j++)
			{
				int i = - 1;
				IUniqueIdentity[] list = parTableUniqueConstraints[j].KeyListUniqueIdentities;
				
				for (int z = 0; z < list.Length; z++)
				{
					if (list[z].Identifier.ToUpper().Equals(colId.ToUpper()))
					{
						i = z;
						parTableUniqueConstraints[j].removeKey(colId);
						
						break;
					}
				}
				
				if (i == - 1)
				{
					string keyList = parTableUniqueConstraints[j].getTagValue(Tags_Fields.KeyList);
					SupportClass.Tokenizer stk = new SupportClass.Tokenizer(keyList, ",");
					int count = stk.Count;
					string newKeyList = "";
					string[] keyArray = new string[count];
					try
					{
						for (int g = 0; g < count; g++)
						{
							keyArray[g] = stk.NextToken();
						}
					}
					catch (System.IndexOutOfRangeException e)
					{
						Console.Out.Write(e.ToString());
					}
					
					for (int z = 0; z < keyArray.Length; z++)
					{
						if (keyArray[z].ToUpper().Equals(colId.ToUpper()))
						{
							i = z;
						}
						else
						{
							if (newKeyList.Length != 0)
								newKeyList += ",";
							newKeyList += keyArray[z];
						}
					}
					
					parTableUniqueConstraints[j].setTagValue(Tags_Fields.KeyList, newKeyList);
				}
				
				if (i >= 0)
				{
					notifyReference(column, parentTable, parTableUniqueConstraints[j], i);
				}
			}
			
			// Same two-path removal for each index; whether the index itself survives is decided
			// below.
			IDMIndex[] parTableIndexes = parentTable.Indexes;
			for (int j = 0; j < parTableIndexes.Length; j++)
			{
				int i = - 1;
				IUniqueIdentity[] list = parTableIndexes[j].KeyListUniqueIdentities;
				
				for (int g = 0; g < list.Length; g++)
				{
					if (list[g].Identifier.ToUpper().Equals(colId.ToUpper()))
					{
						i = g;
						parTableIndexes[j].removeKey(colId);
						
						break;
					}
				}
				
				if (i == - 1)
				{
					string keyList = parTableIndexes[j].getTagValue(Tags_Fields.KeyList);
					SupportClass.Tokenizer stk = new SupportClass.Tokenizer(keyList, ",");
					int count = stk.Count;
					string newKeyList = "";
					string[] keyArray = new string[count];
					try
					{
						for (int g = 0; g < count; g++)
						{
							keyArray[g] = stk.NextToken();
						}
					}
					catch (System.IndexOutOfRangeException e)
					{
						Console.Out.Write(e.ToString());
					}
					
					for (int g = 0; g < keyArray.Length; g++)
					{
						if (keyArray[g].ToUpper().Equals(colId.ToUpper()))
						{
							i = g;
						}
						else
						{
							if (newKeyList.Length != 0)
								newKeyList += ",";
							newKeyList += keyArray[g];
						}
					}
					
					parTableIndexes[j].setTagValue(Tags_Fields.KeyList, newKeyList);
				}
				
				// && binds tighter than ||, so the index is dropped in either of two cases. One is
				// that it lost the column and now has no keys. The other is that it is unique and
				// holds exactly the first primary key's columns, whether or not it contained the
				// column. Example: unique index (B,A) with primary key (A,B) is removed.
				if (i >= 0 && parTableIndexes[j].KeyList.Length == 0 || parTableIndexes[j].isUnique() && parentTable.PrimaryKeyConstraints.Length != 0 && hasSameContents(parTableIndexes[j], parentTable.PrimaryKeyConstraints[0]))
				{
					
					if (interactionEvent.ExternalEventHandlingEnabled) interactionEvent.disableExternalEventHandling();
					parentTable.removeIndex(parTableIndexes[j].Name);
					if (!interactionEvent.ExternalEventHandlingEnabled) interactionEvent.enableExternalEventHandling();
					
				}
			}
			
			// For triggers the column is only removed from the key list; no trigger is deleted.
			IDMTrigger[] parTableTriggers = parentTable.Triggers;
			for (int j = 0; j < parTableTriggers.Length; j++)
			{
				int i = - 1;
				IUniqueIdentity[] list = parTableTriggers[j].KeyListUniqueIdentities;
				
				for (int z = 0; z < list.Length; z++)
				{
					if (list[z].Identifier.ToUpper().Equals(colId.ToUpper()))
					{
						i = z;
						parTableTriggers[j].removeKey(colId);
						
						break;
					}
				}
				
				if (i == - 1)
				{
					string keyList = parTableTriggers[j].getTagValue(Tags_Fields.KeyList);
					SupportClass.Tokenizer stk = new SupportClass.Tokenizer(keyList, ",");
					int count = stk.Count;
					string newKeyList = "";
					string[] keyArray = new string[count];
					try
					{
						for (int g = 0; g < count; g++)
						{
							keyArray[g] = stk.NextToken();
						}
					}
					catch (System.IndexOutOfRangeException e)
					{
						Console.Out.Write(e.ToString());
					}
					
					for (int z = 0; z < keyArray.Length; z++)
					{
						if (keyArray[z].ToUpper().Equals(colId.ToUpper()))
						{
							i = z;
						}
						else
						{
							if (newKeyList.Length != 0)
								newKeyList += ",";
							newKeyList += keyArray[z];
						}
					}
					
					parTableTriggers[j].setTagValue(Tags_Fields.KeyList, newKeyList);
				}
			}
			fromColumn = wasFromColumn;
		}
		
		/// <summary>
		/// fromConstraint is set here and never cleared, which changes how later deleteRelationship
		/// calls on this instance rename and detach relationships.
		/// </summary>
		public virtual void  deleteConstraint(IDMConstraint constraint, IDMTable parentTable)
		{
			fromConstraint = true;
			
			// For a primary or unique key, every relationship that references it is deleted first,
			// which removes the foreign-key columns in child tables.
			if (constraint.PrimaryKeyConstraint || constraint.UnqiueConstraint)
			{
				// Captured before the deletions and reused afterwards as the relationships to
				// migrate.
				IDMRelationship[] rels = constraint.ConstraintRelationships;
				for (int i = 0; i < rels.Length; i++)
				{
					deleteRelationship(rels[i]);
				}
				
				if (constraint.PrimaryKeyConstraint)
				{
					bool keyColumnWasForeignKey = false;
					string[] keyNames = constraint.KeyList;
					IDMColumn[] allCol = parentTable.Columns;
					
					if (interactionEvent.ExternalEventHandlingEnabled) interactionEvent.disableExternalEventHandling();
					for (int i = 0; i < keyNames.Length; i++)
					{
						for (int j = 0; j < allCol.Length; j++)
						{
							// Key names are matched to column identifiers case-insensitively; each
							// matched column loses its primary-key flag.
							if (allCol[j].UniqueId.Identifier.ToUpper().Equals(keyNames[i].ToUpper()))
							{
								if (allCol[j].ForeignKey)
									keyColumnWasForeignKey = true;
								allCol[j].PrimaryKey = false;
								break;
							}
						}
					}
					if (!interactionEvent.ExternalEventHandlingEnabled) interactionEvent.enableExternalEventHandling();
					
					// If any former key column was also a foreign key, every foreign-key
					// relationship of the table becomes non-identifying, not only those on that
					// column.
					if (keyColumnWasForeignKey)
					{
						IDMConstraint[] fk = parentTable.ForeignKeyConstraints;
						
						if (interactionEvent.ExternalEventHandlingEnabled) interactionEvent.disableExternalEventHandling();
						for (int i = 0; i < fk.Length; i++)
						{
							IDMRelationship rel = fk[i].Relationship;
							if (rel.Identifying)
								rel.Identifying = false;
						}
						if (!interactionEvent.ExternalEventHandlingEnabled) interactionEvent.enableExternalEventHandling();
					}
					
					IDMConstraint[] tuk = parentTable.UniqueConstraints;
					
					// A deleted primary key is replaced by the table's last unique constraint.
					// Migration happens only when such a constraint exists and the deleted key had
					// relationships. The counter is persisted after the new names are generated,
					// then both fields are cleared.
					if (tuk.Length != 0 && rels.Length != 0)
					{
						counter = dmFactory.createIdentifierCounter();
						dbservice = getDBservice(parentTable, counter);
						
						if (interactionEvent.ExternalEventHandlingEnabled) interactionEvent.disableExternalEventHandling();
						miagrateOtherConstraintAndSync(tuk[tuk.Length - 1], rels);
						
						dmFactory.persistIdentifierCounter(counter);
						
						dbservice = null;
						counter = null;
						if (!interactionEvent.ExternalEventHandlingEnabled) interactionEvent.enableExternalEventHandling();
					}
				}
				else if (rels.Length != 0)
				{
					// A deleted unique key is replaced by the table's first primary key when there
					// is one.
					IDMConstraint[] tpk = parentTable.PrimaryKeyConstraints;
					
					if (tpk.Length != 0)
					{
						counter = dmFactory.createIdentifierCounter();
						dbservice = getDBservice(parentTable, counter);
						
						if (interactionEvent.ExternalEventHandlingEnabled) interactionEvent.disableExternalEventHandling();
						miagrateOtherConstraintAndSync(tpk[0], rels);
						
						dmFactory.persistIdentifierCounter(counter);
						
						dbservice = null;
						counter = null;
						if (!interactionEvent.ExternalEventHandlingEnabled) interactionEvent.enableExternalEventHandling();
					}
					else
					{
						// Otherwise the unique constraints are scanned from last to first, taking
						// the first whose name differs case-insensitively from the deleted one. If
						// none is found, the relationships are not migrated.
						IDMConstraint[] uk = parentTable.UniqueConstraints;
						IDMConstraint uk1 = null;
						for (int i = uk.Length - 1; i >= 0; i--)
						{
							if (!uk[i].Name.ToUpper().Equals(constraint.Name.ToUpper()))
							{
								uk1 = uk[i];
								break;
							}
						}
						
						if (uk1 != null)
						{
							counter = dmFactory.createIdentifierCounter();
							dbservice = getDBservice(parentTable, counter);
							
							if (interactionEvent.ExternalEventHandlingEnabled) interactionEvent.disableExternalEventHandling();
							miagrateOtherConstraintAndSync(uk1, rels);
							
							dmFactory.persistIdentifierCounter(counter);
							
							dbservice = null;
							counter = null;
							if (!interactionEvent.ExternalEventHandlingEnabled) interactionEvent.enableExternalEventHandling();
						}
					}
				}
			}
			else if (constraint.ForeignKeyConstraint)
			{
				// For a foreign key, its columns are removed by deleteForeignKey unless a column
				// deletion started this call. The relationship is then removed from the referenced
				// table, found through the parent role.
				if (!fromColumn)
					deleteForeignKey(constraint, parentTable);
				
				IDMRelationship rel = constraint.Relationship;
				IDMTable tt = rel.ParentRole.ParentTable;
				
				if (tt != null)
				{
					
					if (interactionEvent.ExternalEventHandlingEnabled) interactionEvent.disableExternalEventHandling();
					tt.removeRelationship(rel);
					if (!interactionEvent.ExternalEventHandlingEnabled) interactionEvent.enableExternalEventHandling();
					
				}
			}
		}
		
		
		/// <summary>
		/// Each key column is resolved, has its foreign-key flag cleared, and is cascaded through
		/// deleteColumn before it is removed from the table. deleteColumn therefore also strips it
		/// from this table's keys, indexes and triggers and from any child tables that reference
		/// it.
		/// </summary>
		private void  deleteForeignKey(IDMConstraint constraint, IDMTable parentTable)
		{
			IUniqueIdentity[] keyListUI = constraint.KeyListUniqueIdentities;
			for (int i = 0; i < keyListUI.Length; i++)
			{
				IDMColumn col = dmFactory.findColumnByUniqueIdentity(keyListUI[i]);
				
				if (interactionEvent.ExternalEventHandlingEnabled) interactionEvent.disableExternalEventHandling();
				col.ForeignKey = false;
				if (!interactionEvent.ExternalEventHandlingEnabled) interactionEvent.enableExternalEventHandling();
				
				deleteColumn(col, parentTable);
				
				if (interactionEvent.ExternalEventHandlingEnabled) interactionEvent.disableExternalEventHandling();
				parentTable.removeColumn(col.Name);
				if (!interactionEvent.ExternalEventHandlingEnabled) interactionEvent.enableExternalEventHandling();
				
			}
			// The constraint object itself is removed only after some deleteRelationship call on
			// this instance has set the flag. Because that flag is never cleared, every later call
			// here also removes the constraint.
			if (fromRelationship)
			{
				
				if (interactionEvent.ExternalEventHandlingEnabled) interactionEvent.disableExternalEventHandling();
				parentTable.removeConstraint(constraint.Name);
				if (!interactionEvent.ExternalEventHandlingEnabled) interactionEvent.enableExternalEventHandling();
				
			}
		}
		
		/// <summary>
		/// True when the column's identifier appears in the list, compared case-insensitively;
		/// false for a null list.
		/// </summary>
		private bool colInPKlist(IUniqueIdentity[] list, IDMColumn col)
		{
			if (list == null)
				return false;
			else
			{
				for (int i = 0; i < list.Length; i++)
				{
					if (list[i].Identifier.ToUpper().Equals(col.UniqueId.Identifier.ToUpper()))
						return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// Set-like comparison: every constraint key must be among the index keys, and both lists
		/// must have the same length. Comparison is case-sensitive through ArrayList.IndexOf.
		/// Example: index (A,B) against constraint (B,A) is true; index (A,B) against (A) is false
		/// on the count.
		/// </summary>
		private bool hasSameContents(IDMIndex ind, IDMConstraint cons)
		{
			System.Collections.ArrayList temp = new System.Collections.ArrayList(10);
			string[] keyList = ind.KeyList;
			for (int i = 0; i < keyList.Length; i++)
			{
				temp.Add(keyList[i]);
			}
			keyList = cons.KeyList;
			for (int i = 0; i < keyList.Length; i++)
			{
				if (temp.IndexOf(keyList[i]) == - 1)
					return false;
			}
			return (temp.Count == keyList.Length);
		}
		
		/// <summary>
		/// For each relationship, a new foreign key is created in the child table. One new column
		/// is added per key column of the replacement parent constraint, each copied from its
		/// parent column. Identifying relationships also make the new columns part of the child's
		/// primary key and push them on to the child's own dependants. Finally both roles are bound
		/// to the new foreign key and the replacement constraint. Needs dbservice to be set.
		/// </summary>
		private void  miagrateOtherConstraintAndSync(IDMConstraint parentConstrait, IDMRelationship[] rels)
		{
			IUniqueIdentity[] keyList = parentConstrait.KeyListUniqueIdentities;
			// Allocated once and overwritten in full on every relationship, since each iteration
			// fills all keyList.Length slots.
			IDMColumn[] parentFKColumn = new DMColumn[keyList.Length];
			IDMColumn[] newCol = new DMColumn[keyList.Length];
			
			for (int i = 0; i < rels.Length; i++)
			{
				DMTable tt = (DMTable) rels[i].ChildRole.ParentTable;
				
				string fkName = dbservice.createForeignKeyIdentifier(tt.Name, dbservice.MaxIdentifierLength);
				IDMConstraint fk = tt.addConstraint(fkName, ConstraintType_Fields.ForeignKey);
				setbaseTagValueForFKConstraint(fk);
				
				
				for (int j = 0; j < keyList.Length; j++)
				{
					parentFKColumn[j] = dmFactory.findColumnByUniqueIdentity(keyList[j]);
					// The child is asked for a column with the parent column's name before the new
					// one is added. If that column's IUMLAttribute.Null is false, the new name is
					// prefixed with the parent table name. Example: parent ORDERS.ID with a child
					// that already has ID gives ORDERS_ID; otherwise ID.
					if (!tt.getColumn(parentFKColumn[j].Name).IUMLAttribute.Null)
						fkName = parentFKColumn[j].Table.Name + '_' + parentFKColumn[j].Name;
					else
						fkName = parentFKColumn[j].Name;
					
					newCol[j] = tt.addColumn(fkName);
					setbaseTagValueForCol(newCol[j], parentFKColumn[j]);
					
					fk.addKey(newCol[j].UniqueId.Identifier);
				}
				
				// An identifying relationship makes the new columns part of the child's primary
				// key.
				if (rels[i].Identifying)
				{
					IDMConstraint tpk;
					IDMRelationship[] frels = tt.ChildImplicitRelationships;
					
					if (tt.PrimaryKeyConstraints.Length != 0)
					{
						tpk = tt.PrimaryKeyConstraints[0];
						for (int ii = 0; ii < newCol.Length; ii++)
						{
							newCol[ii].PrimaryKey = true;
							tpk.addKey(newCol[ii].UniqueId);
						}
						// An existing key may already be referenced, so those references get the
						// new columns too. A freshly created key has none, so only the implicit
						// relationships below need foreign keys.
						addReferencesForActiveRelations(tpk, newCol, tpk.ConstraintRelationships);
					}
					else
					{
						tpk = tt.addPKConstraint(dbservice.createPrimaryKeyIdentifier(tt.Name, dbservice.MaxIdentifierLength));
						setbaseTagValueForPKConstraint(tpk);
						for (int ii = 0; ii < newCol.Length; ii++)
						{
							newCol[ii].PrimaryKey = true;
							tpk.addKey(newCol[ii].UniqueId);
						}
					}
					addReferencesForInactiveRelations(tpk, newCol, frels);
				}
				
				// Binds the child role to the new foreign key and the parent role to the
				// replacement constraint.
				rels[i].ChildRole.setConstraintUniqueIdentity(fk.UniqueId);
				rels[i].ParentRole.setConstraintUniqueIdentity(parentConstrait.UniqueId);
			}
		}
		
		/// <summary>
		/// Copies the column definition from the referenced column. Without a domain, length and
		/// scale are copied only when non-zero, and the default becomes the literal "No Default
		/// Value". With a domain, the domain name, ID, default type and default value are copied.
		/// In both cases the new column is marked foreign key, not nullable, not identity and not
		/// for bit data, and takes the column type and Type.
		/// </summary>
		private void  setbaseTagValueForCol(IDMColumn col, IDMColumn pkcol)
		{
			col.ForeignKey = true;
			col.Name = col.Name;
			
			if (pkcol.getDependOnDomainName().Equals(""))
			{
				if (pkcol.getLength() != 0)
					col.setLength(pkcol.getLength());
				if (pkcol.getScale() != 0)
					col.setScale(pkcol.getScale());
			}
			col.setNullable(false);
			col.setIdentity(false);
			
			col.setForBitData(false);
			col.setColumnType(pkcol.getColumnType());
			
			if (!pkcol.getDependOnDomainName().Equals(""))
			{
				col.setDependOnDomainName(pkcol.getDependOnDomainName());
				col.setDependOnDomainID(pkcol.getDependOnDomainID());
				col.setDefaultValueType(pkcol.getDefaultValueType());
			}
			
			if (!pkcol.getDependOnDomainName().Equals(""))
				col.setDefaultValue(pkcol.getDefaultValue());
			else
				col.setDefaultValue("No Default Value");
			
			col.Type = pkcol.Type;
		}
		
		/// <summary>
		/// New foreign keys are made not deferrable.
		/// </summary>
		private void  setbaseTagValueForFKConstraint(IDMConstraint fk)
		{
			fk.Name = fk.Name;
			
			fk.setDeferalMode(DeferalMode_Fields.NotDeferable);
		}
		
		/// <summary>
		/// New primary keys are made not deferrable and not clustered, with fill factor 0.
		/// </summary>
		private void  setbaseTagValueForPKConstraint(IDMConstraint pk)
		{
			pk.Name = pk.Name;
			
			pk.setDeferalMode(DeferalMode_Fields.NotDeferable);
			
			pk.setClustered(false);
			pk.setFillFactor(0);
		}
		
		/// <summary>
		/// For relationships already bound to a foreign key by name, the new parent-key columns are
		/// appended to that existing foreign key, using the same naming rule. Identifying ones then
		/// extend the child's primary key and recurse through that key's relationships and the
		/// child's implicit relationships.
		/// </summary>
		private void  addReferencesForActiveRelations(IDMConstraint parentConstraint, IDMColumn[] newCol, IDMRelationship[] rels)
		{
			for (int i = 0; i < rels.Length; i++)
			{
				DMTable tt = (DMTable) rels[i].ChildRole.ParentTable;
				
				string fkName = rels[i].ChildRole.getConstraintName();
				IDMConstraint fk = tt.getConstraint(fkName);
				
				string colName = "";
				IDMColumn[] newFKcol = new DMColumn[newCol.Length];
				
				for (int j = 0; j < newCol.Length; j++)
				{
					if (!tt.getColumn(newCol[j].Name).IUMLAttribute.Null)
						colName = newCol[j].Table.Name + '_' + newCol[j].Name;
					else
						colName = newCol[j].Name;
					
					newFKcol[j] = tt.addColumn(colName);
					setbaseTagValueForCol(newFKcol[j], newCol[j]);
					
					fk.addKey(newFKcol[j].UniqueId.Identifier);
				}
				
				if (rels[i].Identifying)
				{
					// Expects the child table to have a primary key here; with none, indexing
					// element 0 throws IndexOutOfRangeException.
					IDMConstraint tpk = tt.PrimaryKeyConstraints[0];
					for (int j = 0; j < newFKcol.Length; j++)
					{
						newFKcol[j].PrimaryKey = true;
						tpk.addKey(newFKcol[j].UniqueId);
					}
					
					addReferencesForActiveRelations(tpk, newFKcol, tpk.ConstraintRelationships);
					
					IDMRelationship[] frels = tt.ChildImplicitRelationships;
					if (frels.Length != 0)
					{
						addReferencesForInactiveRelations(tpk, newFKcol, frels);
					}
				}
			}
		}
		
		/// <summary>
		/// For relationships with no foreign key yet, a new foreign key is always created and
		/// filled with copies of the new columns. Identifying ones then extend or create the
		/// child's primary key and recurse, as in miagrateOtherConstraintAndSync. Needs dbservice
		/// to be set.
		/// </summary>
		private void  addReferencesForInactiveRelations(IDMConstraint parentConstraint, IDMColumn[] newCol, IDMRelationship[] rels)
		{
			for (int i = 0; i < rels.Length; i++)
			{
				DMTable tt = (DMTable) rels[i].ChildRole.ParentTable;
				string fkName = dbservice.createForeignKeyIdentifier(tt.Name, dbservice.MaxIdentifierLength);
				IDMConstraint fk = tt.addConstraint(fkName, ConstraintType_Fields.ForeignKey);
				setbaseTagValueForFKConstraint(fk);
				
				string colName = "";
				IDMColumn[] newFKcol = new DMColumn[newCol.Length];
				
				for (int j = 0; j < newCol.Length; j++)
				{
					if (!tt.getColumn(newCol[j].Name).IUMLAttribute.Null)
						colName = newCol[j].Table.Name + '_' + newCol[j].Name;
					else
						colName = newCol[j].Name;
					
					newFKcol[j] = tt.addColumn(colName);
					setbaseTagValueForCol(newFKcol[j], newCol[j]);
					
					fk.addKey(newFKcol[j].UniqueId.Identifier);
				}
				
				if (rels[i].Identifying)
				{
					IDMConstraint tpk;
					IDMRelationship[] frels = tt.ChildImplicitRelationships;
					
					if (tt.PrimaryKeyConstraints.Length != 0)
					{
						tpk = tt.PrimaryKeyConstraints[0];
						for (int ii = 0; ii < newFKcol.Length; ii++)
						{
							newFKcol[ii].PrimaryKey = true;
							tpk.addKey(newFKcol[ii].UniqueId);
						}
						addReferencesForActiveRelations(tpk, newFKcol, tpk.ConstraintRelationships);
					}
					else
					{
						tpk = tt.addPKConstraint(dbservice.createPrimaryKeyIdentifier(tt.Name, dbservice.MaxIdentifierLength));
						setbaseTagValueForPKConstraint(tpk);
						for (int ii = 0; ii < newFKcol.Length; ii++)
						{
							newFKcol[ii].PrimaryKey = true;
							tpk.addKey(newFKcol[ii].UniqueId);
						}
					}
					addReferencesForInactiveRelations(tpk, newFKcol, frels);
				}
				
				rels[i].ChildRole.setConstraintUniqueIdentity(fk.UniqueId);
				rels[i].ParentRole.setConstraintUniqueIdentity(parentConstraint.UniqueId);
			}
		}
		
		/// <summary>
		/// Sets fromRelationship before deleteForeignKey runs, so the child's foreign-key
		/// constraint is removed along with its columns.
		/// </summary>
		public virtual void  deleteRelationship(IDMRelationship relationship)
		{
			fromRelationship = true;
			string fkName = relationship.ChildRole.getConstraintName();
			
			// An empty constraint name on the child role means no foreign key is deleted.
			if (!fkName.Equals(""))
			{
				IDMTable parentTable = relationship.ChildRole.ParentTable;
				IDMConstraint fk = parentTable.getConstraint(fkName);
				deleteForeignKey(fk, parentTable);
			}
			// Only after some deleteConstraint call on this instance: both roles get fresh unique
			// identities, detaching them from any key, and an unnamed relationship gets a
			// generated name.
			if (fromConstraint)
			{
				string suggestName = "";
				// These locals hide the fields of the same names, so the fields used by migration
				// are left untouched.
				IIdentifierCounter counter = null;
				// Tests for an empty name; only then is a counter created and a constraint name
				// generated from the referenced table's identifier service.
				if (relationship.Name.ToUpper().Equals("".ToUpper()))
				{
					counter = dmFactory.createIdentifierCounter();
					IDMTable tableId = relationship.ParentRole.ParentTable;
					IIdentifierService dbservice = getDBservice(tableId, counter);
					suggestName = dbservice.createConstraintIdentifier(tableId.Name, dbservice.MaxIdentifierLength);
				}
				
				if (interactionEvent.ExternalEventHandlingEnabled) interactionEvent.disableExternalEventHandling();
				relationship.ChildRole.setConstraintUniqueIdentity(UniqueIdentityFactory.createUniqueIdentity());
				relationship.ParentRole.setConstraintUniqueIdentity(UniqueIdentityFactory.createUniqueIdentity());
				
				if (relationship.Name.ToUpper().Equals("".ToUpper()))
				{
					relationship.Name = suggestName;
					if (counter != null)
						dmFactory.persistIdentifierCounter(counter);
				}
				if (!interactionEvent.ExternalEventHandlingEnabled) interactionEvent.enableExternalEventHandling();
			}
		}
		
		
		
		/// <summary>
		/// pos is the removed column's former position in the key, and each referencing foreign key
		/// loses its column at that same position. Example: primary key (A,B,C) loses B, giving pos
		/// 1, so a child foreign key (X,Y,Z) loses Y, which then cascades through deleteColumn.
		/// This relies on foreign-key order matching the parent key's order.
		/// </summary>
		private void  notifyReference(IDMColumn column, IDMTable parentTable, IDMConstraint uniqueConstraint, int pos)
		{
			if (pos < 0)
				return;
			if (uniqueConstraint == null)
				return ;
			// The column was removed from the key before this call, so an empty key list means it
			// was the last one; the whole constraint is then removed.
			if (uniqueConstraint.KeyList.Length == 0)
			{
				uniqueConstraint.removeFromClass();
			}
			else
			{
				IDMRelationship[] list = uniqueConstraint.ConstraintRelationships;
				for (int i = 0; i < list.Length; i++)
				{
					string fkName = list[i].ChildRole.getConstraintName();
					IDMConstraint fk = list[i].ChildRole.ParentTable.getConstraint(fkName);
					
					if (fk != null)
					{
						// Both the identifier and the column are read at pos before removeKey
						// shifts the list.
						string fkColId = fk.KeyList[pos];
						IDMColumn fkCol = dmFactory.findColumnByUniqueIdentity(fk.KeyListUniqueIdentities[pos]);
						fk.removeKey(fkColId);
						
						if (interactionEvent.ExternalEventHandlingEnabled) interactionEvent.disableExternalEventHandling();
						fkCol.ForeignKey = false;
						if (!interactionEvent.ExternalEventHandlingEnabled) interactionEvent.enableExternalEventHandling();
						
						deleteColumn(fkCol, list[i].ChildRole.ParentTable);
						
						if (interactionEvent.ExternalEventHandlingEnabled) interactionEvent.disableExternalEventHandling();
						list[i].ChildRole.ParentTable.removeColumn(fkCol.Name);
						if (!interactionEvent.ExternalEventHandlingEnabled) interactionEvent.enableExternalEventHandling();
						
					}
				}
				
				if (!interactionEvent.ExternalEventHandlingEnabled) interactionEvent.enableExternalEventHandling();
			}
		}
		
		/// <summary>
		/// The target database name is compared case-insensitively against fixed names; several
		/// names map to the same category code. The code is passed with the counter to
		/// IdentifierDefinitionFactory. Any unrecognized name falls through to the DEFAULT
		/// category. Callers persist the counter after generating names with the returned service.
		/// </summary>
		private IIdentifierService getDBservice(IDMTable theTable, IIdentifierCounter counter)
		{
			IIdentifierService dbservice;
			string targetDb = theTable.Schema.Database.getTargetDatabase();
			
			if (targetDb.ToUpper().Equals("DB2 UDB 5.2".ToUpper()) || targetDb.ToUpper().Equals("DB2 UDB 6.1".ToUpper()) || targetDb.ToUpper().Equals("DB2 UDB 7.0".ToUpper()))
				dbservice = IdentifierDefinitionFactory.createIdentifierDefinition((sbyte) 0, counter);
			
			else if (targetDb.ToUpper().Equals("DB2 OS390 V5".ToUpper()) || targetDb.ToUpper().Equals("DB2 OS390 V6".ToUpper()))
				dbservice = IdentifierDefinitionFactory.createIdentifierDefinition((sbyte) 1, counter);
			
			else if (targetDb.ToUpper().Equals("Oracle 7.3".ToUpper()) || targetDb.ToUpper().Equals("Oracle 8".ToUpper()) || targetDb.ToUpper().Equals("Oracle 8i".ToUpper()) || targetDb.ToUpper().Equals("Oracle 9i".ToUpper()))
				dbservice = IdentifierDefinitionFactory.createIdentifierDefinition((sbyte) 5, counter);
			
			else if (targetDb.ToUpper().Equals("SQL Server 6.5".ToUpper()))
				dbservice = IdentifierDefinitionFactory.createIdentifierDefinition((sbyte) 3, counter);
			
			else if (targetDb.ToUpper().Equals("SQL Server 7.0".ToUpper()) || targetDb.ToUpper().Equals("SQL Server 2000".ToUpper()))
				dbservice = IdentifierDefinitionFactory.createIdentifierDefinition((sbyte) 4, counter);
			
			else if (targetDb.ToUpper().Equals("Sybase Adaptive Server 12.x".ToUpper()))
				dbservice = IdentifierDefinitionFactory.createIdentifierDefinition((sbyte) 6, counter);
			
			else
				dbservice = IdentifierDefinitionFactory.createIdentifierDefinition(IdentifierDefinitionFactory.DatabaseCategory.DEFAULT, counter);
			return dbservice;
		}

	}
}
