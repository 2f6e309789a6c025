/*
 * Models the constraints that the Oracle DDL parser reads and copies them into a table of the data
 * model. The abstract base holds the constraint's identifier and its deferral settings. Nested
 * subclasses cover unique, primary key, check, column check, foreign key and NOT NULL constraints.
 * Most post methods map each parsed column symbol to a model column by its identifier key and give
 * up when one is missing. They then add the model constraint under IdentifierKeyForModel and copy
 * the deferral settings onto it. A foreign key can only be posted once its parent table and that
 * table's unique key or unique index are already in the model.
 */
using System;
using System.Collections;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;

namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl.oracle
{

	/// <summary>
	/// The constructor defaults a constraint to not deferrable, initially immediate and index 0.
	/// The post methods read InitiallyImmediate only when Deferrable is true.
	/// </summary>
	internal abstract class Constraint_
	{
		virtual internal int Index
		{
			get
			{
				return index;
			}
			
			set
			{
				index = value;
			}
			
		}
		virtual internal bool Deferrable
		{
			get
			{
				return deferrable;
			}
			
			set
			{
				deferrable = value;
			}
			
		}
		virtual internal bool InitiallyImmediate
		{
			get
			{
				return initiallyImmediate;
			}
			
			set
			{
				initiallyImmediate = value;
			}
			
		}
		virtual internal Identifier Identifier
		{
			get
			{
				return id;
			}
			
		}
		private int index;
		private Identifier id;
		private bool deferrable;
		private bool initiallyImmediate;
		
		internal Constraint_(Identifier id)
		{
			this.id = id;
			index = 0;
			deferrable = false;
			initiallyImmediate = true;
		}
		
		/// <summary>
		/// The text is the identifier's text followed by the deferral state. For example, a
		/// non-deferrable constraint whose identifier prints as K gives "K &lt;NOT DEFERRABLE&gt;".
		/// With a null identifier the result starts with the space.
		/// </summary>
		public override System.String ToString()
		{
			System.String text = System.String.Empty;
			if (this.Identifier != null)
				text = this.Identifier.ToString();
			if (Deferrable)
			{
				text += " <DEFERRABLE, ";
				if (InitiallyImmediate)
					text += "INITIALLY IMMEDIATE>";
				else
					text += "INITIALLY DEFERRED>";
			}
			else
				text += " <NOT DEFERRABLE>";
			return text;
		}
		
		abstract internal class Table:Constraint_
		{
			internal Table(Identifier id):base(id)
			{
			}
			
			/// <summary>
			/// The constructor stores the columns list it is given rather than a copy, and each
			/// entry is cast to Symbol.TableColumn when it is read.
			/// </summary>
			internal class Unique:Table
			{
				virtual internal System.Collections.ArrayList Columns
				{
					get
					{
						return columns;
					}
					
				}
				private System.Collections.ArrayList columns;
				
				internal Unique(Identifier id, System.Collections.ArrayList columns):base(id)
				{
					this.columns = columns;
				}
				
				/// <summary>
				/// Empties the stored list in place, so the caller that built the list sees it
				/// empty as well.
				/// </summary>
				virtual internal void  clear()
				{
					ArrayList columns = this.columns;
					columns.RemoveRange(0, columns.Count);
				}
				
				/// <summary>
				/// An empty column list posts nothing. The columns array is filled in list order
				/// and then passed whole to the duplicate check and the add.
				/// </summary>
				virtual internal void  postUniqueKeyConstraintToModel(ITable iTable)
				{
					if (Columns.Count > 0)
					{
						IColumn[] columns = new IColumn[Columns.Count];
						for (int i = 0; i < Columns.Count; i++)
						{
							Symbol.TableColumn column = (Symbol.TableColumn) Columns[i];
							System.String columnKey = column.Identifier.IdentifierKey;
							// A single column missing from the model table returns before anything
							// is added, so a partial unique key is never posted and no message is
							// written.
							if (iTable.containsColumn(columnKey))
								columns[i] = iTable.getColumn(columnKey);
							else
								return ;
						}
						
						// check if there is one already
						if (iTable.containsUniqueConstraint(columns))
							return ;
						
						// When addUniqueKeyConstraint returns null there is nothing to configure.
						// Otherwise the constraint is either marked deferrable, with its initial
						// mode, or marked non-deferrable.
						IUniqueKeyConstraint iUniqueKey;
						{
							iUniqueKey = ((ITable) iTable).addUniqueKeyConstraint(this.Identifier.IdentifierKeyForModel, columns);
							if (iUniqueKey != null)
							{
								if (Deferrable)
								{
									iUniqueKey.setAsDeferrable();
									if (InitiallyImmediate)
										iUniqueKey.setAsNotInitiallyDeferred();
									else
										iUniqueKey.setAsInitiallyDeferred();
								}
								else
									iUniqueKey.setAsNonDeferrable();
							}
						}
					}
				}
				
				/// <summary>
				/// Column names are appended after the base text, each with a leading space. For
				/// example, columns A and B give "... ( A B)".
				/// </summary>
				public override System.String ToString()
				{
					System.String text = base.ToString() + " (";
					for (int i = 0; i < Columns.Count; i++)
						text = text + " " + ((Symbol.TableColumn) Columns[i]).RefdSymbolNameString;
					text += ")";
					
					return text;
				}
			}
			
			internal class PrimaryKey:Table
			{
				virtual internal System.Collections.ArrayList Columns
				{
					get
					{
						return columns;
					}
					
				}
				private System.Collections.ArrayList columns;
				
				internal PrimaryKey(Identifier id, System.Collections.ArrayList columns):base(id)
				{
					this.columns = columns;
				}
				
				/// <summary>
				/// If the table already has a primary key, this method returns before anything
				/// else, so only the first primary key posted to a table takes effect. Missing
				/// columns abandon the constraint silently, as in Unique.
				/// </summary>
				virtual internal void  postPrimaryKeyConstraintToModel(ITable iTable, bool indexOrganized, LiteralNumber pctThreshold)
				{
					if (iTable.containsPrimaryKeyConstraint())
						return ;
					
					if (Columns.Count > 0)
					{
						IColumn[] columns = new IColumn[Columns.Count];
						for (int i = 0; i < Columns.Count; i++)
						{
							Symbol.TableColumn column = (Symbol.TableColumn) Columns[i];
							System.String columnKey = column.Identifier.IdentifierKey;
							if (iTable.containsColumn(columnKey))
								columns[i] = iTable.getColumn(columnKey);
							else
								return ;
						}
						
						IPrimaryKeyConstraint iPrimaryKey = iTable.addPrimaryKeyConstraint(this.Identifier.IdentifierKeyForModel, columns);
						if (iPrimaryKey != null)
						{
							if (Deferrable)
							{
								iPrimaryKey.setAsDeferrable();
								if (InitiallyImmediate)
									iPrimaryKey.setAsNotInitiallyDeferred();
								else
									iPrimaryKey.setAsInitiallyDeferred();
							}
							else
								iPrimaryKey.setAsNonDeferrable();
							
							// Only an index-organized table gets a clustered index and a fill
							// factor. Every other table is explicitly marked non-clustered.
							if (indexOrganized)
							{
								try
								{
									// An exception from clustering is only written out through
									// Errors. The fill factor is still applied afterwards.
									iPrimaryKey.setIndexAsClustered();
								}
								catch (System.Exception exc)
								{
									Errors.outputMessageNLine0(exc.ToString());
								}
								if (pctThreshold != null)
									iPrimaryKey.IndexFillFactor = pctThreshold.LiteralIntegerValue;
							}
							else
								iPrimaryKey.setIndexAsNonClustered();
						}
					}
				}
				
				/// <summary>
				/// Describes the same decisions the post method makes, as text. For example, an
				/// index-organized table with a threshold of 10 adds " setIndexAsClustered: true
				/// setIndexFillFactor: 10".
				/// </summary>
				public virtual System.String toString(bool indexOrganized, LiteralNumber pctThreshold)
				{
					System.String text = base.ToString() + " (";

					for (int i = 0; i < Columns.Count; i++)
						text = text + " " + ((Symbol.TableColumn) Columns[i]).RefdSymbolNameString;
					text += ")";

					if (indexOrganized)
					{
						text += " setIndexAsClustered: true";							
						if (pctThreshold != null)
							text += " setIndexFillFactor: " + pctThreshold.LiteralIntegerValue;
					}
					else
						text += " setIndexAsNonClustered: true";
					
					return text;
				}
			}
			
			internal class Check:Table
			{
				virtual internal System.String Condition
				{
					get
					{
						return condition;
					}
					
				}
				private System.String condition;
				
				internal Check(Identifier id, System.String condition):base(id)
				{
					this.condition = condition;
				}
				
				virtual internal void  clear()
				{
					condition = null;
				}
				
				/// <summary>
				/// Inside Column, base.ToString would resolve to Check's override with its
				/// "setInvariantCondition" suffix. This method gives subclasses the plain
				/// Constraint_ text instead.
				/// </summary>
				virtual internal System.String toStringViaCheck()
				{
					return base.ToString();
				}
				
				/// <summary>
				/// The check constraint is added first and its condition set afterwards. An
				/// InvariantConditionParseException from the condition is swallowed, so the
				/// constraint is still kept and its deferral settings are still applied.
				/// </summary>
				virtual internal void  postTableCheckConstraintToModel(ITable iTable)
				{
					ICheckConstraint iCheckConstraint = iTable.addCheckConstraint(this.Identifier.IdentifierKeyForModel);
					try
					{
						iCheckConstraint.InvariantCondition = Condition;
					}
					catch (InvariantConditionParseException)
					{
					}
					if (iCheckConstraint != null)
					{
						if (Deferrable)
						{
							iCheckConstraint.setAsDeferrable();
							if (InitiallyImmediate)
								iCheckConstraint.setAsNotInitiallyDeferred();
							else
								iCheckConstraint.setAsInitiallyDeferred();
						}
						else
							iCheckConstraint.setAsNonDeferrable();
					}
				}
				
				public override System.String ToString()
				{
					return base.ToString() + " setInvariantCondition: " + Condition;
				}
				
				/// <summary>
				/// Ties the check condition to one column symbol, which ToString prints before the
				/// condition.
				/// </summary>
				internal class Column:Check
				{
					virtual internal Symbol.TableColumn TableColumnSymbol
					{
						get
						{
							return tableColumnSymbol;
						}
						
					}
					private Symbol.TableColumn tableColumnSymbol;
					
					internal Column(Identifier id, Symbol.TableColumn tableColumnSymbol, System.String condition):base(id, condition)
					{
						this.tableColumnSymbol = tableColumnSymbol;
					}
					
					/// <summary>
					/// Clears the condition through Check first, then drops the column reference.
					/// </summary>
					internal override void  clear()
					{
						base.clear();
						tableColumnSymbol = null;
					}
					
					/// <summary>
					/// For example, column C with condition x &gt; 0 gives "K &lt;NOT
					/// DEFERRABLE&gt; C CHECK (x &gt; 0)" followed by a newline.
					/// </summary>
					public override System.String ToString()
					{
						System.String text = toStringViaCheck();
                        text = text + " " + TableColumnSymbol.RefdSymbolNameString;
						text = text + " CHECK (" + Condition + ")";
						return text + "\n";
					}
				}
			}
			
			/// <summary>
			/// Columns holds Symbol.TableColumn entries for the child table. RefdColumnIds holds
			/// QualifiedIdentifier.Single entries naming the parent columns. Both lists are stored
			/// as passed in.
			/// </summary>
			internal class ForeignKey:Table
			{
				virtual internal System.Collections.ArrayList Columns
				{
					get
					{
						return columns;
					}
					
				}
				virtual internal QualifiedIdentifier.SingleOrTwins RefdTableQid
				{
					get
					{
						return refdTableQid;
					}
					
				}
				virtual internal System.Collections.ArrayList RefdColumnIds
				{
					get
					{
						return refdColumnIds;
					}
					
				}
				virtual internal bool OnDeleteCascade
				{
					get
					{
						return onDeleteCascade;
					}
					
				}
				private System.Collections.ArrayList columns;
				private QualifiedIdentifier.SingleOrTwins refdTableQid;
				private System.Collections.ArrayList refdColumnIds;
				private bool onDeleteCascade;
				
				internal ForeignKey(Identifier id, System.Collections.ArrayList columns, QualifiedIdentifier.SingleOrTwins refdTableQid, System.Collections.ArrayList refdColumnIds, bool value):base(id)
				{
					this.columns = columns;
					this.refdTableQid = refdTableQid;
					this.refdColumnIds = refdColumnIds;
					onDeleteCascade = value;
				}
				
				/// <summary>
				/// Both lists are emptied in place, which also affects whoever built them.
				/// </summary>
				virtual internal void  clear()
				{
					refdTableQid = null;
					ArrayList columns = this.columns;
					columns.RemoveRange(0, columns.Count);
					ArrayList refdColumns = this.refdColumnIds;
					refdColumns.RemoveRange(0, refdColumns.Count);
				}
				
				/// <summary>
				/// Each failure from the parent table lookup onward reports the script line and
				/// posts nothing; a missing child column is reported the same way.
				/// </summary>
				virtual internal void  postForeignKeyConstraintToModel(ITable iTable)
				{
					// An empty child column list returns without a message, unlike every later
					// failure.
					if (Columns.Count <= 0)
						return ;
					
					// get references for current columns
					IColumn[] columns = new IColumn[Columns.Count];
					for (int i = 0; i < Columns.Count; i++)
					{
						Symbol.TableColumn column = (Symbol.TableColumn) Columns[i];
						// An unknown child column is reported and nothing is posted.
						if (!iTable.containsColumn(column.Identifier.IdentifierKey))
						{
							System.String text = "Can not find the column " + column.Identifier.ToString() + " for foreign key constraint";
							// The message is reported at the line of the parent table reference,
							// not at the line of the missing column.
							Errors.outputMessageNLine(RefdTableQid.LineNumber, text);
							return ;
						}
						columns[i] = iTable.getColumn(column.Identifier.IdentifierKey);
					}
					
					// get the ISchema and the Table
					Symbol.Table refdTable = RefdTableQid.findSymbolTable();
					// The parent is first found as a parser symbol, and then its model table is
					// looked up through the symbol's owning schema.
					if (refdTable == null)
					{
						QualifiedIdentifier.SingleOrTwins refdTableQid = RefdTableQid;
						System.String text = "Can not find the parent table, " + refdTableQid.ToString() + ", for foreign key constraint";
						Errors.outputMessageNLine(refdTableQid.LineNumber, text);
						return ;
					}
					System.String refdTableKey = refdTable.Identifier.IdentifierKey;
					// This returns null unless the parent table was already posted to the model,
					// so parent tables must be posted before their child foreign keys.
					ITable iRefdTable = refdTable.OwningSchema.ISchema.getTable(refdTableKey);
					if (iRefdTable == null)
					{
						QualifiedIdentifier.SingleOrTwins refdTableQid = RefdTableQid;
						System.String text = "Can not find the ITABLE for the parent table, " + refdTableQid.ToString();
						Errors.outputMessageNLine(refdTableQid.LineNumber, text);
						return ;
					}
					
					// get references for the referenced columns
					if (RefdColumnIds.Count <= 0)
					{
						QualifiedIdentifier.SingleOrTwins refdTableQid = RefdTableQid;
						System.String text = "There is no parant table column specified for foreign key constraint";
						Errors.outputMessageNLine(refdTableQid.LineNumber, text);
						return ;
					}
					IColumn[] refdColumns = new IColumn[RefdColumnIds.Count];
					for (int i = 0; i < RefdColumnIds.Count; i++)
					{
						// Only the first identifier of each parent column id is used as the lookup
						// key.
						Identifier refdColumnId = ((QualifiedIdentifier.Single) RefdColumnIds[i]).get1stIdentifier();
						if (iRefdTable.containsColumn(refdColumnId.IdentifierKey))
							refdColumns[i] = iRefdTable.getColumn(refdColumnId.IdentifierKey);
						else
						{
							QualifiedIdentifier.SingleOrTwins refdTableQid = RefdTableQid;
							System.String text = "Can not find the column " + refdColumnId.ToString() + " in the ITABLE " + refdTableQid.ToString();
							Errors.outputMessageNLine(refdTableQid.LineNumber, text);
							return ;
						}
					}
					
					// get the unique constraint
					IUniqueConstraint iRefdUniqueKey = iRefdTable.getUniqueConstraint(refdColumns);
					// The parent columns must match an existing unique constraint. Failing that, a
					// unique index on the same columns is swapped for a unique key that takes the
					// index's name.
					if (iRefdUniqueKey == null)
					{
						// if there is an IIndex available, then change it to an unique constraint
						IIndexConstraint iRefdIndex = iRefdTable.getIndexConstraint(refdColumns);
						if (iRefdIndex != null && iRefdIndex.IndexUnique)
						{
							iRefdUniqueKey = iRefdTable.addUniqueKeyConstraint(iRefdIndex.getName(), refdColumns);
							iRefdIndex.removeFromTable();
						}
						else
						{
							// The message lists every parent column and is reported at the first
							// column's line. For example, A and B in parent S.T give "There are no
							// unique key columns (A B) in parent table S.T".
							QualifiedIdentifier.Single refdTableColumnId = (QualifiedIdentifier.Single) RefdColumnIds[0];
							System.String refdTableColumnIds = "There are no unique key columns (" + refdTableColumnId.get1stIdentifier().ToString();
							int lineNumber = refdTableColumnId.get1stIdentifier().LineNumber;
							for (int i = 1; i < RefdColumnIds.Count; i++)
							{
								refdTableColumnId = (QualifiedIdentifier.Single) RefdColumnIds[i];
								refdTableColumnIds = refdTableColumnIds + " " + refdTableColumnId.get1stIdentifier().ToString();
							}
							System.String text = refdTableColumnIds;

                            text = text + ") in parent table " + refdTable.OwningSchema.RefdSymbolNameString + "." + refdTable.RefdSymbolNameString;
							Errors.outputMessageNLine(lineNumber, text);
							return ;
						}
					}
					
					// add the foreign key between the columns on this table and the columns on the referenced table
					IForeignKeyConstraint iForeignKeyConstraint = iTable.addForeignKeyConstraint(this.Identifier.IdentifierKeyForModel, iRefdUniqueKey, columns);
					// The relationship's role names are taken from the names of the unique
					// constraint and the reference constraint it joins.
					IRelationship iRelationship = iForeignKeyConstraint.getRelationship();
					iRelationship.setUniqueConstraintRoleName(iRelationship.getUniqueConstraint().getName());
					iRelationship.setReferenceConstraintRoleName(iRelationship.getReferenceConstraint().getName());
					if (Deferrable)
					{
						iForeignKeyConstraint.setAsDeferrable();
						if (InitiallyImmediate)
							iForeignKeyConstraint.setAsNotInitiallyDeferred();
						else
							iForeignKeyConstraint.setAsInitiallyDeferred();
					}
					else
						iForeignKeyConstraint.setAsNonDeferrable();
					
					// set the referential integrity rules
					if (OnDeleteCascade)
						iForeignKeyConstraint.getRelationship().ReferentialIntegrityDeleteRuleType = AbstractRelationship_RefIntegrityTypes.RI_DELETE_CASCADE;
					else
						iForeignKeyConstraint.getRelationship().ReferentialIntegrityDeleteRuleType = AbstractRelationship_RefIntegrityTypes.RI_DELETE_NO_ACTION;
					// Oracle doesn't support update actions
					iForeignKeyConstraint.getRelationship().ReferentialIntegrityUpdateRuleType = AbstractRelationship_RefIntegrityTypes.RI_UPDATE_NO_ACTION;
				}
				
				/// <summary>
				/// Checks the same inputs as the post method, but in a different order: child
				/// columns, then parent columns, then the parent table. The first problem found is
				/// returned with an "(error)" note.
				/// </summary>
				public virtual System.String toString(int numOfTabs)
				{
					System.String text = base.ToString() + ": ";

					if (Columns.Count <= 0)
					{
						text += "there is no columns defined for this foreign key constraint (error)\n";
						return text;
					}
					
					if (RefdColumnIds.Count <= 0)
					{
						text += "there is no referenced columns defined for this foreign key constraint (error)\n";
						return text;
					}
					
					Symbol.Table refdTable = RefdTableQid.findSymbolTable();
					if (refdTable == null)
					{
						text = text + "definition for the parent table " + RefdTableQid.ToString() + " can not be found (error)\n";
						return text;
					}

					text += " (";
					for (int i = 0; i < Columns.Count; i++)
						text = text + " " + ((Symbol.TableColumn) Columns[i]).RefdSymbolNameString;
					text += ")\n";
					// Each detail line is indented by numOfTabs + 1 tabs, because the loop runs
					// through i == numOfTabs. For example, 0 gives one tab.
					for (int i = 0; i <= numOfTabs; i++)
						text += "\t";
                    text = text + "parent columns: " + refdTable.RefdSymbolNameString + " (";

					for (int i = 0; i < RefdColumnIds.Count; i++)
					{
						QualifiedIdentifier.Single id = (QualifiedIdentifier.Single) RefdColumnIds[i];
						// Parent columns are resolved through the parent's symbol table. A column
						// that cannot be found is printed from its id with a " <U>" mark.
						Symbol.TableColumn refdColumn = (Symbol.TableColumn) refdTable.SymbolTable.get_Renamed(id.get1stIdentifier());
						if (refdColumn != null)
                            text = text + " " + refdColumn.RefdSymbolNameString;
						else
							text = text + " " + id.ToString() + " <U>";
					}
					text += ")\n";
					for (int i = 0; i <= numOfTabs; i++)
						text += "\t";
					text += "if the parent columns are not an unique key, but is an unique index key, remove it and add an unique key\n";
					for (int i = 0; i <= numOfTabs; i++)
						text += "\t";
					text += "if the parent columns are not an unique key and it is not an unique index key, return\n";
					for (int i = 0; i <= numOfTabs; i++)
						text += "\t";
					text += "Referential Integrity Delete Rule Type: ";
					if (OnDeleteCascade)
						text += "CASCADE";
					else
						text += "NO_ACTION";
					text += "\n";
					for (int i = 0; i <= numOfTabs; i++)
						text += "\t";
					text += "Referential Integrity Update Rule Type: NO_ACTION";
					text += "\n";
					return text;
				}
			}
		}
		
		abstract internal class TableColumn:Constraint_
		{
			internal TableColumn(Identifier id):base(id)
			{
			}
			
			/// <summary>
			/// Both fields are internal, so code in the same assembly can also change them
			/// directly.
			/// </summary>
			internal class Nullable:TableColumn
			{
				virtual internal Symbol.TableColumn TableColumnSymbol
				{
					get
					{
						return tableColumnSymbol;
					}
					
				}
				internal bool nullable;
				internal Symbol.TableColumn tableColumnSymbol;
				
				internal Nullable(Identifier id, Symbol.TableColumn column, bool value):base(id)
				{
					nullable = value;
					tableColumnSymbol = column;
				}
				
				virtual internal bool getNullable()
				{
					return nullable;
				}
				
				virtual internal void  clear()
				{
					tableColumnSymbol = null;
				}
				
				/// <summary>
				/// Only a NOT NULL constraint changes the model. A nullable constraint, or a column
				/// missing from the table, leaves it untouched.
				/// </summary>
				virtual internal void  postColumnNullableConstraintToModel(ITable iTable)
				{
					if (!getNullable())
					{
						Symbol.TableColumn column = TableColumnSymbol;
						System.String columnKey = column.Identifier.IdentifierKey;
						if (iTable.containsColumn(columnKey))
						{
							IColumn iColumn = iTable.getColumn(columnKey);
							iColumn.setAsNotNullable();
						}
					}
				}
				
				/// <summary>
				/// For example, a NOT NULL constraint on column C gives "K &lt;NOT DEFERRABLE&gt;
				/// NOT NULL (C)".
				/// </summary>
				public  override System.String ToString()
				{
					System.String text = base.ToString();
					if (getNullable())
                        text = text + " NULL (" + TableColumnSymbol.RefdSymbolNameString + ")";
					else
						text = text + " NOT NULL (" + TableColumnSymbol.RefdSymbolNameString + ")";
					return text;
				}
			}
		}
	}
}
