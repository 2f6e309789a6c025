using System;
using System.Collections;
using com.rational.rose.dm.core.collaboration.model.store;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.collaboration.model.core.data.types.conversion;
using com.rational.rose.dm.core.collaboration.model.core.data.types.resolution;
using com.rational.rose.dm.core.collaboration.model.core.data.types.definition;
using com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.language;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel;
using com.rational.rose.dm.core.user.messageID;
using com.rational.rose.dm.core.feature.invocation.construction;
using com.rational.rose.dm.core.feature.services.transformation.interaction;

namespace com.rational.rose.dm.core.feature.services.transformation
{
	/// <summary> The {@link IDataModelVisitor} that transforms a schema of the data model into the
	/// classes, attributes and associations of a destination object model package: a table becomes
	/// a persistent class (named with the class name prefix), a column an attribute of the class's
	/// language type, a relationship an association between the classes of its two tables, a link
	/// table between two parents (keyed by their keys only, or with qualifier keys) an association
	/// between the parents, and a check constraint enforcing a list of values an ENUM class.
	/// Elements transformed before are found again through their traceability links and updated.
	/// </summary>
	public class DataModelToObjectModelTransformationVisitor : DataModelVisitor, IDataModelGuardianFirstVisitor, IDataModelVisitor
	{
		private const string ENUM_STEREOTYPE = "ENUM";

		//traceability link source types, as the object model to data model transformation uses them
		private const sbyte LINK_TYPE_CREATED_BY = 0;
		private const sbyte LINK_TYPE_DERIVED = 2;

		private IOMPackage m_destinationObjectModelPackage = null;
		private TransformationAndSynchronizationServices m_services = null;
		private IUserInteractionConnection m_userInteractionConnection = null;
		private IDataModelToObjectModelTransformationOptions m_options = null;

		/// <summary> The elements of the destination package before the transformation.</summary>
		private ObjectModelElementMap m_preTransformationMap = null;
		/// <summary> The elements the transformation made or updated, by unique id.</summary>
		private ObjectModelElementMap m_postTransformationMap = null;
		/// <summary> The class of each transformed table, keyed by the table's unique identity.</summary>
		private Hashtable m_tableClasses = null;
		private ArrayList m_lookupTableVector = null;

		public DataModelToObjectModelTransformationVisitor(IOMPackage destinationObjectModelPackage, TransformationAndSynchronizationServices services, IDataModelToObjectModelTransformationOptions options)
		{
			m_destinationObjectModelPackage = destinationObjectModelPackage;
			m_services = services;
			m_userInteractionConnection = services.UserInteractionConnection;
			m_options = options;
			m_preTransformationMap = new ObjectModelElementMap(destinationObjectModelPackage);
			m_postTransformationMap = new ObjectModelElementMap();
			m_tableClasses = new Hashtable();
			m_lookupTableVector = new ArrayList(10);
		}

		/// <summary> Visit a Table Element: the table's class is found through its traceability
		/// link, or added to the destination package.</summary>
		override public void visit(ITable table)
		{
			ILookupTable lookupTable = createLookupTable(table);
			if (lookupTable != null)
			{
				m_lookupTableVector.Add(lookupTable);
				// A pure link table (or one with qualifier keys only) becomes an association, not
				// a class.
				if (lookupTable.Type == lookupTypeEnum_Fields.N2N_ASSOCIATION || lookupTable.Type == lookupTypeEnum_Fields.QUALIFIED_ASSOCIATION)
					return;
			}

			IOMClass omClass = findLinkedClass(table);
			if (omClass == null)
			{
				System.String className = createObjectModelClassName(table.getName());
				omClass = m_destinationObjectModelPackage.getClass(className);
				if (omClass.Null)
					omClass = m_destinationObjectModelPackage.addClass(className);
			}
			omClass.Persistent = true;
			if (table.getComment() != null && table.getComment().Length > 0)
				omClass.Comment = table.getComment();

			System.String classUID = omClass.UniqueId;
			table.TraceabilityLink = TraceabilityLinkFactory.createTraceabilityLink(UniqueIdentityFactory.createUniqueIdentity(classUID), LINK_TYPE_CREATED_BY);
			SupportClass.PutElement(m_tableClasses, table.getUniqueIdentity().Identifier, omClass);
			m_postTransformationMap.addElement(classUID, new ObjectModelElement(ObjectModelElementType.CLASS, ""));
		}

		/// <summary> Visit a Column Element: a column that is not part of a foreign key becomes an
		/// attribute of its table's class; primary key columns only when the options include them,
		/// as object identity attributes.</summary>
		override public void visit(IColumn column)
		{
			if (column.PartOfForeignKey)
				return;
			if (column.PartOfPrimaryKey && !m_options.PrimaryKeysIncluded)
				return;
			if (column.isDerived())
				return;
			if (isAssociationQualifier(column))
				return;

			IEntity owningEntity = column.getOwningEntity();
			IOMClass omClass = (IOMClass) m_tableClasses[owningEntity.getUniqueIdentity().Identifier];
			if (omClass == null)
				return;

			IOMAttribute attribute = null;
			if (column.hasTraceabilityLink())
			{
				attribute = omClass.getAttributeWithUnqueId(column.TraceabilityLink.SourceUniqueIdentity.Identifier);
				if (attribute.Null)
					attribute = null;
			}
			if (attribute == null)
			{
				attribute = omClass.getAttribute(column.getName());
				if (attribute.Null)
					attribute = omClass.addAttribute(column.getName());
			}

			System.String languageType = resolveNativeDataTypeToLanguageType(column, omClass.AssignedLanguage);
			if (languageType.Length > 0)
				attribute.Type = languageType;
			if (column.getComment() != null && column.getComment().Length > 0)
				attribute.Comment = column.getComment();
			if (column.DefaultValue != null && column.DefaultValue.Length > 0)
				attribute.InitialValue = column.DefaultValue;
			if (column.PartOfPrimaryKey)
				attribute.setObjectIdentity(true);

			System.String attributeUID = attribute.UniqueId;
			column.TraceabilityLink = TraceabilityLinkFactory.createTraceabilityLink(UniqueIdentityFactory.createUniqueIdentity(attributeUID), LINK_TYPE_DERIVED);
			m_postTransformationMap.addElement(attributeUID, new ObjectModelElement(ObjectModelElementType.ATTRIBUTE, omClass.UniqueId));
		}

		/// <summary> Visit a Relationship Element: an explicit relationship between two transformed
		/// tables becomes an association from the parent's class (the unique constraint side) to
		/// the child's; the two relationships of a link table become one many to many association
		/// between the two parents.</summary>
		override public void visit(IRelationship relationship)
		{
			if (!relationship.isExplicitRelationship())
				return;

			ITable childTable = relationship.getReferenceConstraintOwningTable();
			ITable parentTable = relationship.getUniqueConstraintOwningTable();
			ILookupTable lookupTable = getLookupTable(childTable);
			if (lookupTable != null && (lookupTable.Type == lookupTypeEnum_Fields.N2N_ASSOCIATION || lookupTable.Type == lookupTypeEnum_Fields.QUALIFIED_ASSOCIATION))
			{
				// Both relationships of the link table are visited; the association is made once.
				if (lookupTable.hasBeenProcessed())
					return;
				lookupTable.setAsProcessed();
				IOMClass classA = (IOMClass) m_tableClasses[lookupTable.RelationshipWithParentA.getUniqueConstraintOwningTable().getUniqueIdentity().Identifier];
				IOMClass classB = (IOMClass) m_tableClasses[lookupTable.RelationshipWithParentB.getUniqueConstraintOwningTable().getUniqueIdentity().Identifier];
				if (classA == null || classB == null)
					return;
				IOMAssociation association = findLinkedAssociation(lookupTable.DataModelTable);
				if (association == null)
					association = classA.addAssociation(classB.Name);
				association.Name = lookupTable.DataModelTable.getName();
				association.RoleA.Multiplicity = Cardinality_Fields.CARDINALITY_ZERO_OR_MORE;
				association.RoleB.Multiplicity = Cardinality_Fields.CARDINALITY_ZERO_OR_MORE;
				if (lookupTable.Type == lookupTypeEnum_Fields.QUALIFIED_ASSOCIATION)
				{
					IOMRole qualifiedRole = roleOf(association, classB, association.RoleA);
					foreach (IColumn keyColumn in lookupTable.KeyQualifierVector)
						if (!containsKeyQualifier(qualifiedRole, keyColumn.getName()))
							qualifiedRole.addKeyQualifier(keyColumn.getName(), resolveNativeDataTypeToLanguageType(keyColumn, classB.AssignedLanguage));
				}
				System.String linkUID = association.UniqueId;
				lookupTable.DataModelTable.TraceabilityLink = TraceabilityLinkFactory.createTraceabilityLink(UniqueIdentityFactory.createUniqueIdentity(linkUID), LINK_TYPE_DERIVED);
				m_postTransformationMap.addElement(linkUID, new ObjectModelElement(ObjectModelElementType.ASSOCIATION, ""));
				return;
			}

			IOMClass parentClass = (IOMClass) m_tableClasses[parentTable.getUniqueIdentity().Identifier];
			IOMClass childClass = (IOMClass) m_tableClasses[childTable.getUniqueIdentity().Identifier];
			if (parentClass == null || childClass == null)
				return;

			IOMAssociation omAssociation = findLinkedAssociation(relationship);
			if (omAssociation == null)
				omAssociation = parentClass.addAssociation(childClass.Name);
			if (relationship.getName() != null && relationship.getName().Length > 0)
				omAssociation.Name = relationship.getName();
			if (relationship.getComment() != null && relationship.getComment().Length > 0)
				omAssociation.Comment = relationship.getComment();

			// The role at the parent's class holds how many parents a child has, the role at the
			// child's class how many children a parent has.
			IOMRole parentRole = omAssociation.RoleA;
			IOMRole childRole = omAssociation.RoleB;
			if (parentRole.ParentClass.UniqueId != parentClass.UniqueId || childRole.ParentClass.UniqueId != childClass.UniqueId)
			{
				parentRole = omAssociation.RoleB;
				childRole = omAssociation.RoleA;
			}
			if (relationship.UniqueConstraintRoleMultiplicityZeroToOne)
				parentRole.Multiplicity = Cardinality_Fields.CARDINALITY_ZERO_TO_ONE;
			else
				parentRole.Multiplicity = Cardinality_Fields.CARDINALITY_ONE;
			int lowerBoundary = relationship.getReferenceConstraintRoleMultiplicityLowerBound();
			if (relationship.isReferenceConstraintRoleMultiplicityUpperBound())
			{
				int upperBoundary = relationship.getReferenceConstraintRoleMultiplicityUpperBound();
				childRole.Multiplicity = (lowerBoundary == upperBoundary) ? System.Convert.ToString(upperBoundary) : lowerBoundary + ".." + upperBoundary;
			}
			else if (lowerBoundary == 1)
				childRole.Multiplicity = Cardinality_Fields.CARDINALITY_ONE_OR_MORE;
			else
				childRole.Multiplicity = Cardinality_Fields.CARDINALITY_ZERO_OR_MORE;
			if (relationship.getUniqueConstraintRoleName() != null && relationship.getUniqueConstraintRoleName().Length > 0)
				parentRole.Name = relationship.getUniqueConstraintRoleName();
			if (relationship.getReferenceConstraintRoleName() != null && relationship.getReferenceConstraintRoleName().Length > 0)
				childRole.Name = relationship.getReferenceConstraintRoleName();
			omAssociation.Composite = relationship.IdentifyingRelationship;

			System.String associationUID = omAssociation.UniqueId;
			relationship.TraceabilityLink = TraceabilityLinkFactory.createTraceabilityLink(UniqueIdentityFactory.createUniqueIdentity(associationUID), LINK_TYPE_CREATED_BY);
			m_postTransformationMap.addElement(associationUID, new ObjectModelElement(ObjectModelElementType.ASSOCIATION, ""));
		}

		/// <summary> Visit a Value Constraint: a check constraint that enforces a list of values
		/// becomes an ENUM class with one attribute per value, and the columns it checks take the
		/// class as their type.</summary>
		override public void visit(IValueConstraint constraint)
		{
			if (!(constraint is ICheckConstraint))
				return;
			ICheckConstraint checkConstraint = (ICheckConstraint) constraint;
			if (!checkConstraint.enforcesEnumerationValues())
				return;

			System.String constraintName = checkConstraint.getName();
			IOMClass omEnumClass = m_destinationObjectModelPackage.getClass(constraintName);
			if (omEnumClass.Null)
				omEnumClass = m_destinationObjectModelPackage.addClass(constraintName);
			omEnumClass.Stereotype = ENUM_STEREOTYPE;
			foreach (System.String value_Renamed in checkConstraint.EnforcedEnumerationValues)
			{
				System.String enumValue = value_Renamed;
				if (enumValue.Length > 1 && enumValue.StartsWith("\'") && enumValue.EndsWith("\'"))
					enumValue = enumValue.Substring(1, enumValue.Length - 2);
				if (omEnumClass.getAttribute(enumValue).Null)
					omEnumClass.addAttribute(enumValue);
			}
			m_postTransformationMap.addElement(omEnumClass.UniqueId, new ObjectModelElement(ObjectModelElementType.CLASS, ""));
			foreach (IOMAttribute enumAttribute in omEnumClass.Attributes)
				m_postTransformationMap.addElement(enumAttribute.UniqueId, new ObjectModelElement(ObjectModelElementType.ATTRIBUTE, omEnumClass.UniqueId));

			IOMClass omClass = (IOMClass) m_tableClasses[checkConstraint.OwningTable.getUniqueIdentity().Identifier];
			if (omClass == null)
				return;
			ArrayList columnVector = new ArrayList(10);
			checkConstraint.enumerateColumnsInInvariantCondition(new ColumnConsumer(columnVector));
			foreach (IColumn column in columnVector)
			{
				if (!column.hasTraceabilityLink())
					continue;
				IOMAttribute omAttribute = omClass.getAttributeWithUnqueId(column.TraceabilityLink.SourceUniqueIdentity.Identifier);
				if (!omAttribute.Null)
					omAttribute.Type = constraintName;
			}
		}

		/// <summary> Completes the transformation after the visit: when the options ask for it,
		/// the classes, attributes and associations of the destination package that the
		/// transformation did not make or update are deleted.</summary>
		public virtual void synchronizeObjectModel()
		{
			if (!m_options.DeleteExtraElementsInDest)
				return;

			ArrayList extraClasses = new ArrayList(10);
			IEnumerator keys = m_preTransformationMap.keys();
			while (keys.MoveNext())
			{
				System.String uniqueId = (System.String) keys.Current;
				if (m_postTransformationMap.containsKey(uniqueId))
					continue;
				IObjectModelElement element = m_preTransformationMap.findElement(uniqueId);
				if (element.ElementType == ObjectModelElementType.CLASS)
				{
					IOMClass omClass = m_destinationObjectModelPackage.getClassWithUniqueId(uniqueId);
					if (!omClass.Null)
						extraClasses.Add(omClass.Name);
				}
				else if (element.ElementType == ObjectModelElementType.ATTRIBUTE)
				{
					IOMClass owner = m_destinationObjectModelPackage.getClassWithUniqueId(element.ParentUid);
					if (!owner.Null && m_postTransformationMap.containsKey(element.ParentUid))
					{
						IOMAttribute attribute = owner.getAttributeWithUnqueId(uniqueId);
						if (!attribute.Null)
							owner.removeAttribute(attribute.Name);
					}
				}
				else if (element.ElementType == ObjectModelElementType.ASSOCIATION)
				{
					IOMAssociation association = m_destinationObjectModelPackage.getAssociationWithUniqueId(uniqueId);
					if (!association.Null)
					{
						IOMClass end = association.RoleA.ParentClass;
						if (end.Null || !m_postTransformationMap.containsKey(end.UniqueId))
							end = association.RoleB.ParentClass;
						if (!end.Null && m_postTransformationMap.containsKey(end.UniqueId))
							end.removeAssociationWithUniqueId(uniqueId);
					}
				}
			}
			foreach (System.String className in extraClasses)
				m_destinationObjectModelPackage.removeClass(className);
		}

		private System.String createObjectModelClassName(System.String baseName)
		{
			System.String prefix = m_options.ClassNamePrefix;
			if (prefix == null)
				return baseName;
			return prefix + baseName;
		}

		private IOMClass findLinkedClass(ITable table)
		{
			if (!table.hasTraceabilityLink())
				return null;
			IOMClass omClass = m_destinationObjectModelPackage.getClassWithUniqueId(table.TraceabilityLink.SourceUniqueIdentity.Identifier);
			return omClass.Null ? null : omClass;
		}

		private IOMAssociation findLinkedAssociation(IAbstractDataModelElement element)
		{
			if (!element.hasTraceabilityLink())
				return null;
			IOMAssociation association = m_destinationObjectModelPackage.getAssociationWithUniqueId(element.TraceabilityLink.SourceUniqueIdentity.Identifier);
			return association.Null ? null : association;
		}

		/// <summary> The role of the association at the given class; the fallback when neither or
		/// both ends are that class.</summary>
		private IOMRole roleOf(IOMAssociation association, IOMClass omClass, IOMRole fallback)
		{
			IOMRole roleA = association.RoleA;
			IOMRole roleB = association.RoleB;
			bool atA = roleA.ParentClass.UniqueId == omClass.UniqueId;
			bool atB = roleB.ParentClass.UniqueId == omClass.UniqueId;
			if (atA && !atB)
				return roleA;
			if (atB && !atA)
				return roleB;
			return fallback;
		}

		private bool containsKeyQualifier(IOMRole role, System.String keyName)
		{
			foreach (IOMAttribute keyQualifier in role.KeyQualifiers)
				if (keyQualifier.Name == keyName)
					return true;
			return false;
		}

		/// <summary> A table with two identifying relationships to parent tables, as the data
		/// model to object model comparison classifies it.</summary>
		private ILookupTable createLookupTable(ITable table)
		{
			ArrayList relationshipVector = new ArrayList(10);
			table.enumerateRelationships(new RelationshipConsumer(relationshipVector));
			ArrayList idRelationsVector = new ArrayList(2);
			ArrayList parentTableVector = new ArrayList(2);
			foreach (IRelationship relationship in relationshipVector)
			{
				if (relationship.IdentifyingRelationship && relationship.getReferenceConstraintOwningTable().getUniqueIdentity().Identifier.ToUpper().Equals(table.getUniqueIdentity().Identifier.ToUpper()))
				{
					idRelationsVector.Add(relationship);
					parentTableVector.Add(relationship.getUniqueConstraintOwningTable().getName());
				}
			}
			if (idRelationsVector.Count != 2)
				return null;

			ILookupTable lookupTable = new LookupTable(table);
			ArrayList columnVector = new ArrayList(10);
			table.enumerateColumns(new ColumnConsumer(columnVector));
			ArrayList keyColumnVector = new ArrayList(10);
			int attrCount = 0;
			foreach (IColumn column in columnVector)
			{
				if (column.PartOfPrimaryKey && column.NotPartOfForeignKey)
					keyColumnVector.Add(column);
				if (column.NotPartOfPrimaryKey && column.NotPartOfForeignKey)
					attrCount = attrCount + 1;
			}
			int type = lookupTypeEnum_Fields.N2N_ASSOCIATION;
			if (keyColumnVector.Count > 0)
			{
				type = lookupTypeEnum_Fields.QUALIFIED_ASSOCIATION;
				lookupTable.KeyQualifierVector = keyColumnVector;
			}
			if (attrCount > 0)
				type = lookupTypeEnum_Fields.ASSOCIATION_CLASS;
			lookupTable.Type = type;
			lookupTable.ParentTableA = (System.String) parentTableVector[0];
			lookupTable.ParentTableB = (System.String) parentTableVector[1];
			lookupTable.RelationshipWithParentA = (IRelationship) idRelationsVector[0];
			lookupTable.RelationshipWithParentB = (IRelationship) idRelationsVector[1];
			return lookupTable;
		}

		private ILookupTable getLookupTable(ITable table)
		{
			foreach (ILookupTable lookupTable in m_lookupTableVector)
				if (lookupTable.DataModelTable.getUniqueIdentity().Identifier == table.getUniqueIdentity().Identifier)
					return lookupTable;
			return null;
		}

		/// <summary> The primary key columns of a link table are the keys of its association.</summary>
		private bool isAssociationQualifier(IColumn column)
		{
			IEntity owningEntity = column.getOwningEntity();
			if (!owningEntity.isTable())
				return false;
			return column.PartOfPrimaryKey && getLookupTable((ITable) owningEntity) != null;
		}

		private System.String resolveNativeDataTypeToLanguageType(IColumn column, System.String assignedLanguage)
		{
			// A column bound to a domain takes the domain name as its type.
			if (column.DomainDataType && (column.DependingOnDomain != null))
				return column.DependingOnDomain.getName();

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
			try
			{
				return nativeDataTypeConverter.convert(column.NativeDataType).ToString();
			}
			catch (NativeDataTypeConversionException)
			{
				m_userInteractionConnection.writeLogMessage(m_services, TransformationMessageID_Fields.WARNING_DATA_TYPE_NOT_RESOLVED, new System.String[]{column.getName()});
				return "";
			}
		}

		/// <summary> Collects the relationships of a table.</summary>
		private class RelationshipConsumer : IRelationshipConsumer
		{
			private ArrayList m_relationshipVector;

			public RelationshipConsumer(ArrayList relationshipVector)
			{
				m_relationshipVector = relationshipVector;
			}

			public virtual void consumeRelationship(IRelationship relationship)
			{
				m_relationshipVector.Add(relationship);
			}
		}

		/// <summary> Collects columns.</summary>
		private class ColumnConsumer : IColumnConsumer
		{
			private ArrayList m_columnVector;

			public ColumnConsumer(ArrayList columnVector)
			{
				m_columnVector = columnVector;
			}

			public virtual void consumeColumn(IColumn column)
			{
				m_columnVector.Add(column);
			}
		}
	}
}
