/*
 * Compares a data model schema with an existing object model package and turns the differences
 * into transformation difference items. As a visitor, visit(ITable) records lookup tables and
 * builds a class element in a post-transformation map for each table that traces to a package
 * class, queuing untraced tables as new. visit(IColumn) and visit(IRelationship) then attach
 * attribute and association elements to those mapped classes, and visit(IValueConstraint) adds
 * enumeration classes straight into the package. Columns and relationships only reach classes and
 * lookup tables recorded by earlier table visits, so tables must be visited first. After the
 * traversal, compareDataModelToObjectModel reports new and removed classes, compares each mapped
 * class with the pre-transformation map built at construction, and flattens every class difference
 * into CompareResult.
 */
using System;
using System.Collections;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.collaboration.model.core.@extension.compare;
using com.rational.rose.dm.core.feature.services.compare;
using com.rational.rose.dm.core.collaboration.model.core.data.types.conversion;
using com.rational.rose.dm.core.collaboration.model.core.data.types.resolution;
using com.rational.rose.dm.core.collaboration.model.core.data.types.definition;
using com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.language;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel;
using com.rational.rose.dm.core.user.messageID;
using com.rational.rose.dm.core.feature.invocation.construction;

namespace com.rational.rose.dm.core.feature.services.transformation
{
	public class DataModelToObjectModelComparisonVisitor : DataModelVisitor, IDataModelGuardianFirstVisitor, IDataModelVisitor
	{
		/// <summary>
		/// Holds the result of the last compareDataModelToObjectModel call. It is null before that
		/// call, and also null after it when no difference items were produced.
		/// </summary>
		public virtual ITransformationDifferenceItem[] CompareResult
		{
			get
			{
				return m_transDiffItems;
			}
			
			set
			{
				m_transDiffItems = value;
			}
			
		}
		private ArrayList TableDifferenceList
		{
			get
			{
				return m_tableDifferenceList;
			}
			
		}
		/// <summary>
		/// With no options object, primary keys count as included. When options exclude them, key
		/// columns are skipped in column visits, new tables and removed classes, and key attributes
		/// are skipped in attribute comparison.
		/// </summary>
		private bool PrimaryIncluded
		{
			get
			{
				if(m_options != null)
					return m_options.PrimaryKeysIncluded;
				return true;
			}
			
		}
		
		/// <summary>
		/// Stereotype given to the classes that visit(IValueConstraint) creates for enumeration
		/// check constraints.
		/// </summary>
		private const string ENUM_STEREOTYPE = "ENUM";
		private const string OM_PREFIX = "OM_";
		/// <summary>
		/// LookupTable objects made by visit(ITable). getLookupTable later matches them by table
		/// name, ignoring case.
		/// </summary>
		private ArrayList m_lookupTableVector = null;
		private IOMPackage m_destinationObjectModelPackage = null;
		private ISchema m_sourceSchema = null;
		private ICompareModelServices m_services = null;
		private IUserInteractionConnection m_userInteractionConnection = null;
		private ICompareModelOptions m_options = null;
		
		/// <summary>
		/// Class elements for the existing package, built in the constructor from the package and
		/// the focal schema. Every post-transformation class is compared against this baseline
		/// under the same key.
		/// </summary>
		private ObjectModelClassElementMap m_preTransformationMap = null;
		/// <summary>
		/// Starts empty. visit(ITable) adds one class element per traced table, keyed by the
		/// matching package class's UniqueId. visit(IColumn) adds attribute elements both to this
		/// map and to their class.
		/// </summary>
		private ObjectModelClassElementMap m_postTransformationMap = null;
		
		/// <summary>
		/// Tables whose traceability id matched no package class. processNewItems turns each one
		/// into a class difference that has only a data model side.
		/// </summary>
		private System.Collections.ArrayList m_newDataModelTables = null;
		private System.Collections.ArrayList m_newDataModelRelations = null;
		/// <summary>
		/// Class differences from processNewItems and then compareOMClasses, in that order.
		/// writeDifferenceToTransDiffItem reads them through TableDifferenceList.
		/// </summary>
		private System.Collections.ArrayList m_tableDifferenceList = null;
		private ITransformationDifferenceItem[] m_transDiffItems = null;
		/// <summary>
		/// Flat list of difference items filled by the write methods. It is copied into the result
		/// array and then emptied, so no items carry over into a later call.
		/// </summary>
		private ArrayList m_vITransDiffItems;
		
		private void  InitBlock()
		{
			m_vITransDiffItems = new ArrayList(10);
		}
		public DataModelToObjectModelComparisonVisitor(IOMPackage destinationObjectModelPackage, CompareModelServices services, ICompareModelOptions options)
		{
			InitBlock();
			m_destinationObjectModelPackage = destinationObjectModelPackage;
			
			m_services = services;

			// The focal schema is captured once here, and the pre-transformation map below is
			// built from it together with the destination package.
			m_sourceSchema = services.DataModel.FocalSchema;

            m_userInteractionConnection = services.UserInteractionConnection;
			m_options = options;
			
			// Built as soon as the visitor exists, before any visit runs, from the same package
			// that the visits search by unique id.
			m_preTransformationMap = new ObjectModelClassElementMap(m_destinationObjectModelPackage, m_sourceSchema);
			m_postTransformationMap = new ObjectModelClassElementMap();
			
			m_lookupTableVector = new System.Collections.ArrayList(10);
			m_newDataModelTables = new System.Collections.ArrayList(10);
			m_newDataModelRelations = new System.Collections.ArrayList(10);
			m_tableDifferenceList = new System.Collections.ArrayList(10);
			m_vITransDiffItems = new ArrayList(10);
		}
		
		/******************************************************************************
		 *                       IDataModelGuardianFirstVisitor interface accessors
		 *****************************************************************************/
		
		/// <summary> Visit a Table Element. </summary>
		/// <param name="table">The Table that is being visited.</param>
		override public void  visit(ITable table)
		{
			bool isLookupTable = false;

			// createLookupTable returns null unless the table is the child of two identifying
			// relationships. Every lookup table found is kept so that later column and
			// relationship visits can recognise it.
			ILookupTable t = createLookupTable(table);
			if(t != null)
			{
				

				m_lookupTableVector.Add(t);
				int type = t.Type;

				// Only N:N and qualified lookup tables are kept out of the class mapping below,
				// because they become associations between their parent classes. An association
				// class lookup table is recorded but still maps to a class.
				if(type == lookupTypeEnum_Fields.N2N_ASSOCIATION || type == lookupTypeEnum_Fields.QUALIFIED_ASSOCIATION)
				{
					isLookupTable = true;
				}
			}

			if (isLookupTable == false)
			{
				// A null link anywhere in the traceability chain, or any other system exception,
				// drops the table silently: it is neither mapped nor queued as new, so its columns
				// and relationships later find no class.
				try
				{
				
					//  Search for corresponding Table
					String uniqueId = table.TraceabilityLink.SourceUniqueIdentity.Identifier;
					// The table's traceability link names the package class it came from. The
					// lookup result is tested through its Null flag rather than against a null
					// reference.
					IOMClass omClass = m_destinationObjectModelPackage.getClassWithUniqueId(uniqueId);
					
					if (omClass.Null == false)
					{

						String omUniqueId = omClass.UniqueId;

						//  Matching Class Found
						IObjectModelClassElement newOmClass = transferDM2OMElement(table);
						// The element is built from the table itself but filed under the package
						// class's UniqueId, so compareOMClasses can fetch the pre-transformation
						// class under the same key.
						m_postTransformationMap.addElement(omUniqueId, newOmClass);
					}
					else
					{

                        // No traced class: the table counts as new and is handled later by
                        // processNewItems.
                        m_newDataModelTables.Add(table);
					}
				}
				catch (System.NullReferenceException)
				{
				}
				catch (System.SystemException)
				{
				}
			}		
			
		}
		
		/// <summary> Visit a Column Element. </summary>
		/// <param name="column">The Column that is being visited.</param>
		override public void  visit(IColumn column)
		{
			
			// Columns are filtered before any lookup. Excluded primary keys, every foreign key
			// column, primary key columns of lookup tables and derived columns never become
			// attributes in this visit.
			bool isPrimaryKey = column.PartOfPrimaryKey;
			bool isForeignkey = column.PartOfForeignKey;
			bool skipVisit = false;
			
			//  Do not visit Column from Relation
			if (isPrimaryKey == true && PrimaryIncluded == false)
				skipVisit = true;
			if (isForeignkey == true)
				skipVisit = true;

			//  Do not visit association qualifier Column
			if(isAssociationQualifier(column) == true)
				skipVisit = true;

			//  Do not visit derived Column
			if (column.isDerived() == true)
				skipVisit = true;
	
			//  Search for corresponding Column
			if (skipVisit == false)
			{
				try
				{
				
				
					//  Get owning Table Information
					IEntity ownTable = column.getOwningEntity();
					// The owning table's traceability id finds both the package class and the
					// element that visit(ITable) put in the post map, so the table must already
					// have been visited.
					String tableSearchId = ownTable.TraceabilityLink.SourceUniqueIdentity.Identifier;
					IOMClass omClass = m_destinationObjectModelPackage.getClassWithUniqueId(tableSearchId);
					
					//  Found matching Table based on technique and name
					if (omClass.Null == false)
					{

						//  Find matching Column
						String columnSearchId = column.TraceabilityLink.SourceUniqueIdentity.Identifier;
						IOMAttribute attribute = omClass.getAttributeWithUnqueId(columnSearchId);
					
					
						IObjectModelClassElement newOmClass = m_postTransformationMap.findClass(tableSearchId);
						// With no matching package attribute, the new attribute is keyed by the
						// column's traceability id and typed with an empty language, which selects
						// the unknown-language resolver. With a match, it takes the attribute's
						// UniqueId and the language assigned to that attribute's parent class.
						String assignedLanguage;
						String attributeUID;
											
						//  Found matching Attribute based on technique and name
						if (attribute.Null == true)
						{
							//  OM Attribute name not found
							assignedLanguage = "";
							attributeUID = columnSearchId;
						}
						else
						{
							//  OM Attribute name found
							assignedLanguage = attribute.ParentClass.AssignedLanguage;
							attributeUID = attribute.UniqueId;
						}
					
						// Null when the owning table was not mapped, for example an N:N or
						// qualified lookup table or a new table, and then the column is dropped
						// here. New tables get their columns in processNewItems.
						if (newOmClass != null)
						{
							//  Add column/attribute to newOmClass
							IObjectModelAttributeElement newOmAttribute = transferDM2OMElement(column, assignedLanguage);
							// Stored under the same uid in the flat post map and inside the class,
							// which is where compareOMAttributes reads it.
							m_postTransformationMap.addElement(attributeUID, newOmAttribute);
							newOmClass.addAttribute(attributeUID, newOmAttribute);
						}
					}
				}
				catch (System.NullReferenceException)
				{
				}
				catch (System.SystemException)
				{
				}
			}
			
		}
		
		/// <summary> Visit a Relationship Element. </summary>
		/// <param name="relationship">The Relationship that is being visited.</param>
		override public void  visit(IRelationship relationship)
		{
			
			// The reference constraint side is the child table. When it is a recorded lookup
			// table, this relationship is one leg of an association between two parent tables.
			ITable thatTable = relationship.getReferenceConstraintOwningTable();
			
			bool isN2NType = false;
						bool isAssociationClassType = false;
			bool isQualifiedType = false;

			// Only explicit relationships become associations; all other relationships are
			// ignored.
			if(relationship.isExplicitRelationship() == true)
			{
				ILookupTable LookupTable = getLookupTable(thatTable);
				if(LookupTable != null)
				{
					try
					{
						int type = LookupTable.Type;
					
						switch(type)
						{					
							case lookupTypeEnum_Fields.N2N_ASSOCIATION :
								isN2NType = true;
								break;
							case lookupTypeEnum_Fields.ASSOCIATION_CLASS :
								isAssociationClassType = true;
								break;
							case lookupTypeEnum_Fields.QUALIFIED_ASSOCIATION :
								isQualifiedType = true;
								break;
						}

						// A relationship without a traceability link falls back to its own unique identity.
						String uniqueRelationshipId = relationship.TraceabilityLink.SourceUniqueIdentity.Identifier;
						if(uniqueRelationshipId.Equals(""))
							uniqueRelationshipId = relationship.getUniqueIdentity().Identifier;
						
						// Picks the lookup table's other identifying relationship: if this is leg
						// A the other is leg B, and the reverse.
						IRelationship otherRelationship = LookupTable.RelationshipWithParentA;
						if(otherRelationship == relationship)
						{
							otherRelationship = LookupTable.RelationshipWithParentB;
						}
					
						// Both ends are parent (unique constraint) tables, so the association
						// links the two parent classes directly and the lookup table itself gets
						// no class. For legs A and B, visiting A adds an association to A's parent
						// pointing at B's parent, and visiting B does the reverse.
						ITable thisTable = relationship.getUniqueConstraintOwningTable();
						ITable otherTable = otherRelationship.getUniqueConstraintOwningTable();
					
						String thisTableId = thisTable.TraceabilityLink.SourceUniqueIdentity.Identifier;
						String otherTableId = otherTable.TraceabilityLink.SourceUniqueIdentity.Identifier;
						
						
						// Only this leg's parent class receives the association. If that class was
						// not mapped, nothing is recorded.
						IObjectModelClassElement omClass = m_postTransformationMap.findClass(thisTableId);
						
						
						if (omClass != null)
						{
							//  Create OM relationship
							IObjectModelAssociationElement newOmAssociation = transferDM2OMElement(relationship);
							newOmAssociation.SupplierUid = thisTableId;
							newOmAssociation.ClientUid = otherTableId;
							// Both ends are set to zero-or-more, replacing the multiplicities that
							// transferDM2OMElement derived from this single leg.
							newOmAssociation.SupplierMultiplicity = Cardinality_Fields.CARDINALITY_ZERO_OR_MORE;
							newOmAssociation.ClientMultiplicity = Cardinality_Fields.CARDINALITY_ZERO_OR_MORE;
							if (omClass != null)
								omClass.addAssocaition(uniqueRelationshipId, newOmAssociation);

						}
					}
					catch (System.NullReferenceException)
					{
					}
					catch (System.SystemException)
					{
					}
				
				}
				else
				{
					//  eveything is handled through Relationship

					try
					{
				
						//  Create OM relationship only if one of the tables exist in the Object Model
			
						String rid = relationship.TraceabilityLink.SourceUniqueIdentity.Identifier;
						// As for lookup legs, an empty traceability id falls back to the
						// relationship's own unique identity, which then keys the association.
						if(rid.Equals(""))
							rid = relationship.getUniqueIdentity().Identifier;

						// Plain relationship: the parent (unique constraint) table becomes the
						// supplier and the child table the client. Both are named by traceability
						// id.
						ITable uTable = relationship.getUniqueConstraintOwningTable();
						String tableUid = uTable.TraceabilityLink.SourceUniqueIdentity.Identifier;
						String tableRid = thatTable.TraceabilityLink.SourceUniqueIdentity.Identifier;
					
						IObjectModelClassElement supplier = m_postTransformationMap.findClass(tableUid);
						IObjectModelClassElement client = m_postTransformationMap.findClass(tableRid);
					
						// The same association element is added to each end whose class was
						// mapped, so a relationship between two mapped tables appears in both
						// classes. If neither end was mapped, the relationship is dropped.
						if(supplier != null || client != null)
						{
							// transferDM2OMElement returns null on failure. The property
							// assignment below then throws, and the catch discards the
							// relationship.
							IObjectModelAssociationElement newOmAssociation = transferDM2OMElement(relationship);
							newOmAssociation.SupplierUid = tableUid;
							newOmAssociation.ClientUid = tableRid;

							if(supplier != null)
								supplier.addAssocaition(rid, newOmAssociation);
							if(client != null)
								client.addAssocaition(rid, newOmAssociation);
						}
					}
						
					catch (System.NullReferenceException)
					{
					}
					catch (System.SystemException)
					{
					}

				}
			}
		}
		
		/// <summary> Visit a Value Constraint that is being visited. </summary>
		/// <param name="constraint">The DataObjectSet</param>
		override public void  visit(IValueConstraint constraint)
		{
			
			// Only check constraints that enforce enumeration values are handled; every other
			// value constraint is ignored.
			if (constraint is ICheckConstraint)
			{
				ICheckConstraint checkConstraint = (ICheckConstraint)constraint;
				
				String constraintName = checkConstraint.getName();
				
				if (checkConstraint.enforcesEnumerationValues())
				{
					IOMClass omEnumClass = null;
					// Looked up by constraint name. If the package already has a class with that
					// name, nothing happens, including the attribute retyping below.
					omEnumClass = m_destinationObjectModelPackage.getClass(constraintName);
					if (omEnumClass.Null)
					{
					
						omEnumClass = m_destinationObjectModelPackage.addClass(constraintName);
						omEnumClass.Stereotype = ENUM_STEREOTYPE;
						System.Collections.IEnumerator enum_Renamed = checkConstraint.EnforcedEnumerationValues.GetEnumerator();
						while (enum_Renamed.MoveNext())
						{
							String value_Renamed = (String) enum_Renamed.Current;
							String enumValue = value_Renamed;
							// Quoted literals lose their quotes: 'RED' has length 5, so
							// Substring(1, 3) yields RED. Unquoted values are added unchanged.
							if (enumValue.StartsWith("\'") && enumValue.EndsWith("\'"))
							{
								int len = enumValue.Length;
								enumValue = enumValue.Substring(1, (len - 1) - 1);
							}
							omEnumClass.addAttribute(enumValue);
						}
						
						//  Change Attribute Type to ENUM type
						ArrayList columnVector = new ArrayList(10);
						// The consumer collects every column referenced by the constraint's
						// invariant condition into columnVector.
						IColumnConsumer consumer = new ColumnConsumer(this, columnVector);
						checkConstraint.enumerateColumnsInInvariantCondition(consumer);

						System.Collections.IEnumerator eCols = columnVector.GetEnumerator();
						while (eCols.MoveNext())
						{
							
							IColumn column = (IColumn) eCols.Current;
							// Retyping works on the package directly. The constraint's owning
							// table is traced to its package class and each column to its
							// attribute, whose type becomes the enumeration class name. Untraced
							// tables or columns are skipped.
							String tableUid = checkConstraint.OwningTable.TraceabilityLink.SourceUniqueIdentity.Identifier;
							IOMClass omTable = m_destinationObjectModelPackage.getClassWithUniqueId(tableUid);
							
							if (omTable.Null == false)
							{
								String columnUid = column.TraceabilityLink.SourceUniqueIdentity.Identifier;
								IOMAttribute omAttribute = omTable.getAttributeWithUnqueId(columnUid);
								
								if (omAttribute.Null == false)
									omAttribute.Type = constraintName;
							}
						}
					
					}
				}
			}
			
		}
		
		

		/// <summary>
		/// Call once, after the traversal. processNewItems runs first, so new and removed classes
		/// come ahead of changed classes in the difference list. compareOMClasses always returns
		/// true, so CompareResult is always reassigned, and it becomes null when nothing differs.
		/// </summary>
		virtual public void  compareDataModelToObjectModel()
		{
			processNewItems();
			if (compareOMClasses() == true)
				CompareResult = writeDifferenceToTransDiffItem();
		}
		
		/// <summary>
		/// Classifies a table as a lookup table when it is the child of two identifying
		/// relationships, and uses its columns to pick the type. Example: a table whose primary key
		/// is made only of the two parents' foreign keys is N:N. Adding a primary key column that
		/// is not a foreign key makes it qualified. Adding any column that is neither key nor
		/// foreign key makes it an association class, which wins over qualified.
		/// </summary>
		private ILookupTable createLookupTable(ITable table)
		{
			
			ILookupTable lookupTable = null;
			
			//  vector for all relationships of this table
			System.Collections.ArrayList relationshipVector = new System.Collections.ArrayList(10);
			
			//  vector for all columns of this table
			System.Collections.ArrayList columnVector = new System.Collections.ArrayList(10);

			//  vector for all primary key columns of this table
			System.Collections.ArrayList keyColumnVector = new System.Collections.ArrayList(10);
			
			//  vector for all parent tables
			System.Collections.ArrayList parentTableVector = new System.Collections.ArrayList(10);			
			
			//  vector for all identifying relationship
			System.Collections.ArrayList idRelationsVector = new System.Collections.ArrayList(10);
			
			int idRelCount = 0;
			
			int attrCount = 0;
			
			int keyCount = 0;
			
			
			//  Resolve relationships
			RelationshipConsumer relationshipConsumer = new RelationshipConsumer(this, relationshipVector);
			table.enumerateRelationships(relationshipConsumer);
			
			for (int j = 0; j < relationshipVector.Count; j++)
			{
				
				// An identifying relationship counts only when this table owns its reference
				// constraint, that is, when it is the child. Identities are compared ignoring
				// case.
				IRelationship relationship = (IRelationship) relationshipVector[j];
				
				//  Filter on identifying relationship
				if (relationship.IdentifyingRelationship == true)
				{
					String parentTableName = relationship.getReferenceConstraintOwningTable().getUniqueIdentity().Identifier;
					String tableName = table.getUniqueIdentity().Identifier;
					
					if (tableName.ToUpper().Equals(parentTableName.ToUpper()))
					{
						idRelCount = idRelCount + 1;
						// Parent names and relationships are kept in discovery order, so the first
						// two found become parent A and parent B.
						parentTableVector.Add((relationship.getUniqueConstraintOwningTable().getName()));
						idRelationsVector.Add(relationship);
					}
				}
				
				//  Process if two identifying relationship found
				if (idRelCount == 2)
				{
					//  Found two relationships with identifying relationship with this table
					
					lookupTable = new LookupTable(table); 

					// Reached as soon as the count of identifying parents equals two; the count is
					// checked after every relationship.
					int type = 0;

					// Clearing columnVector keeps a single copy of each column for each pass
					// through this block.
					columnVector.RemoveRange(0,columnVector.Count);

					//  Resolve columns
					ColumnConsumer columnConsumer = new ColumnConsumer(this, columnVector);
					table.enumerateColumns(columnConsumer);
					
					//  Process columns
					for (int k = 0; k < columnVector.Count; k++)
					{
						
						IColumn column = (IColumn) columnVector[k];

						// Key qualifiers are primary key columns that are not foreign keys. Plain
						// attributes are columns that are neither primary nor foreign keys.
						if (column.PartOfPrimaryKey == true && column.NotPartOfForeignKey == true)
						{
							keyCount = keyCount + 1;
							keyColumnVector.Add(column);
						}
						if (column.NotPartOfPrimaryKey == true && column.NotPartOfForeignKey == true)
							attrCount = attrCount + 1;
					}
					
					//  Set N:N type
					type = lookupTypeEnum_Fields.N2N_ASSOCIATION;
					if (keyCount > 0)
					{
						//  Change type to qualified association type
						type = lookupTypeEnum_Fields.QUALIFIED_ASSOCIATION;
						// Qualifier columns are stored whenever the table has any, even if it ends
						// up as an association class. visit(IColumn) separately suppresses every
						// primary key column of any lookup table through isAssociationQualifier.
						lookupTable.KeyQualifierVector = keyColumnVector;

					}
					if (attrCount > 0)
					{
						//  Change type to association class type
						type = lookupTypeEnum_Fields.ASSOCIATION_CLASS;
					}
					
					lookupTable.Type = type;
					lookupTable.ParentTableA = (String)parentTableVector[0];
					lookupTable.ParentTableB = (String)parentTableVector[1];
					lookupTable.RelationshipWithParentA = (IRelationship) idRelationsVector[0];
					lookupTable.RelationshipWithParentB = (IRelationship) idRelationsVector[1];
				}
			}
			
			// Null when fewer than two identifying parents were found.
			return lookupTable;
		}
		
		/// <summary>
		/// Linear search of the recorded lookup tables by table name, ignoring case. It returns the
		/// first match or null, so it only knows tables that have already been visited.
		/// </summary>
		private ILookupTable getLookupTable(ITable table)
		{
			
			ILookupTable lookupTable = null;
			
			for (int i = 0; i < m_lookupTableVector.Count; i++)
			{
				
				String fromName = table.getName();
				ILookupTable toLookupTable = (LookupTable) m_lookupTableVector[i];
				String toName = toLookupTable.DataModelTable.getName();
				
				if (fromName.ToUpper().Equals(toName.ToUpper()))
				{
				
					lookupTable = toLookupTable;
					break;
				}
			}
			return lookupTable;
		}
		
		
		private String CreateObjectModelClassName(String baseName)
		{
			
			String newClassName = baseName;
			return newClassName;
		}
		
		/// <summary>
		/// Resolves the column's entity to the table of the same name in its schema. When that
		/// table is a recorded lookup table, every primary key column of it is suppressed. Any
		/// other column, including one whose entity name resolves to no table, is kept.
		/// </summary>
		private bool isAssociationQualifier(IColumn column)
		{
			
			bool suppress = false;
			IEntity owningEntity = column.getOwningEntity();
			ITable owningTable = owningEntity.getOwningSchema().getTable(owningEntity.getName());
			
			if (owningTable != null)
			{
				ILookupTable lookupTable = getLookupTable(owningTable);
			
				if (lookupTable != null)
				{
					if (column.PartOfPrimaryKey == true)
						suppress = true;
					else
						suppress = false;
				}
			}
			return suppress;
		}
		
		private ElementNamespaceConflictException createNamespaceConflictException()
		{
			ElementNamespaceConflictException message = new ElementNamespaceConflictException();
			return message;
		}
		
		/// <summary>
		/// Picks a resolver from the assigned language, ignoring case. Java, VB and VC get their
		/// own variants; anything else, including the empty string used for new or unmatched
		/// columns, gets the unknown variant.
		/// </summary>
		private String resolveNativeDataTypeToLanguageType(IColumn column, String assignedLanguage)
		{
		
			DataTypeResolverFactory dataTypeResolverFactory = new DataTypeResolverFactory();
			NativeDataTypeConverterFactory nativeConversionFactory = new NativeDataTypeConverterFactory();

			ILanguageDataTypeResolver dataTypeResolver; 
			if (assignedLanguage.ToUpper().Equals(Language_Fields.Java.ToUpper()))
				dataTypeResolver = DataTypeResolverFactory.createLanguageDataTypeResolver(LanguageVariant_Fields.JAVA);
			else if (assignedLanguage.ToUpper().Equals(Language_Fields.VB.ToUpper()))
                dataTypeResolver = DataTypeResolverFactory.createLanguageDataTypeResolver(LanguageVariant_Fields.VB);
			else if (assignedLanguage.ToUpper().Equals(Language_Fields.VC.ToUpper()))
                dataTypeResolver = DataTypeResolverFactory.createLanguageDataTypeResolver(LanguageVariant_Fields.VC);
			else
                dataTypeResolver = DataTypeResolverFactory.createLanguageDataTypeResolver(LanguageVariant_Fields.UNKNOWN);

			INativeDataTypeConverter nativeDataTypeConverter = NativeDataTypeConverterFactory.createNativeDataTypeConverter(dataTypeResolver);
			
			// A column typed by a domain reports the domain's name instead of a converted native
			// type, so the converter built above is not consulted.
			if(column.DomainDataType && (column.DependingOnDomain != null))
				return column.DependingOnDomain.getName();

            try
			{
				// A conversion failure is logged as a warning naming the column, and the method
				// returns an empty language type instead of throwing.
				INativeDataType nativeDataType = column.NativeDataType;
				INativeDataType langDataType = nativeDataTypeConverter.convert(nativeDataType);
				return langDataType.ToString();
			}
			catch (NativeDataTypeConversionException)
			{
				String[] params_Renamed = new String[1];
				params_Renamed[0] = column.getName();
				LogMessage(TransformationMessageID_Fields.WARNING_DATA_TYPE_NOT_RESOLVED, params_Renamed);
				return "";
			}
		}
		
		/// <summary>
		/// Turns queued new tables and vanished package classes into one-sided class differences.
		/// Data model elements always go in the first constructor slot and package elements in the
		/// second, the same order compareOMClasses uses for changed classes.
		/// </summary>
		private void processNewItems()
		{	
			for (int i = 0; i < m_newDataModelTables.Count; i++)
			{
				ArrayList columnVector = new ArrayList(10);
				ArrayList relationVector = new ArrayList(10);
				
				ITable table = (ITable) m_newDataModelTables[i];
				// Columns and relationships are enumerated straight from the table. Unlike
				// visit(IColumn), foreign key, derived and lookup qualifier columns are included
				// here, and primary keys are skipped only when options exclude them.
				table.enumerateColumns(new ColumnConsumer(this, columnVector));
				table.enumerateRelationships(new RelationshipConsumer(this, relationVector));

				//  Create OM Class from DM table
				IObjectModelClassElement omClass = transferDM2OMElement(table);
				// Both names are the table name because no package class exists for this table.
				OMClassDifference classDiff = new OMClassDifference(table.getName(), table.getName());

				OMClassPropertyDifference classPropDiff = new OMClassPropertyDifference(omClass, null, null);
				classPropDiff.ClassName = omClass.Name;
				classPropDiff.ClassUid = omClass.UniqueId;
				
				classDiff.addOMClassPropertyDifference(classPropDiff);
				
				//  Process Column from DM to OM Classes
				for (int j = 0; j < columnVector.Count; j++)
				{
					
					IColumn column = (IColumn) columnVector[j];

					//  Do not process PK column
					if	(column.PartOfPrimaryKey == true && PrimaryIncluded == false)
						continue;

					//  Create OM Attribute from DM Column
					IObjectModelAttributeElement omAttribute = transferDM2OMElement(column, "");
									
					if (omAttribute != null)
					{
						OMAttributeDifference attrDiff = new OMAttributeDifference(omAttribute, null, m_options);
						attrDiff.ClassName = omClass.Name;
						attrDiff.ClassUid = omClass.UniqueId;
						classDiff.addOMAttributeDifference(attrDiff);
						
					}
				}
				
				//  Process Relationship from DM to OM Classes
				for (int k = 0; k < relationVector.Count; k++)
				{
					
					IRelationship relation = (IRelationship) relationVector[k];
					
					IObjectModelAssociationElement omAssociation = transferDM2OMElement(relation);
					
					if (omAssociation != null)
					{
						OMAssociationDifference associationDiff = new OMAssociationDifference(omAssociation, null, m_options);
						associationDiff.ClassName = omClass.Name;
						associationDiff.ClassUid = omClass.UniqueId;
						classDiff.addOMAssociationDifference(associationDiff);
					}
					
				}
				
				m_tableDifferenceList.Add(classDiff);
			}
			
			// Second pass: any class key of the pre-transformation map that no traced table put
			// into the post map is reported as removed, together with its attributes and
			// associations.
			System.Collections.IEnumerator enum_Renamed = m_preTransformationMap.classKeys();
			while (enum_Renamed.MoveNext())
			{
				
				String oldClassUid = (String) enum_Renamed.Current;
				if (!m_postTransformationMap.containsKey(oldClassUid))
				{
					IObjectModelClassElement removeClass = m_preTransformationMap.findClass(oldClassUid);
					// The empty first name marks the data model side as absent.
					OMClassDifference classDiff = new OMClassDifference("", removeClass.Name);
					
					OMClassPropertyDifference classPropDiff = new OMClassPropertyDifference(null, removeClass, null);
					classPropDiff.ClassName = removeClass.Name;
					classPropDiff.ClassUid = removeClass.UniqueId;
					
					classDiff.addOMClassPropertyDifference(classPropDiff);
					
					System.Collections.IEnumerator atts = removeClass.attributes();
					while (atts.MoveNext())
					{
						IObjectModelAttributeElement attribute = (IObjectModelAttributeElement) atts.Current;
						// Key attributes are left out when options exclude primary keys, matching
						// the column filtering above.
						if(attribute.PrimaryKey && PrimaryIncluded == false)
							continue;
						OMAttributeDifference attributeDiff = new OMAttributeDifference(null, attribute, m_options);
						attributeDiff.ClassName = attribute.Name;
						attributeDiff.ClassUid = removeClass.UniqueId;
						classDiff.addOMAttributeDifference(attributeDiff);
					}
					
					System.Collections.IEnumerator asso = removeClass.associations();
					while (asso.MoveNext())
					{
						IObjectModelAssociationElement association = (IObjectModelAssociationElement) asso.Current;
						OMAssociationDifference associationDiff = new OMAssociationDifference(null, association, null);
						associationDiff.ClassName = association.Name;
						associationDiff.ClassUid = removeClass.UniqueId;
						classDiff.addOMAssociationDifference(associationDiff);
					}
					
					m_tableDifferenceList.Add(classDiff);
				}
			}
		}
		
		/// <summary>
		/// Pairs each class in the post map with the pre-map class under the same uid. A class
		/// difference is kept only when its comment, some attribute or some association differs,
		/// and that is read back from classDiff itself.
		/// </summary>
		private bool compareOMClasses()
		{
			bool rc = true;
			
			System.Collections.IEnumerator enum_Renamed = m_postTransformationMap.classKeys();
			while (enum_Renamed.MoveNext())
			{
				
				String uid = (String) enum_Renamed.Current;
				IObjectModelClassElement newClass = m_postTransformationMap.findClass(uid);
				IObjectModelClassElement oldClass = m_preTransformationMap.findClass(uid);
				
				OMClassDifference classDiff = new OMClassDifference(newClass.Name, oldClass.Name);
				
				// The class property comparison covers the comment only.
				if (isClassPropertyEqual(newClass, oldClass) == false)
				{
					OMClassPropertyDifference classPropDiff = new OMClassPropertyDifference(newClass, oldClass, null);
					classPropDiff.ClassName = newClass.Name;
					classPropDiff.ClassUid = newClass.UniqueId;
					classDiff.addOMClassPropertyDifference(classPropDiff);
				}
				
				compareOMAttributes(newClass, oldClass, classDiff);
				compareOMAssociations(newClass, oldClass, classDiff);

				if(classDiff.hasPropertyDifference () || classDiff.hasAttributeDifference() || classDiff.hasAssociationDifference()) 
					m_tableDifferenceList.Add(classDiff);

			}
			return rc;
		}
		
		/// <summary>
		/// Compares in two passes by attribute uid. The first pass walks the second class (the
		/// package side, as compareOMClasses calls it) and reports uids absent from the first class
		/// or whose properties differ. The second pass walks the first class and reports uids
		/// absent from the second. Excluded primary key attributes are skipped in both passes, and
		/// the method returns true when anything was added.
		/// </summary>
		private bool compareOMAttributes(IObjectModelClassElement omSrcClass, IObjectModelClassElement omTrgClass, OMClassDifference classDiff)
		{
			// If compare return false, we report that there's NO difference b/w OM Attributes.
			// Thus, we return "true" when compare succeeds  with a difference found.
			bool rc = false;
			
			if (omSrcClass != null && omTrgClass != null)
			{
				System.Collections.IEnumerator attributes = omTrgClass.attributeKeys();
				while (attributes.MoveNext())
				{
					
					String uid = (String) attributes.Current;
					
					IObjectModelAttributeElement newAttribute = omTrgClass.findAttribute(uid);
					IObjectModelAttributeElement oldAttribute = omSrcClass.findAttribute(uid);
					
					if(newAttribute.PrimaryKey && PrimaryIncluded == false)
						continue;
					
					//  Compare attribute that exists in both classes
					//  NOTE: We need to differentiate qualified association from new attribute
					if (oldAttribute != null && newAttribute != null)
					{
						// Here we compare by UID now they must be Qualifiers.
						if (isAttributePropertyEqual(oldAttribute, newAttribute) == false)
						{
							// The first class's attribute takes the first slot, which keeps the
							// data-model-first order used throughout.
							OMAttributeDifference attributeDiff = new OMAttributeDifference(oldAttribute, newAttribute, m_options);
							attributeDiff.ClassName = omTrgClass.Name;
							attributeDiff.ClassUid = omTrgClass.UniqueId;
							classDiff.addOMAttributeDifference(attributeDiff);
							
							rc = true;
						}
					}
					

					else
					{
						//  Attribute only appears in NEW class
						OMAttributeDifference attributeDiff = new OMAttributeDifference(null, newAttribute, m_options);
						attributeDiff.ClassName = omTrgClass.Name;
						attributeDiff.ClassUid = omTrgClass.UniqueId;
						classDiff.addOMAttributeDifference(attributeDiff);
						rc = true;
					}
				}
				
				attributes = omSrcClass.attributeKeys();
				while (attributes.MoveNext())
				{
					
					String uid = (String) attributes.Current;
					IObjectModelAttributeElement newAttribute = omTrgClass.findAttribute(uid);
					IObjectModelAttributeElement oldAttribute = omSrcClass.findAttribute(uid);
					
					if(oldAttribute.PrimaryKey && PrimaryIncluded == false)
						continue;
					
					if (newAttribute == null)
					{
						//  Attribute only appears in NEW class
						OMAttributeDifference attributeDiff = new OMAttributeDifference(oldAttribute, null, m_options);
						attributeDiff.ClassName = omSrcClass.Name;
						attributeDiff.ClassUid = omSrcClass.UniqueId;
						classDiff.addOMAttributeDifference(attributeDiff);
						rc = true;
					}
				}
			}
			else
			{
				IObjectModelClassElement omClass = null;
				
				if (omSrcClass == null)
					omClass = omSrcClass;
				else
					omClass = omTrgClass;
				
				if (omClass != null)
				{
					System.Collections.IEnumerator attributes = omClass.attributeKeys();
					while (attributes.MoveNext())
					{
						String uid = (String) attributes.Current;
						
						IObjectModelAttributeElement attribute = omClass.findAttribute(uid);
						OMAttributeDifference attributeDiff;
						
						if (omSrcClass == null)
							attributeDiff = new OMAttributeDifference(null, attribute, m_options);
						else
							attributeDiff = new OMAttributeDifference(attribute, null, m_options);
						
						attributeDiff.ClassName = omTrgClass.Name;
						attributeDiff.ClassUid = omTrgClass.UniqueId;
						classDiff.addOMAttributeDifference(attributeDiff);
						rc = true;
					}
				}
			}
			return rc;
		}
		
		/// <summary>
		/// Compares associations by uid in the same two-pass shape as compareOMAttributes.
		/// Self-relations are split into parent-only and child-only differences so each end is
		/// reported on its own. Any other changed association gets one difference, with a catch-all
		/// entry when the end-specific checks add nothing.
		/// </summary>
		private bool compareOMAssociations(IObjectModelClassElement omSrcClass, IObjectModelClassElement omTrgClass, OMClassDifference classDiff)
		{
			// If compare return false, we report that there's NO difference b/w OM Associations.
			// Thus, we return "true" when compare succeeds with a difference found.
			bool rc = false;

			if (omSrcClass != null && omTrgClass != null)
			{
				System.Collections.IEnumerator associations = omTrgClass.associationKeys();
				while (associations.MoveNext())
				{

					String uid = (String) associations.Current;
					IObjectModelAssociationElement newAssociation = omTrgClass.findAssociation(uid);
					IObjectModelAssociationElement oldAssociation = omSrcClass.findAssociation(uid);
					
					
					//  Compare associations that exist in both classes
					if (oldAssociation != null && newAssociation != null)
					{
						if (isAssociationPropertyEqual(oldAssociation, newAssociation) == false)
						{
							bool diffFound = false;

							// Both associations are self-relations: the supplier end and the
							// client end are checked separately, and each mismatch gives its own
							// parent-only or child-only difference.
							if (oldAssociation.SelfRelation && newAssociation.SelfRelation)
							{
								//  check for parent association
								if (isAssociationSupplierPropertyEqual(oldAssociation, newAssociation) == false)
								{
									OMAssociationDifference associationDiff = new OMAssociationDifference(oldAssociation, newAssociation, m_options);
									associationDiff.ClassName = omTrgClass.Name;
									associationDiff.ClassUid = omTrgClass.UniqueId;
									associationDiff.ParentDiffOnly = true;
									classDiff.addOMAssociationDifference(associationDiff);
									diffFound = true;
								}
								// check for child association
								if (isAssociationClientPropertyEqual(oldAssociation, newAssociation) == false)
								{
									OMAssociationDifference associationDiff = new OMAssociationDifference(oldAssociation, newAssociation, m_options);
									associationDiff.ClassName = omTrgClass.Name;
									associationDiff.ClassUid = omTrgClass.UniqueId;
									associationDiff.ChildDiffOnly = true;
									classDiff.addOMAssociationDifference(associationDiff);
									diffFound = true;
								}
							}
							else if (oldAssociation.SelfRelation == true)
							{
								// Only the first-class association is a self-relation. The other
								// association's role side decides which end is compared, and that
								// end is reported only if it differs. The remaining end is always
								// reported as one-sided from the first class.
								OMAssociationDifference associationDiff = new OMAssociationDifference(oldAssociation, newAssociation, m_options);
								associationDiff.ClassName = omTrgClass.Name;
								associationDiff.ClassUid = omTrgClass.UniqueId;
								diffFound = true;
								//  check if the oldAssociation is the parent or child association side
								String infoDif1 = associationDiff.getRelationItemInfo(newAssociation, OMAssociationDifference_Fields.OM_ROLE_SIDE);
								if (infoDif1 == OMAssociationDifference_Fields.OM_PARENT) 
								{
									//  check for parent association
									if (isAssociationSupplierPropertyEqual(oldAssociation, newAssociation) == false)
									{
										associationDiff = new OMAssociationDifference(oldAssociation, newAssociation, m_options);
										associationDiff.ClassName = omTrgClass.Name;
										associationDiff.ClassUid = omTrgClass.UniqueId;
										associationDiff.ParentDiffOnly = true;
										classDiff.addOMAssociationDifference(associationDiff);
									}
									// that means the oldAssociation is the parent side, and new for child
									associationDiff = new OMAssociationDifference(oldAssociation, null, m_options);
									associationDiff.ClassName = omTrgClass.Name;
									associationDiff.ClassUid = omTrgClass.UniqueId;
									associationDiff.ChildDiffOnly = true;
									classDiff.addOMAssociationDifference(associationDiff);
								}
								else
								{
									if (isAssociationClientPropertyEqual(oldAssociation, newAssociation) == false)
									{
										// check for child association
										// that means the oldAssociation is the child side, and new for parent
										associationDiff = new OMAssociationDifference(oldAssociation, newAssociation, m_options);
										associationDiff.ClassName = omTrgClass.Name;
										associationDiff.ClassUid = omTrgClass.UniqueId;
										associationDiff.ChildDiffOnly = true;
										classDiff.addOMAssociationDifference(associationDiff);
									}
									associationDiff = new OMAssociationDifference(oldAssociation, null, m_options);
									associationDiff.ClassName = omTrgClass.Name;
									associationDiff.ClassUid = omTrgClass.UniqueId;
									associationDiff.ParentDiffOnly = true;
									classDiff.addOMAssociationDifference(associationDiff);
								}
							}
							else if (newAssociation.SelfRelation == true)
							{
								// Mirror case for a self-relation only in the second class. The
								// first class's role side decides which end is compared, and the
								// uncompared end is reported as one-sided from the second class.
								OMAssociationDifference associationDiff = new OMAssociationDifference(oldAssociation, newAssociation, m_options);
								associationDiff.ClassName = omTrgClass.Name;
								associationDiff.ClassUid = omTrgClass.UniqueId;
								diffFound = true;
								//  check if the oldAssociation is the parent or child association side
								String infoDif2 = associationDiff.getRelationItemInfo(oldAssociation, OMAssociationDifference_Fields.OM_ROLE_SIDE);
								if (infoDif2 == OMAssociationDifference_Fields.OM_PARENT)  
								{
									//  check for parent association
									if (isAssociationSupplierPropertyEqual(oldAssociation, newAssociation) == false)
									{
										associationDiff = new OMAssociationDifference(oldAssociation, newAssociation, m_options);
										associationDiff.ClassName = omTrgClass.Name;
										associationDiff.ClassUid = omTrgClass.UniqueId;
										associationDiff.ParentDiffOnly = true;
										classDiff.addOMAssociationDifference(associationDiff);
									}
									// that means the oldAssociation is the parent side, and new for child
									associationDiff = new OMAssociationDifference(null, newAssociation, m_options);
									associationDiff.ClassName = omTrgClass.Name;
									associationDiff.ClassUid = omTrgClass.UniqueId;
									associationDiff.ChildDiffOnly = true;
									classDiff.addOMAssociationDifference(associationDiff);
								}
								else
								{
									//  check for client association
									if (isAssociationClientPropertyEqual(oldAssociation, newAssociation) == false)
									{
										// that means the oldAssociation is the child side, and new for parent
										associationDiff = new OMAssociationDifference(oldAssociation, newAssociation, m_options);
										associationDiff.ClassName = omTrgClass.Name;
										associationDiff.ClassUid = omTrgClass.UniqueId;
										associationDiff.ChildDiffOnly = true;
										classDiff.addOMAssociationDifference(associationDiff);
									}
									associationDiff = new OMAssociationDifference(null, newAssociation, m_options);
									associationDiff.ClassName = omTrgClass.Name;
									associationDiff.ClassUid = omTrgClass.UniqueId;
									associationDiff.ParentDiffOnly = true;
									classDiff.addOMAssociationDifference(associationDiff);
								}
							}
							else
							{
								// Neither association is a self-relation. A difference is added
								// only when both share the same role side: as a supplier mismatch
								// on the parent side, or otherwise as a client mismatch.
								OMAssociationDifference associationDiff = new OMAssociationDifference(oldAssociation, newAssociation, m_options);
								associationDiff.ClassName = omTrgClass.Name;
								associationDiff.ClassUid = omTrgClass.UniqueId;
	
								String infoDif1 = associationDiff.getRelationItemInfo(oldAssociation, OMAssociationDifference_Fields.OM_ROLE_SIDE);
								String infoDif2 = associationDiff.getRelationItemInfo(newAssociation, OMAssociationDifference_Fields.OM_ROLE_SIDE);
	
								if (infoDif1.Equals(infoDif2))
									if (infoDif1 == OMAssociationDifference_Fields.OM_PARENT && isAssociationSupplierPropertyEqual(oldAssociation, newAssociation) == false)
									{
									classDiff.addOMAssociationDifference(associationDiff); 
									diffFound = true;
								}
									else if (isAssociationClientPropertyEqual(oldAssociation, newAssociation) == false)
									{
										classDiff.addOMAssociationDifference(associationDiff);
										diffFound = true;
									}
							}
							// Catch-all for associations whose properties differ but produced no
							// end-specific entry, for example when only the comment changed or the
							// role sides disagree; one plain difference is recorded.
							if (diffFound == false)
							{
								OMAssociationDifference associationDiff = new OMAssociationDifference(oldAssociation, newAssociation, m_options);
								associationDiff.ClassName = omTrgClass.Name;
								associationDiff.ClassUid = omTrgClass.UniqueId;
								classDiff.addOMAssociationDifference(associationDiff);
								diffFound = true;
							}
							rc = true;
						}
					}
					
                    //  Association only appears in NEW class
					else
					{
						// A one-sided self-relation is reported twice, once child-only and once
						// parent-only, so both ends appear.
						if (newAssociation.SelfRelation == true)
						{
							OMAssociationDifference associationDiff = new OMAssociationDifference(null, newAssociation, m_options);
							associationDiff.ClassName = omTrgClass.Name;
							associationDiff.ClassUid = omTrgClass.UniqueId;
							associationDiff.ChildDiffOnly = true;
							classDiff.addOMAssociationDifference(associationDiff);
							associationDiff = new OMAssociationDifference(null, newAssociation, m_options);
							associationDiff.ClassName = omTrgClass.Name;
							associationDiff.ClassUid = omTrgClass.UniqueId;
							associationDiff.ParentDiffOnly = true;
							classDiff.addOMAssociationDifference(associationDiff);
						}
						else
						{
							OMAssociationDifference associationDiff = new OMAssociationDifference(null, newAssociation, m_options);
							associationDiff.ClassName = omTrgClass.Name;
							associationDiff.ClassUid = omTrgClass.UniqueId;
							classDiff.addOMAssociationDifference(associationDiff);
						}
						rc = true;
					}
				}
				
				// Second pass: associations present only in the first class are reported as
				// one-sided from it, split in two for self-relations.
				associations = omSrcClass.associationKeys();
				while (associations.MoveNext())
				{
					String uid = (String) associations.Current;
					
					IObjectModelAssociationElement newAssociation = omTrgClass.findAssociation(uid);
					IObjectModelAssociationElement oldAssociation = omSrcClass.findAssociation(uid);
					
					if (newAssociation == null)
					{
						if (oldAssociation.SelfRelation == true)
						{
							OMAssociationDifference associationDiff = new OMAssociationDifference(oldAssociation, null, m_options);
							associationDiff.ClassName = omSrcClass.Name;
							associationDiff.ClassUid = omTrgClass.UniqueId;
							associationDiff.ChildDiffOnly = true;
							classDiff.addOMAssociationDifference(associationDiff);
							associationDiff = new OMAssociationDifference(oldAssociation, null, m_options);
							associationDiff.ClassName = omSrcClass.Name;
							associationDiff.ClassUid = omTrgClass.UniqueId;
							associationDiff.ParentDiffOnly = true;
							classDiff.addOMAssociationDifference(associationDiff);
						}
						else
						{
							OMAssociationDifference associationDiff = new OMAssociationDifference(oldAssociation, null, m_options);
							associationDiff.ClassName = omSrcClass.Name;
							associationDiff.ClassUid = omTrgClass.UniqueId;
							classDiff.addOMAssociationDifference(associationDiff);
						}
					}
				}
			}
			else
			{
				IObjectModelClassElement omClass = null;
				
				if (omSrcClass == null)
					omClass = omSrcClass;
				else
					omClass = omTrgClass;
				
				if (omClass != null)
				{
					System.Collections.IEnumerator associations = omClass.associationKeys();
					while (associations.MoveNext())
					{
						
						String uid = (String) associations.Current;
						IObjectModelAssociationElement association = omClass.findAssociation(uid);
						OMAssociationDifference associationDiff;
						
						if (omSrcClass == null)
							associationDiff = new OMAssociationDifference(null, association, m_options);
						else
							associationDiff = new OMAssociationDifference(association, null, m_options);
						
						associationDiff.ClassName = omClass.Name;
						associationDiff.ClassUid = omClass.UniqueId;
						classDiff.addOMAssociationDifference(associationDiff);
						rc = true;
					}
				}
			}

			return rc;
		}
		
		/// <summary>
		/// Only comments are compared, case-sensitively. If either class is null, the two count as
		/// equal.
		/// </summary>
		private bool isClassPropertyEqual(IObjectModelClassElement omSrcClass, IObjectModelClassElement omTrgClass)
		{
			// If compare return true, we report that there's NO difference b/w OM Classes.
			// Thus, we return "true" when there's NO difference found.
			if (omSrcClass != null && omTrgClass != null)
			{
				//  Note we don't compare Stereotype
				if (omSrcClass.Comment.Equals(omTrgClass.Comment) == false)
					return false;
			}
			return true;
		}
		
		/// <summary>
		/// The comment must match exactly, the default value ignoring case, and the primary key
		/// flag exactly. Types differ only when both the native and the language types differ
		/// ignoring case. Native INTEGER against INT with language int on both sides counts as
		/// equal.
		/// </summary>
		private bool isAttributePropertyEqual(IObjectModelAttributeElement omSrcAttribute, IObjectModelAttributeElement omTrgAttribute)
		{
			// If compare return true, we report that there's NO difference b/w OM Attributes.
			// Thus, we return "true" when there's NO difference found.
			
			if (omSrcAttribute != null && omTrgAttribute != null)
			{
				if ((omSrcAttribute.Comment.Equals(omTrgAttribute.Comment) == false) || (omSrcAttribute.DefaultValue.ToUpper().Equals(omTrgAttribute.DefaultValue.ToUpper()) == false) || (omSrcAttribute.PrimaryKey != omTrgAttribute.PrimaryKey))
					return false;
				
				if (omSrcAttribute.NativeType.ToUpper().Equals(omTrgAttribute.NativeType.ToUpper()) == false)
					if (omSrcAttribute.LanguageType.ToUpper().Equals(omTrgAttribute.LanguageType.ToUpper()) == false)
						return false;

			}
			return true;
		}
		
		/// <summary>
		/// Checks the comment exactly and both end uids ignoring case, then each end's role
		/// properties through the two end checks.
		/// </summary>
		private bool isAssociationPropertyEqual(IObjectModelAssociationElement omSrcAssoc, IObjectModelAssociationElement omTrgAssoc)
		{
			// If compare return true, we report that there's NO difference b/w OM Associations.
			// Thus, we return "true" when there's NO difference found.
			
			if ((omSrcAssoc != null) && (omTrgAssoc != null))
			{
				if ((omSrcAssoc.Comment.Equals(omTrgAssoc.Comment) == false) || (omSrcAssoc.SupplierUid.ToUpper().Equals(omTrgAssoc.SupplierUid.ToUpper()) == false) || (omSrcAssoc.ClientUid.ToUpper().Equals(omTrgAssoc.ClientUid.ToUpper()) == false))
					return false;
				
				if ((isAssociationSupplierPropertyEqual(omSrcAssoc, omTrgAssoc) == false) || (isAssociationClientPropertyEqual(omSrcAssoc, omTrgAssoc) == false))
					return false;
			}
			return true;
		}
		
		/// <summary>
		/// Client end: role name and multiplicity, plus the supplier uid, all compared ignoring
		/// case.
		/// </summary>
		private bool isAssociationClientPropertyEqual(IObjectModelAssociationElement omSrcAssoc, IObjectModelAssociationElement omTrgAssoc)
		{
			// If compare return true, we report that there's NO difference b/w OM Associations.
			// Thus, we return "true" when there's NO difference found.
			
			if ((omSrcAssoc != null) && (omTrgAssoc != null))
			{
				if ((omSrcAssoc.ClientRoleName.ToUpper().Equals(omTrgAssoc.ClientRoleName.ToUpper()) == false) || (omSrcAssoc.ClientMultiplicity.ToUpper().Equals(omTrgAssoc.ClientMultiplicity.ToUpper()) == false) || (omSrcAssoc.SupplierUid.ToUpper().Equals(omTrgAssoc.SupplierUid.ToUpper()) == false))
					return false;
			}
			return true;
		}
		
		/// <summary>
		/// Supplier end: role name and multiplicity, plus the client uid, all compared ignoring
		/// case.
		/// </summary>
		private bool isAssociationSupplierPropertyEqual(IObjectModelAssociationElement omSrcAssoc, IObjectModelAssociationElement omTrgAssoc)
		{
			// If compare return true, we report that there's NO difference b/w OM Associations.
			// Thus, we return "true" when there's NO difference found.
			
			if ((omSrcAssoc != null) && (omTrgAssoc != null))
			{
				if ((omSrcAssoc.SupplierRoleName.ToUpper().Equals(omTrgAssoc.SupplierRoleName.ToUpper()) == false) || (omSrcAssoc.SupplierMultiplicity.ToUpper().Equals(omTrgAssoc.SupplierMultiplicity.ToUpper()) == false) || (omSrcAssoc.ClientUid.ToUpper().Equals(omTrgAssoc.ClientUid.ToUpper()) == false))
					return false;
			}
			return true;
		}
		
		/// <summary>
		/// Flattens class differences into one array in list order: for each class, property items
		/// first, then attribute items, then association items. Returns null when there are no
		/// class differences or when they yield no items.
		/// </summary>
		private ITransformationDifferenceItem[] writeDifferenceToTransDiffItem()
		{
			
			if (TableDifferenceList.Count == 0)
				return null;
            
            ITransformationDifferenceItem[] m_tranDiffItems = null;
			System.Collections.IEnumerator enum_Renamed = TableDifferenceList.GetEnumerator();
			while (enum_Renamed.MoveNext())
			{
				OMClassDifference classDiff = (OMClassDifference) enum_Renamed.Current;
				if (classDiff.hasPropertyDifference() == true)
				{
					writeTableClassITransDiffItem(classDiff);
					// Property items already identify the class, so the single class header item
					// that the attribute and association writers would otherwise add is switched
					// off.
					classDiff.IsClassITransDiffItemNeeded = false;
				}
					
				if (classDiff.hasAttributeDifference() == true)
					writeColumnAttributeITransDiffItem(classDiff);
				if (classDiff.hasAssociationDifference() == true)
					writeRelationAssociationITransDiffItem(classDiff);	
			}
			
			if (m_vITransDiffItems.Count < 1)
				return null;
			
            // The array is typed as the concrete item class, so every element stored in it must be
            // a TransformationDifferenceItem at run time.
            m_tranDiffItems = new TransformationDifferenceItem[m_vITransDiffItems.Count];
			for (int i = 0; i < m_vITransDiffItems.Count; i++)
                m_tranDiffItems[i] = (ITransformationDifferenceItem)m_vITransDiffItems[i];
            
            // Clearing the accumulator means a later call starts with none of this call's items.
            if (m_vITransDiffItems != null && m_vITransDiffItems.Count > 0 )
            m_vITransDiffItems.RemoveRange(0, m_vITransDiffItems.Count);


            return m_tranDiffItems;
		}
		
		//  Creating ITransformationDifference based on class
		//  side for Table vs. OM difference for all the Table events
		private void writeTableClassITransDiffItem(OMClassDifference classDiff)
		{
			if (classDiff.hasPropertyDifference() == false)
				return;
			
			System.Collections.IEnumerator enum_Renamed = classDiff.OMClassPropertyDifference.GetEnumerator();
			while (enum_Renamed.MoveNext())
			{
				
				OMClassPropertyDifference classPropDiff = (OMClassPropertyDifference) enum_Renamed.Current;
				ArrayList aTiD;
				// A one-sided property difference, for a new or removed class, is written with
				// writeClassUnique. A change with both sides present is written with
				// writeClassDifference.
				if (classPropDiff.SourceUnique == true || classPropDiff.TargetUnique == true)
				{
					aTiD = classPropDiff.writeClassUnique();
					for (int i = 0; i < aTiD.Count; i++)
                        m_vITransDiffItems.Add((ITransformationDifferenceItem)aTiD[i]);
				}
				else
				{
					aTiD = classPropDiff.writeClassDifference();
					for (int i = 0; i < aTiD.Count; i++)
                        m_vITransDiffItems.Add((ITransformationDifferenceItem)aTiD[i]);
				}

                if (aTiD!=null && aTiD.Count>0)
                    aTiD.RemoveRange(0, aTiD.Count);
				
			}

            // The property differences are emptied once written, so the class difference gives up
            // its entries here.
            if (classDiff.OMClassPropertyDifference != null)
                classDiff.OMClassPropertyDifference.RemoveRange(0, classDiff.OMClassPropertyDifference.Count);
		}
		
		//  Creating ITransformationDifference based on ATTRIBUTE
		//  side for Column vs. Attribute difference for all the Column events
		private void writeColumnAttributeITransDiffItem(OMClassDifference classDiff)
		{
			if (classDiff.hasAttributeDifference() == false)
				return;
			
			System.Collections.IEnumerator enum_Renamed = classDiff.OMAttributeDifference.GetEnumerator();
			bool bAddedTableClassDiff = false;
			while (enum_Renamed.MoveNext())
			{
				
				OMAttributeDifference attrDiff = (OMAttributeDifference) enum_Renamed.Current;
				// Before the first attribute item of a class that still needs a header, one header
				// item naming the class is written. The flag is then cleared so association items
				// do not repeat it.
				if (classDiff.IsClassITransDiffItemNeeded == true && bAddedTableClassDiff == false)
				{
					//  Add one single Table Class Difference Item for given colume
					//  before we create a case for the specific Column Difference Item
					writeSingleTableClassITransDiffItem(classDiff);
					bAddedTableClassDiff = true;
					classDiff.IsClassITransDiffItemNeeded = false;
				}
				ArrayList aTiD;
				// One-sided attribute differences go through writeAttributeUnique, and changed
				// ones through writeAttributeDifference.
				if (attrDiff.SourceUnique == true || attrDiff.TargetUnique == true)
				{
					aTiD = attrDiff.writeAttributeUnique();
					for (int i = 0; i < aTiD.Count; i++)
                        m_vITransDiffItems.Add((ITransformationDifferenceItem)aTiD[i]);
					
				}
				else
				{
					aTiD = attrDiff.writeAttributeDifference();
					for (int i = 0; i < aTiD.Count; i++)
                        m_vITransDiffItems.Add((ITransformationDifferenceItem)aTiD[i]);
				}

                if (aTiD != null && aTiD.Count > 0)
                    aTiD.RemoveRange(0, aTiD.Count);
				
			}

            if (classDiff.OMAttributeDifference != null)
                classDiff.OMAttributeDifference.RemoveRange(0, classDiff.OMAttributeDifference.Count);
				
		}
		
		//  Creating ITransformationDifference based on Association
		//  side for Relationship vs. Association difference for all the Relationship events
		private void writeRelationAssociationITransDiffItem(OMClassDifference classDiff)
		{
			if (classDiff.hasAssociationDifference() == false)
				return;
			
			System.Collections.IEnumerator enum_Renamed = classDiff.OMAssociationDifference.GetEnumerator();
			bool bAddedTableClassDiff = false;
			while (enum_Renamed.MoveNext())
			{
				
				OMAssociationDifference associDiff = (OMAssociationDifference) enum_Renamed.Current;
				if (classDiff.IsClassITransDiffItemNeeded == true && bAddedTableClassDiff == false)
				{
					//  Add one single Table Class Difference Item for given colume
					//  before we create a case for the specific Column Difference Item
					writeSingleTableClassITransDiffItem(classDiff);
					bAddedTableClassDiff = true;
					classDiff.IsClassITransDiffItemNeeded = false;
				}
				ArrayList aTiD = null;
				// Same split as for attributes: one-sided associations use writeAssociationUnique,
				// and changed ones use writeAssociationDifference.
				if (associDiff.SourceUnique == true || associDiff.TargetUnique == true)
				{
					aTiD = associDiff.writeAssociationUnique();
					for (int i = 0; i < aTiD.Count; i++)
                        m_vITransDiffItems.Add((ITransformationDifferenceItem)aTiD[i]);

				}
				else
				{
					aTiD = associDiff.writeAssociationDifference();
					for (int i = 0; i < aTiD.Count; i++)
                        m_vITransDiffItems.Add((ITransformationDifferenceItem)aTiD[i]);
				}

                if (aTiD != null && aTiD.Count > 0)
                    aTiD.RemoveRange(0, aTiD.Count);
				
			}

            if (classDiff.OMAssociationDifference != null)
                classDiff.OMAssociationDifference.RemoveRange(0, classDiff.OMAssociationDifference.Count);
		}
		
		//  Creating ITransformationDifference based on class
		//  side for Table difference for single Column event
		//  called only once if Column event exits for Class Difference
		private void  writeSingleTableClassITransDiffItem(OMClassDifference classDiff)
		{
            // The header item carries only the class-difference type and the data model and object
            // model class names.
            ITransformationDifferenceItem transDiffItem = new TransformationDifferenceItem();
			transDiffItem.setType(OMClassDifference_Fields.TRANSDIFFITEM_TYPE);
			transDiffItem.DMValue = classDiff.DMClassName;
			transDiffItem.OMValue = classDiff.OMClassName;
			m_vITransDiffItems.Add(transDiffItem);
		}
		
		/// <summary>
		/// Class element named after the table and keyed by the table's own unique identity rather
		/// than its traceability id. Any exception yields null.
		/// </summary>
		private IObjectModelClassElement transferDM2OMElement(ITable table)
		{
			
			IObjectModelClassElement omClass = null;
			
			try
			{
				String tableUid = table.getUniqueIdentity().Identifier;
				omClass = new ObjectModelClassElement(table.getName(), tableUid, "");
				omClass.Comment = table.getComment();
			}
			catch (System.Exception)
			{
			}
			return omClass;
		}
		
		/// <summary>
		/// Any exception is swallowed. If it happens before the element is constructed, the caller
		/// gets null, which processNewItems skips.
		/// </summary>
		private IObjectModelAttributeElement transferDM2OMElement(IColumn column, String assignedLanguage)
		{
			
			IObjectModelAttributeElement omAttribute = null;
			
			try
			{
				
				String uid = column.getUniqueIdentity().Identifier;
				String tableUid = column.getOwningEntity().getUniqueIdentity().Identifier;
				// The raw data type name is kept as the native type alongside the resolved
				// language type, and isAttributePropertyEqual compares the two as a pair.
				String nativeType = column.DataTypeName;
				String langType = resolveNativeDataTypeToLanguageType(column, assignedLanguage);

				omAttribute = new ObjectModelAttributeElement(langType, column.getName(), uid, tableUid);
				omAttribute.Comment = column.getComment();
				omAttribute.NativeType = nativeType;
				omAttribute.DefaultValue = column.DefaultValue;
				omAttribute.PrimaryKey = column.PartOfPrimaryKey;
			}
			catch (System.Exception)
			{
			}
			return omAttribute;
		}
		
		/// <summary>
		/// The supplier is the parent (unique constraint) table and the client is the child
		/// (reference constraint) table. Identifying relationships become composite.
		/// </summary>
		private IObjectModelAssociationElement transferDM2OMElement(IRelationship relationship)
		{
			
			IObjectModelAssociationElement omAssociation = null;
			
			try
			{
				
				ITable parentTable = relationship.getUniqueConstraintOwningTable();
				ITable childTable = relationship.getReferenceConstraintOwningTable();
				
				String parentUid = parentTable.getUniqueIdentity().Identifier;
				String childUid = childTable.getUniqueIdentity().Identifier;
				String uid = relationship.getUniqueIdentity().Identifier;
				
				omAssociation = new ObjectModelAssociationElement(uid, parentTable.getName(), childTable.getName(), parentUid, childUid);
				omAssociation.Name = relationship.getName();
				omAssociation.Comment = relationship.getComment();
				omAssociation.Composite = relationship.IdentifyingRelationship;
				omAssociation.ClientRoleName = relationship.getReferenceConstraintRoleName();
				omAssociation.SupplierRoleName = relationship.getUniqueConstraintRoleName();
				
				// Supplier multiplicity is 0..1 when the parent role allows zero, and exactly one
				// otherwise.
				if (relationship.UniqueConstraintRoleMultiplicityZeroToOne)
					omAssociation.SupplierMultiplicity = Cardinality_Fields.CARDINALITY_ZERO_TO_ONE;
				else
					omAssociation.SupplierMultiplicity = Cardinality_Fields.CARDINALITY_ONE;
				
				// Client multiplicity with an upper bound is written as lower..upper, so lower 0
				// and upper 5 give 0..5. Without an upper bound, lower bound 1 gives one-or-more,
				// and any other lower bound, 0 or 2 alike, gives zero-or-more.
				int lowerBoundary = relationship.getReferenceConstraintRoleMultiplicityLowerBound();
				String multiplicity;
				if (relationship.isReferenceConstraintRoleMultiplicityUpperBound())
				{
					int upperBoundary = relationship.getReferenceConstraintRoleMultiplicityUpperBound();
					multiplicity = lowerBoundary + ".." + upperBoundary;
				}
				else
				{
					if (lowerBoundary == 1)
						multiplicity = Cardinality_Fields.CARDINALITY_ONE_OR_MORE;
					else
						multiplicity = Cardinality_Fields.CARDINALITY_ZERO_OR_MORE;
				}
				omAssociation.ClientMultiplicity = multiplicity;
			}
			catch (System.Exception)
			{
			}
			return omAssociation;
		}
		
		private void  LogMessage(int messageId)
		{
            // The services object is cast to ITransformationAndSynchronizationServices. If it does
            // not implement that interface, the cast throws InvalidCastException.
            m_userInteractionConnection.writeLogMessage((ITransformationAndSynchronizationServices)m_services, messageId);
		}
		
		private void  LogMessage(int messageId, String[] params_Renamed)
		{
            m_userInteractionConnection.writeLogMessage((ITransformationAndSynchronizationServices)m_services, messageId, params_Renamed);
		}
		
		private void  ErrorMessage(String message, String caption)
		{
			// Writes only the message text to standard output.
			Console.Out.WriteLine(message);
		}
		
		//  Inner Classes  ##############################################################
		
		/// <summary> Inner Class for resolving Relationship</summary>
		private class RelationshipConsumer : IRelationshipConsumer
		{
			private void  InitBlock(DataModelToObjectModelComparisonVisitor enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public DataModelToObjectModelComparisonVisitor Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private DataModelToObjectModelComparisonVisitor enclosingInstance;
			private ArrayList m_relationshipVector = null;
			
			/// <summary>
			/// The caller's list is stored by reference, so every consumed relationship lands
			/// directly in it, in the order the enumeration supplies them.
			/// </summary>
			public RelationshipConsumer(DataModelToObjectModelComparisonVisitor enclosingInstance, ArrayList relationshipVector)
			{
				InitBlock(enclosingInstance);
				m_relationshipVector = relationshipVector;
			}
			
            public virtual void consumeRelationship(IRelationship relationship)
			{
				m_relationshipVector.Add(relationship);
			}
		}
		
		/// <summary> Inner Class for resolving Column</summary>
		private class ColumnConsumer : IColumnConsumer
		{
			private void  InitBlock(DataModelToObjectModelComparisonVisitor enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public DataModelToObjectModelComparisonVisitor Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private DataModelToObjectModelComparisonVisitor enclosingInstance;
			private ArrayList m_columnVector = null;
			
			/// <summary>
			/// The caller's list is stored by reference, so every consumed column lands directly in
			/// it, in enumeration order. The same consumer type serves both table column
			/// enumeration and constraint condition enumeration.
			/// </summary>
			public ColumnConsumer(DataModelToObjectModelComparisonVisitor enclosingInstance, ArrayList columnVector)
			{
				InitBlock(enclosingInstance);
				m_columnVector = columnVector;
			}
			
			public virtual void  consumeColumn(IColumn column)
			{
				m_columnVector.Add(column);
			}
		}
    }
}
