namespace com.rational.rose.dm.core.feature.services.transformation
{
	using com.rational.rose.dm.core.collaboration.model.store;
	using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel;
	using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models;
	using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
	using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors;
	using com.rational.rose.dm.core.collaboration.model.core.data.types.conversion;
	using com.rational.rose.dm.core.collaboration.model.core.data.types.definition;
	using com.rational.rose.dm.core.collaboration.model.core.data.types.resolution;
	using com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.database;
	using com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.language;
	using com.rational.rose.dm.core.feature.invocation.construction;
	using com.rational.rose.dm.core.feature.services.transformation.interaction;
	using com.rational.rose.dm.core.feature.services.engineering.database.util;
	using com.rational.rose.dm.core.user.messageID;
	using com.rational.rose.dm.util;
	
	/// <summary>  The ObjectModel to DataModel Transformation Mediator.
	/// 
	/// </summary>
	/// <since>         Argo-R1
	/// </since>
	
	public class ObjectModelToDataModelTransformationMediator
	{        
		/// <summary>
		/// Suffix for surrogate key column names. Example: table ORDER gives ORDER_ID.
		/// </summary>
		private const System.String PK_POSTFIX = "_ID";
		private const System.String PK_PREFIX = "PK_";
		private const System.String CARDINALITY_ZERO_TO_MANY = "0..*";
		private const System.String CARDINALITY_ONE = "1";
		private const System.String ENUM_STEREOTYPE = "ENUM";
		private const System.String REC_TYPE_COLUMN_NAME = "TYPE";
		
		//traceability link source types
		private const sbyte LINK_TYPE_CREATED_BY = 0;
		/// <summary>
		/// Attribute columns and many-to-many relationships carry this type. synchronizeDataModel
		/// never reports or removes relationships of this type.
		/// </summary>
		private const sbyte LINK_TYPE_DERIVED = 2;
		/// <summary>
		/// Association tables and generalization relationships carry this type.
		/// synchronizeDataModel does not report tables of this type when deletion is off.
		/// </summary>
		private const sbyte LINK_TYPE_CONTAINS_REFERENCE = 3;
		
		/// <summary> key is the uniqueIdentity of the Table, value is the Association class table</summary>
		private System.Collections.Hashtable m_removeTablesMap;
		private void  InitBlock()
		{
			m_removeTablesMap = new System.Collections.Hashtable();
		}
		
		private ISchema m_schema = null;
		private IOMClass m_objectModelClass = null;
		private IOMPackage m_objectModelPackage = null;
		private ITransformationAndSynchronizationServices m_services = null;
		private IUserInteractionConnection m_userInteractionConnection = null;
		private IObjectModelToDataModelTransformationOptions m_options = null;
		private DataModelElementMap m_preTransformationMap = null;
		private DataModelElementMap m_postTransformationMap = null;
		private bool m_warningsInLog = false;
		
		//Method to transform a single Object Model Class
		public ObjectModelToDataModelTransformationMediator(IOMClass objectModelClass, ISchema schema, TransformationAndSynchronizationServices services, IObjectModelToDataModelTransformationOptions options)
		{
			InitBlock();
			m_objectModelClass = objectModelClass;
			m_schema = schema;
			m_services = services;
			m_userInteractionConnection = services.UserInteractionConnection;
			m_options = options;
			m_preTransformationMap = new DataModelElementMap();
			m_postTransformationMap = new DataModelElementMap();
		}
		
		//Method to transform a Object Model Package
		public ObjectModelToDataModelTransformationMediator(IOMPackage objectModelPackage, ISchema schema, TransformationAndSynchronizationServices services, IObjectModelToDataModelTransformationOptions options)
		{
			InitBlock();
			m_objectModelPackage = objectModelPackage;
			m_schema = schema;
			m_services = services;
			m_userInteractionConnection = services.UserInteractionConnection;
			m_options = options;
			m_preTransformationMap = new DataModelElementMap();
			m_postTransformationMap = new DataModelElementMap();
			    
			//we need to figure out what elements are there and not traceble from the model (tables, columns, relationships)
			DataModelElementVisitor visitor = new DataModelElementVisitor(m_preTransformationMap, m_options.DeleteExtraElementsInDest);
			schema.accept(visitor);
		}
		
		
		//---------------------------------------------------------------------
		//public methods
		//---------------------------------------------------------------------
		
		
		/// <summary>  Execute the tranformation.
		/// 
		/// </summary>
		public virtual bool execute()
		{
			bool transformResult = true;
			if (m_objectModelPackage != null)
			{
				System.String cloneUID = m_objectModelPackage.UniqueId;
				IUniqueIdentity UIDofObjectModelPackage = UniqueIdentityFactory.createUniqueIdentity(cloneUID);
				ITraceabilityLink traceabilityLinkForSchema = TraceabilityLinkFactory.createTraceabilityLink(UIDofObjectModelPackage, LINK_TYPE_CREATED_BY);
				// The schema is linked to the package before traversal, with CREATED_BY like class
				// tables.
				m_schema.TraceabilityLink = traceabilityLinkForSchema;
				
				transformPackage(m_objectModelPackage);
			}
			else if (m_objectModelClass != null)
				transformClass(m_objectModelClass);
			return transformResult;
		}
		
		/// <summary>   Recursively traverse the Object Model tree.
		/// 
		/// </summary>
		/// <param name="objectModelPackage">
		/// </param>
		private void  transformPackage(IOMPackage objectModelPackage)
		{
			//get packages under package
			//and do recursion
			IOMPackage[] subPackages = objectModelPackage.Packages;
			// Sub-packages are transformed completely, all passes included, before any class of
			// this package. An association from a sub-package class to a class of this package
			// finds the second table only if an earlier run created it, and is otherwise passed
			// over.
			foreach(IOMPackage subPackage in subPackages)
			{
				transformPackage(subPackage);
			}
			
            // Each pass below runs over every class of this package before the next pass starts,
            // and the order matters: tables first, then primary keys, then relationships and
            // generalizations, which look up both end tables and copy or promote their keys, then
            // indexes over the foreign keys those passes made.
            IOMClass[] classArray = objectModelPackage.Classes;
			
			//get classes under package
			//transform the class in a package one by one.
            for (int i = 0; i < classArray.Length; i++)
            {
                IOMClass objectModelClass = classArray[i];
                transformClass(objectModelClass);
            }
			
			//generate primary key to tables
            for (int i = 0; i < classArray.Length; i++)
            {
                IOMClass objectModelClass = classArray[i];
                // Runs only after every table of the package exists. A table that still has no key
                // gets a surrogate key here, and transformRelationships later copies that key.
                generatePKToTable(objectModelClass);
            }

            //transform relationships in a package
            for (int i = 0; i < classArray.Length; i++)
            {
                IOMClass objectModelClass = classArray[i];
                // Needs both end tables and their primary keys. A missing table makes the
                // association drop out silently inside transformRelationships.
                transformRelationships(objectModelClass);
            }

            //transform generalizations in a package
            for (int i = 0; i < classArray.Length; i++)
            {
                IOMClass objectModelClass = classArray[i];
                // Runs after relationships, so a surrogate key added for a superclass table here
                // does not take part in this package's associations on this run.
                transformGeneralizations(objectModelClass);
            }

            //add indexes to tables
            if (m_options.CreateForeignKeyIndexes)
            {
                for (int i = 0; i < classArray.Length; i++)
                {
                    IOMClass objectModelClass = classArray[i];
                    // Comes last, because the indexes are built from the reference constraints the
                    // relationship and generalization passes have just added.
                    createIndexesForFK(objectModelClass);
                }
            }

            //remove association tables

            System.Collections.IEnumerator associationEnumeration = m_removeTablesMap.Values.GetEnumerator();
            while (associationEnumeration.MoveNext())
            {
                // Tables are dropped by name only after every pass that could look them up by link
                // has finished.
                ITable table = (ITable)associationEnumeration.Current;
                m_schema.removeTable(table.getName());
            }
		}
		
		/// <summary>   Transform the UML class into data model table element
		/// 
		/// </summary>
		/// <param name="objectModelClass">
		/// </param>
		private void  transformClass(IOMClass objectModelClass)
		{
            //Update the table instead of complete overwrite if we have transformed the class before,
            //update the traceability link and transform attributes.
            
            IOMAttribute[] attributes = objectModelClass.Attributes;
            
            //if the class in ENUM stereotype, we need to deal with the it 
            //differntly - as a CHECK constraint 
            if (objectModelClass.Persistent)
            {
                //if the class is ENUM stereotype, treat as domain
                System.String stereotype = objectModelClass.Stereotype;
                // ENUM classes, matched in any case, become check constraints on the columns that
                // use them, not tables.
                if (!stereotype.ToUpper().Equals(ENUM_STEREOTYPE.ToUpper()))
                {
                    try
                    {
                        System.String classUID = objectModelClass.UniqueId;
                        IUniqueIdentity classCloneId = UniqueIdentityFactory.createUniqueIdentity(classUID);
                        ITable table = null;
                        System.Boolean transformComplete = false;
                        
                        //check whether any tranformation was done before
                        try
                        {
                            // Visitation memory is cleared before each lookup, so what an earlier
                            // walk of the data model visited does not carry into this search.
                            m_schema.getOwningDataModel().clearVisitationMemory();
                            // findLinked throws DataModelElementDoesNotExistException when no
                            // element traces to the class. That is the signal that the class was
                            // never transformed.
                            table = (ITable)m_schema.findLinked(classCloneId);
                            transformComplete = true;
                        }
                        //no matching table found, we need to add a new table
                        catch (DataModelElementDoesNotExistException e)
                        {
                            // The table name is the configured prefix followed by the class name.
                            // Example: prefix "T_" and class "Order" give "T_Order".
                            System.String tableName = createDataModelTableName(objectModelClass.Name);
                            table = m_schema.addTable(tableName);
                            if (table != null)
                                transformComplete = true;
                        }
                        
                        //after looking for existing table or adding new one, check if transformation is complete.
                        if (transformComplete == true)
                        {
                            //If the class has a comment, transfer it to the table.
                            if (objectModelClass.Comment.Length > 0)
                            {
                                table.setComment(objectModelClass.Comment);
                            }
                            
                            //establish the link for table
                            ITraceabilityLink tableTraceabilityLink = TraceabilityLinkFactory.createTraceabilityLink(classCloneId, LINK_TYPE_CREATED_BY);
                            // The link is set again even for a table found by its link, so a table
                            // created here is found on the next run.
                            table.TraceabilityLink = tableTraceabilityLink;
                            
                            //Update the post visitation list
                            System.String tableUID = table.getUniqueIdentity().Identifier;
                            IDataModelElement tableElement = new DataModelElement(DataModelElement_Fields.TABLE, "");
                            m_postTransformationMap.addElement(tableUID, tableElement);
                            
                            //call to do the transformation on attributes
                            transformColumns(objectModelClass, table);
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
            else
            {
                //update post tranformation map than prevent synchronization action to dataelement.
                System.Int32 pos = 0;
                while (pos < attributes.Length)
                {
                    IOMAttribute attribute = attributes[pos];
                    System.String attributeLogicUID = attribute.UniqueId;
                    IUniqueIdentity attributeCloneId = UniqueIdentityFactory.createUniqueIdentity(attributeLogicUID);
                    IColumn column = null;
                    System.Boolean attributeFound = false;
                    try
                    {
                        column = (IColumn)m_schema.findLinked(attributeCloneId);
                        System.String columnUID = column.getUniqueIdentity().Identifier;
                        System.String columnTableUID = column.getOwningEntity().getUniqueIdentity().Identifier;
                        IDataModelElement columnElement = new DataModelElement(DataModelElement_Fields.COLUMN, columnTableUID);
                        m_postTransformationMap.addElement(columnUID, columnElement);
                        attributeFound = true;
                    }
                    catch (DataModelElementDoesNotExistException e)
                    {
                    }
                    pos += 1;
                }

                System.String[] warningArgs = new System.String[]{objectModelClass.Name};
                LogMessage(TransformationMessageID_Fields.WARNING_SKIP_TRANISENT_CLASS, warningArgs);
                m_warningsInLog = true;
            }
		}
		
		//Public so that it can be invoked by test metrics directly
		//to transform attributes. This kind of transformation has no usefullness in the actual
		//Transformation Wizard UI.
		/// <summary>   Transform the UML attribute into data model column element
		/// 
		/// </summary>
		/// <param name="objectModelClass">
		/// </param>
		/// <history>       Argo-010713     1. 	Rewrote this method to update table instead of
		/// overwrite, 2. Update traceability link. 3. Transform attribures
		/// </history>
		public virtual void  transformColumns(IOMClass objectModelClass, ITable table)
		{
            
			//Get the correct table
			System.String tableUID = table.getUniqueIdentity().Identifier;
			
			//get the attributes
			IOMAttribute[] attributes = objectModelClass.Attributes;

			//get type resolvers and type converters
			DataTypeResolverFactory dataTypeResolverFactory = new DataTypeResolverFactory();
			NativeDataTypeConverterFactory nativeDataTypeConverterFactory = new NativeDataTypeConverterFactory();
			IDatabaseDataTypeResolver databaseDataTypeResolver = m_schema.OwningDatabase.getDatabaseDataTypeResolver();
			INativeDataTypeConverter toDatabaseTypeDataTypeConverter = NativeDataTypeConverterFactory.createNativeDataTypeConverter(databaseDataTypeResolver);
			ILanguageDataTypeResolver languageDataTypeResolver;

			System.String assignedLanguage = objectModelClass.AssignedLanguage;
			// The language match ignores case. Anything other than Java, VB or VC, including an
			// empty language, falls back to the C template resolver.
			if (assignedLanguage.ToUpper().Equals(Language_Fields.Java.ToUpper()))
			{
				languageDataTypeResolver = DataTypeResolverFactory.createLanguageDataTypeResolver(DataTypeResolverFactory_Fields.JAVA);
			}
			else if (assignedLanguage.ToUpper().Equals(Language_Fields.VB.ToUpper()))
			{
				languageDataTypeResolver = DataTypeResolverFactory.createLanguageDataTypeResolver(DataTypeResolverFactory_Fields.VISUAL_BASIC);
			}
			else if (assignedLanguage.ToUpper().Equals(Language_Fields.VC.ToUpper()))
			{
				languageDataTypeResolver = DataTypeResolverFactory.createLanguageDataTypeResolver(DataTypeResolverFactory_Fields.CPLUSPLUS);
			}
			else
			{
				languageDataTypeResolver = DataTypeResolverFactory.createLanguageDataTypeResolver(DataTypeResolverFactory_Fields.CTEMPLATE);
			}

			//now do the transformation
            for (System.Int32 attributePosition = 0; attributePosition < attributes.Length; attributePosition++)
            {
                IOMAttribute attribute = attributes[attributePosition];

                //skip derived attributes
                if (!attribute.Derived)
                {
                    System.String attributeName = attribute.Name;
                    System.String attributeLogicUID = attribute.UniqueId;
                    IUniqueIdentity attributeCloneId = UniqueIdentityFactory.createUniqueIdentity(attributeLogicUID);
                    IColumn column = null;
                    System.Boolean transformComplete = false;
                    System.Boolean existAlready = false;
                    try
                    {
                        // The lookup is schema-wide. A column already traced to this attribute is
                        // reused even if it lies in another table, and it is not recreated in this
                        // table.
                        column = (IColumn)m_schema.findLinked(attributeCloneId);
                        transformComplete = true;
                        existAlready = true;
                    }
                    catch (DataModelElementDoesNotExistException e)
                    {
                        column = table.addColumn(attributeName);
                        if (column != null)
                        {
                            transformComplete = true;
                            //ARGO010914 - Transfer the ObjectIdentity information
                            if (attribute.isObjectIdentity())
                            {
                                // Only new columns join the key here. Existing columns are brought
                                // into line with the OID flag further down on every run.
                                column.addToPrimaryKeyConstraint();
                            }
                        }
                        
                    }
                    if (transformComplete == true)
                    {
                        //Record the original column name, we need to issue repair action if
                        //the column name is not same.
                        if (column.getName() != attribute.Name)
                        {
                            System.String key = "SOFTWARE\\Rational Software\\Rose\\AddIns\\Data Modeler\\Custom Settings";
                            System.String name = "UpdateColumnAttributeNameAtRetransformation";
                            System.String value_Renamed = "Yes";

                            // UpdateColumnAttributeNameAtRetransformation under the Data Modeler
                            // custom settings key decides, against the value "Yes", whether a
                            // renamed attribute also renames its column.
                            bool updateColumnName = Utilities.getRegistryKeyValue(key, name, value_Renamed);

                            //a new a attribute is addedinfo violation so that table column name conflict
                            if (updateColumnName)
                            {
                                //we only update columnname if no with in the table conflict with new name.
                                if (!table.containsColumn(attribute.Name))
                                    column.setName(attribute.Name);
                                else
                                {
                                    System.String[] erroArgs = new System.String[]{attribute.Name, table.getName()};
                                    LogMessage(TransformationMessageID_Fields.COLUMN_OR_ATTRIBUTE_NAME_CONFLICT_IN_TABLE_OR_CLASS, erroArgs);
                                }
                            }
                        }
                        
                        //ARGO010910 - Transform the native type of attribute into original data type
                        //or domain.
                        System.String attributeType = attribute.Type;
                        //ARGO Here we need to consider the OID always as a single column in the primary key.
                        //We don't walk through the relationship model, therefore don't know if the other side should
                        //be a foreign key yet. For tableA -1---0..1 table B, this should be the case that OID is
                        //inherited, therefore whether marking OID of a class with more then one attribute as
                        //primary key should be determined at relationship transformation time.
                        if (attribute.isObjectIdentity())
                        {
                            if (column.NotPartOfPrimaryKey)
                                column.addToPrimaryKeyConstraint();
                        }
                        // Key membership follows the OID flag on every run. A column traced to a
                        // non-OID attribute is taken out of the primary key even if it was added
                        // by hand.
                        if (column.PartOfPrimaryKey && !attribute.isObjectIdentity())
                        {
                            column.removeFromPrimaryKeyConstraint();
                        }
                        
                        //if the attribute type was not set, we leave the column type as it is.
                        if (attributeType.Length > 0)
                        {
                            //create native data type resolver resolver
                            INativeDataType nativeDataType = languageDataTypeResolver.createNativeDataType(attributeType);
                            //Check with ObjectModel, if the data type is an UML Class Enumeartor.
                            //A single class is transformed without its package, so no class is looked up.
                            IOMClass attributeTypeAsClass = (m_objectModelPackage != null) ? m_objectModelPackage.getClass(attributeType) : null;
                            //if not output class is null and it has stereotype Enum
                            if (attributeTypeAsClass != null && !attributeTypeAsClass.Null && attributeTypeAsClass.Stereotype.ToUpper().Equals(ENUM_STEREOTYPE.ToUpper()))
                            {
                                //Create check constraint and assign to the table,
                                ICheckConstraint checkConstraint = table.addCheckConstraint(attributeType);
                                
                                //Concatnate all valid value togather.
                                IOMAttribute[] isClassDataTypeAttributes = attributeTypeAsClass.Attributes;
                                // The values are the enum class's attribute names, each quoted and
                                // separated by commas. Example: attribute "color" of type Color
                                // with RED and GREEN gives "color IN ('RED','GREEN')". An enum
                                // with no attributes gives "color IN ()".
                                System.String validValues = (new System.Text.StringBuilder()).ToString();
                                System.Int32 numValues = isClassDataTypeAttributes.Length; ;
                                for (System.Int32 i = 0; i < numValues; i++)
                                {
                                    IOMAttribute valueAttribute = (IOMAttribute)isClassDataTypeAttributes[i];
                                    System.String valueAtrributeName = "'" + valueAttribute.Name + "'";
                                    validValues += valueAtrributeName;
                                    if (i < numValues - 1)
                                        validValues += ',';
                                }
                                
                                //Add the IN operator to the invariant condition, so the column can
                                //be checked to have any value in the valid value list.
                                try
                                {
                                    checkConstraint.InvariantCondition = attributeName + " IN (" + validValues + ')';
                                }
                                catch (InvariantConditionParseException e)
                                {
                                }

                                //Here the UML class enumerator is database type text, we need
                                //this code to convert the native database type into generic type. Because
                                //the native is better than generic (highter priority from the native type resolver,
                                //we are able to recover native type correctly.
                                IGenericStringDataType genericTextType = GenericDataTypeFactory.createGenericVariableSizeStringDataType();
                                // An enum column is given the language's variable-size string
                                // type, so the conversion below produces a text column.
                                nativeDataType = languageDataTypeResolver.resolve(genericTextType);
                            }
                            
                            //check to see if domain exsits, then we use it
                            if (containsDomain(column, attributeType))
                            {
                                IDomain dependingOnDomain = getDependsOnDomain(column, attributeType);
                                column.DependingOnDomain = dependingOnDomain;
                            }
                            else
                            {
                                try
                                {
                                    //There is possibility that the type resolving is failed.
                                    //The resolver will cause this problem, if the direct search in hashtable
                                    //has failed to get the right type match.
                                    INativeDataType toDatabaseDataType = toDatabaseTypeDataTypeConverter.convert(nativeDataType);
                                    
                                    
                                    //ARGO010914 - if the attribute already exists, we only issue warning if the data type
                                    //is different from original setting.
                                    if (toDatabaseDataType != null)
                                    {
                                        // An existing column keeps its type when the stored type
                                        // already equals the converted one, or when the stored
                                        // type converted back to the language equals the attribute
                                        // type. Both comparisons ignore case. Only otherwise is
                                        // the type replaced, and then a warning is logged.
                                        if (existAlready)
                                        {
                                            INativeDataTypeConverter nativeDemarshaller = NativeDataTypeConverterFactory.createNativeDataTypeConverter(languageDataTypeResolver);
                                            INativeDataType originalNativeDataType = column.NativeDataType;
                                            INativeDataType convertedNativeDataType = nativeDemarshaller.convert(originalNativeDataType);
                                            if (!toDatabaseDataType.ToString().ToUpper().Equals(originalNativeDataType.ToString().ToUpper()) && !convertedNativeDataType.ToString().ToUpper().Equals(attributeType.ToUpper()))
                                            {
                                                column.NativeDataType = toDatabaseDataType;
                                                System.String[] warningArgs = new System.String[]{column.getName(), table.getName()};
                                                LogMessage(TransformationMessageID_Fields.WARNING_COLUMN_EXISTED, warningArgs);
                                            }
                                        }
                                        else
                                            column.NativeDataType = toDatabaseDataType;
                                    }
                                }
                                catch (NativeDataTypeConversionException e)
                                {
                                    System.String[] warningArgs = new System.String[]{column.getName()};
                                    LogMessage(TransformationMessageID_Fields.WARNING_DATA_TYPE_NOT_RESOLVED, warningArgs);
                                }   
                            }
                        }
                        
                        //Set the value of Inital value
                        transferInitialValue(attribute, column);
                        //If the attribute has a comment, transfer it to the column.
                        
                        if (attribute.Comment.Length > 0)
                        {
                            column.setComment(attribute.Comment);
                        }
                        
                        //establish the link
                        ITraceabilityLink columnTraceabilityLink = TraceabilityLinkFactory.createTraceabilityLink(attributeCloneId, LINK_TYPE_DERIVED);
                        column.TraceabilityLink = columnTraceabilityLink;
                        
                        //Update the post visitation list
                        System.String columnUID = column.getUniqueIdentity().Identifier;
                        IDataModelElement columnElement = new DataModelElement(DataModelElement_Fields.COLUMN, tableUID);
                        m_postTransformationMap.addElement(columnUID, columnElement);
                    }

                }
                else
                {
                    System.String[] warningArgs = new System.String[]{attribute.Name};
                    LogMessage(TransformationMessageID_Fields.WARNING_SKIP_DERIVED_ATTRIBUTE, warningArgs);
                    m_warningsInLog = true;
                }
            }
		}
		
		//transform the UML relationships into data model element
		//this method only makes sense in the scenaer of Argo all transformaton
		private void  transformRelationships(IOMClass objectModelClass)
		{
			
			//get type resolvers and type converters
			DataTypeResolverFactory dataTypeResolverFactory = new DataTypeResolverFactory();
			NativeDataTypeConverterFactory nativeDataTypeConverterFactory = new NativeDataTypeConverterFactory();

			//ARGO011101 - A config option in Windows Registry, if it is true, allowing the relationship to be
			//non-identifying if the relationship is one-to-one and has the form zero or one to one
			System.String keyForFKGeneration = "SOFTWARE\\Rational Software\\Rose\\AddIns\\Data Modeler\\Custom Settings";
			System.String valueForFKGeneration = "FKGenerationBasedOnCardinality";
			System.String keywordForFKGeneration = "Yes";

			bool updateFKByCardinality = Utilities.getRegistryKeyValue(keyForFKGeneration, valueForFKGeneration, keywordForFKGeneration);

			IDatabaseDataTypeResolver databaseDataTypeResolver = m_schema.OwningDatabase.getDatabaseDataTypeResolver();
			INativeDataTypeConverter toDatabaseTypeDataTypeConverter = NativeDataTypeConverterFactory.createNativeDataTypeConverter(databaseDataTypeResolver);
			ILanguageDataTypeResolver languageDataTypeResolver;
			System.String assignedLanguage = objectModelClass.AssignedLanguage;
			if (assignedLanguage.ToUpper().Equals(Language_Fields.Java.ToUpper()))
			{
				languageDataTypeResolver = DataTypeResolverFactory.createLanguageDataTypeResolver(DataTypeResolverFactory_Fields.JAVA);
			}
			else if (assignedLanguage.ToUpper().Equals(Language_Fields.VB.ToUpper()))
			{
				languageDataTypeResolver = DataTypeResolverFactory.createLanguageDataTypeResolver(DataTypeResolverFactory_Fields.VISUAL_BASIC);
			}
			else if (assignedLanguage.ToUpper().Equals(Language_Fields.VC.ToUpper()))
			{
				languageDataTypeResolver = DataTypeResolverFactory.createLanguageDataTypeResolver(DataTypeResolverFactory_Fields.CPLUSPLUS);
			}
			else
			{
				languageDataTypeResolver = DataTypeResolverFactory.createLanguageDataTypeResolver(DataTypeResolverFactory_Fields.CTEMPLATE);
			}

			IOMAssociation[] associations;
			associations = objectModelClass.Associations;
			//add columns, primary key, and foreign keys to the tables
            for (int i = 0; i < associations.Length; i++)
            {
                try
                {
                    IOMAssociation association = associations[i];
                    IOMRole currentRole = association.ChildRole;
                    IOMRole otherRole = association.getParentRole();
                    // FKGenerationBasedOnCardinality reverses the direction when the parent end is
                    // "0..1", "0" or blank and the child end is exactly "1". The former parent
                    // then becomes the referencing side. The same test is repeated when
                    // multiplicities are set below.
                    if (updateFKByCardinality)
                    {
                        if ((association.getParentRole().Multiplicity.ToUpper().Equals("0..1".ToUpper())
                            || association.getParentRole().Multiplicity.Length == 0
                            || association.getParentRole().Multiplicity.ToUpper().Equals("0".ToUpper()))
                            && association.ChildRole.Multiplicity.ToUpper().Equals(CARDINALITY_ONE.ToUpper()))
                        {
                            currentRole = association.getParentRole();
                            otherRole = association.ChildRole;
                        }
                    }
                    
                    IOMClass objectModelTable0 = otherRole.ParentClass;
                    IOMClass objectModelTable1 = currentRole.ParentClass;
                    //just consider the role whose associationL and cardinality
                    System.String objectModelClassName = objectModelClass.Name;
                    System.String associationClassName0 = objectModelTable0.Name;
                    // An association is listed under both of its classes. Only the pass for the
                    // class at otherRole's end acts on it, and the name comparison ignores case.
                    if (objectModelClassName.ToUpper().Equals(associationClassName0.ToUpper()))
                    {
                        //get the name, uid, etc. Wrap them in ClassData Objects.
                        System.String classUID0 = objectModelTable0.UniqueId;
                        System.String classUID1 = objectModelTable1.UniqueId;
                        IUniqueIdentity classCloneId0 = UniqueIdentityFactory.createUniqueIdentity(classUID0);
                        IUniqueIdentity classCloneId1 = UniqueIdentityFactory.createUniqueIdentity(classUID1);
                        ITable table0 = null;
                        ITable table1 = null;
                        System.Boolean transformComplete = false;
                        
                        //see what table it matches
                        try
                        {
                            // Both ends must already have tables. If either is missing, the whole
                            // association is skipped for this run.
                            table0 = (ITable)m_schema.findLinked(classCloneId0);
                            table1 = (ITable)m_schema.findLinked(classCloneId1);
                            transformComplete = true;
                        }
                        catch (DataModelElementDoesNotExistException e)
                        {
                        }
                        
                        //If successfully mathed the object model class with the data model
                        //table. Then we try to find the Reference Constraint with the association
                        //matches. If no reference constraint matches, we create new one.
                        if (transformComplete == true)
                        {
                            //----------------------
                            //create many to many relationship through an association table
                            if (association.ManyToMany)
                            {
                                //ARGO013313 - Use the association uniqueid to look for existance of
                                //the relationship already, if can be found, skip it
                                System.String relationshipUniqueID = association.UniqueId;
                                IUniqueIdentity relationshipCloneId = UniqueIdentityFactory.createUniqueIdentity(relationshipUniqueID);
                                try
                                {
                                    // An association that already has a relationship is not
                                    // rebuilt. Only the relationship and its referencing table are
                                    // marked as reached, so synchronizeDataModel does not treat
                                    // them as stale.
                                    IRelationship relationship = (IRelationship)m_schema.findLinked(relationshipCloneId);
                                    addToPostTransformationMap(relationship, "");
                                    
                                    ITable referenceConstraintOwningTable = relationship.getReferenceConstraintOwningTable();
                                    addToPostTransformationMap(referenceConstraintOwningTable, "");
                                    //ARGO013213 - in case after the FK is added onto table
                                    //there already exists a PK matching the name of FK.
                                    removeRedundantPrimarykeyFromTable(referenceConstraintOwningTable);
                                }
                                catch (DataModelElementDoesNotExistException e)
                                {
                                    ITable associationTable = null;
                                    System.String tableName = null;
                                    IOMClass associationClass = association.getAssociationClass();
                                    // Association class present: its own table is reused, and its
                                    // old relationships to both parents are dropped so they can be
                                    // rebuilt below. Absent: an untraced table that already refers
                                    // to both parents is reused in the same way, and otherwise a
                                    // new table with a generated name is added.
                                    if (!associationClass.Null)
                                    {
                                        try
                                        {
                                            IUniqueIdentity tableCloneId = UniqueIdentityFactory.createUniqueIdentity(associationClass.UniqueId);
                                            associationTable = (ITable)m_schema.findLinked(tableCloneId);
                                            removeRelationshipFromParentTable(associationTable, table0);
                                            removeRelationshipFromParentTable(associationTable, table1);
                                        }
                                        catch (DataModelElementDoesNotExistException f)
                                        {
                                        }
                                    }
                                    else
                                    {
                                        associationTable = findLookupTable(table0, table1);
                                        if (associationTable != null)
                                        {
                                            removeRelationshipFromParentTable(associationTable, table0);
                                            removeRelationshipFromParentTable(associationTable, table1);
                                        }
                                        else
                                            associationTable = m_schema.addTable();
                                        tableName = associationTable.getName();
                                    }
                                    //establish the link for table
                                    System.String associationClassLogicalID = "666";
                                    IUniqueIdentity associationClassCloneId;
                                    // Without an association class, the table is linked to a fixed
                                    // identifier instead of a model element. The
                                    // CONTAINS_REFERENCE type is what keeps synchronizeDataModel
                                    // from reporting it.
                                    if (associationClass.Null)
                                        associationClassCloneId = UniqueIdentityFactory.createUniqueIdentity(associationClassLogicalID);
                                    else
                                        associationClassCloneId = UniqueIdentityFactory.createUniqueIdentity(associationClass.UniqueId);
                                    ITraceabilityLink associationTableTraceabilityLink = TraceabilityLinkFactory.createTraceabilityLink(associationClassCloneId, LINK_TYPE_CONTAINS_REFERENCE);
                                    associationTable.TraceabilityLink = associationTableTraceabilityLink;

                                    // The copied key columns of both parents together make up the
                                    // association table's primary key. Example: parents with one
                                    // and two key columns give a three-column key before any
                                    // qualifiers are added.
                                    IColumn[] ass_table_Columns_from_table0 = associationTable.addColumnsLikeX(table0.PrimaryKeyConstraint.Columns);
                                    IColumn[] ass_table_Columns_from_table1 = associationTable.addColumnsLikeX(table1.PrimaryKeyConstraint.Columns);

                                    //Make primary key on association table
                                    for (System.Int32 pos = 0; pos < ass_table_Columns_from_table0.Length; pos++)
                                    {
                                        ass_table_Columns_from_table0[pos].addToPrimaryKeyConstraint();
                                    }
                                    for (System.Int32 pos = 0; pos < ass_table_Columns_from_table1.Length; pos++)
                                    {
                                        ass_table_Columns_from_table1[pos].addToPrimaryKeyConstraint();
                                    }

                                    //increase the number of the columns in the association table
                                    //add the foreign key to the association table
                                    IForeignKeyConstraint fkConstraint0 = associationTable.addForeignKeyConstraint(table0.PrimaryKeyConstraint, ass_table_Columns_from_table0);
                                    IForeignKeyConstraint fkConstraint1 = associationTable.addForeignKeyConstraint(table1.PrimaryKeyConstraint, ass_table_Columns_from_table1);
                                    IOMRole roleAOfAssociation = association.RoleA;
                                    IOMAttribute[] qualifiersOfRoleA = roleAOfAssociation.KeyQualifiers;
                                    IOMRole roleBOfAssociation = association.RoleB;
                                    IOMAttribute[] qualifiersOfRoleB = roleBOfAssociation.KeyQualifiers;
                                    
                                    //add key qualifier as pk to assoc table
                                    for (System.Int32 qualifierPosition = 0; qualifierPosition < qualifiersOfRoleA.Length; qualifierPosition++)
                                    {
                                        IOMAttribute qualifier = qualifiersOfRoleA[qualifierPosition];
                                        //Create primary key column for association table
                                        System.String columnName = qualifier.Name;
                                        System.String columnType = qualifier.Type;
                                        IColumn column = associationTable.addColumn(columnName);
                                        column.addToPrimaryKeyConstraint();

                                        //Resolve column's data type
                                        if (containsDomain(column, columnType))
                                        {
                                            IDomain dependingOnDomain = getDependsOnDomain(column, columnType);
                                            column.DependingOnDomain = dependingOnDomain;
                                        }
                                        else
                                        {
                                            try
                                            {
                                                INativeDataType nativeDataType = languageDataTypeResolver.createNativeDataType(columnType);
                                                INativeDataType toDatabaseDataType = toDatabaseTypeDataTypeConverter.convert(nativeDataType);
                                                
                                                if (toDatabaseDataType != null)
                                                    column.NativeDataType = toDatabaseDataType;
                                            }
                                            catch (NativeDataTypeConversionException)
                                            {
                                                System.String[] warningArgs = new System.String[]{column.getName()};
                                                LogMessage(TransformationMessageID_Fields.WARNING_DATA_TYPE_NOT_RESOLVED, warningArgs);
                                            }
                                        }
                                    }
                                    
                                    //add key qualifier as pk and fk to assoc table
                                    for (System.Int32 qualifierPosition = 0; qualifierPosition < qualifiersOfRoleB.Length; qualifierPosition++)
                                    {
                                        IOMAttribute qualifier = qualifiersOfRoleB[qualifierPosition];
                                        //Create primary key column for association table
                                        System.String columnName = qualifier.Name;
                                        System.String columnType = qualifier.Type;
                                        IColumn column = associationTable.addColumn(columnName);
                                        column.addToPrimaryKeyConstraint();

                                        //Resolve column's data type
                                        if (containsDomain(column, columnType))
                                        {
                                            IDomain dependingOnDomain = getDependsOnDomain(column, columnType);
                                            column.DependingOnDomain = dependingOnDomain;
                                        }
                                        else
                                        {
                                            try
                                            {
                                                INativeDataType nativeDataType = languageDataTypeResolver.createNativeDataType(columnType);
                                                INativeDataType toDatabaseDataType = toDatabaseTypeDataTypeConverter.convert(nativeDataType);
                                                
                                                if (toDatabaseDataType != null)
                                                    column.NativeDataType = toDatabaseDataType;
                                            }
                                            catch (NativeDataTypeConversionException)
                                            {
                                                System.String[] warningArgs = new System.String[]{column.getName()};
                                                LogMessage(TransformationMessageID_Fields.WARNING_DATA_TYPE_NOT_RESOLVED, warningArgs);
                                            }
                                        }
                                    }

                                    //This new feature support indexes transformation

                                    if (m_options.CreateForeignKeyIndexes)
                                    {
                                        associationTable.addIndexConstraint(ass_table_Columns_from_table0);
                                        associationTable.addIndexConstraint(ass_table_Columns_from_table1);
                                    }

                                    //set the traceability for relationships

                                    IRelationship relationship0 = fkConstraint0.getRelationship();
                                    IRelationship relationship1 = fkConstraint1.getRelationship();
                                    System.String associationUniqueID = association.UniqueId;
                                    IUniqueIdentity relationshipLogicId = UniqueIdentityFactory.createUniqueIdentity(associationUniqueID);
                                    // Both relationships carry the same association link with type
                                    // DERIVED. That link is what the many-to-many lookup above
                                    // finds on the next run.
                                    ITraceabilityLink relationshipTraceabilityLink = TraceabilityLinkFactory.createTraceabilityLink(relationshipLogicId, LINK_TYPE_DERIVED);
                                    relationship0.TraceabilityLink = relationshipTraceabilityLink;
                                    relationship1.TraceabilityLink = relationshipTraceabilityLink;
                                    IDataModelElement relationship0Element = new DataModelElement(DataModelElement_Fields.RELATIONSHIP, "");
                                    IDataModelElement relationship1Element = new DataModelElement(DataModelElement_Fields.RELATIONSHIP, "");
                                    m_postTransformationMap.addElement(relationship0.getUniqueIdentity().Identifier, relationship0Element);
                                    m_postTransformationMap.addElement(relationship1.getUniqueIdentity().Identifier, relationship1Element);
                                    
                                    //ARGO012301 - Don't let the association table duplicate a PK onto its own foreign key.
                                    removeRedundantPrimarykeyFromTable(associationTable);
                                }
                            }
                            //create the unique constraint
                            else
                            {
                                //ARGO013313 - Use the association uniqueid to look for existance of
                                //the relationship already, if can be found, skip it
                                System.String associationUniqueID = association.UniqueId;
                                IUniqueIdentity relationshipCloneId = UniqueIdentityFactory.createUniqueIdentity(associationUniqueID);
                                IRelationship relationship = null;
                                System.Boolean transformRelationshipComplete = false;
                                try
                                {
                                    relationship = (IRelationship)m_schema.findLinked(relationshipCloneId);
                                    transformRelationshipComplete = true;
                                }
                                catch (DataModelElementDoesNotExistException e)
                                {
                                    //this is a fresh new association, no previous links or relationship available
                                    //We need to add the unique constraint as well as promote it to entity
                                    relationship = table0.addImplicitRelationshipTo(table1);
                                    //Argo012301 - handle Identifying Relationship better
                                    if (association.Composite)
                                    {
                                        relationship.setAsIdentifyingRelationship();
                                    }
                                    
                                    //ARGO010914 - Here we need to change the unique constraint associated with
                                    //implicit relationship into a primary key constrant.
                                    IPrimaryKeyConstraint primaryKey = table0.PrimaryKeyConstraint;
                                    // Promotion ties the relationship to table0's primary key
                                    // instead of the unique constraint that came with the implicit
                                    // relationship. That is why generatePKToTable must have run
                                    // first.
                                    relationship = (IRelationship)relationship.getOwningDataModel().promoteRelationship((IImplicitRelationship)relationship, primaryKey);
                                    transformRelationshipComplete = true;
                                }
                                if (transformRelationshipComplete == true)
                                {
                                    //establish the link
                                    System.String relationshipCloneUID = association.UniqueId;
                                    IUniqueIdentity relationshipCloneIdentity = UniqueIdentityFactory.createUniqueIdentity(relationshipCloneUID);
                                    ITraceabilityLink relationshipTraceabilityLink = TraceabilityLinkFactory.createTraceabilityLink(relationshipCloneIdentity, LINK_TYPE_CREATED_BY);
                                    relationship.TraceabilityLink = relationshipTraceabilityLink;

                                    // The multiplicities are applied again on every run, so
                                    // changes made by hand to a relationship that already exists
                                    // are overwritten while the option is on.
                                    if (updateFKByCardinality)
                                    {
                                        if ((association.getParentRole().Multiplicity.ToUpper().Equals("0..1".ToUpper())
                                            || association.getParentRole().Multiplicity.Length == 0
                                            || association.getParentRole().Multiplicity.ToUpper().Equals("0".ToUpper()))
                                            && association.ChildRole.Multiplicity.ToUpper().Equals(CARDINALITY_ONE.ToUpper()))
                                        {
                                            relationship.setReferenceConstraintRoleMultiplicity(ReferenceConstraintRole_Fields.FROM, ReferenceConstraintRole_Fields.MANDATORY);
                                            relationship.setUniqueConstraintMultiplicityToOne();
                                        }
                                        else
                                        {
                                            IOMRole childRole = association.ChildRole;
                                            System.Int32 childRoleUpper = childRole.UpperLimit;
                                            System.Int32 from = ReferenceConstraintRole_Fields.MANDATORY;
                                            // From is MANDATORY unless the child role is optional.
                                            // The child's upper limit becomes the reference
                                            // multiplicity.
                                            if (childRole.Optionality)
                                                from = ReferenceConstraintRole_Fields.OPTIONAL;
                                            relationship.setReferenceConstraintRoleMultiplicity(from, childRoleUpper);
                                            IOMRole parentRole = association.getParentRole();
                                            if (parentRole.Optionality)
                                                relationship.setUniqueConstraintMultiplicityToZeroToOne();
                                        }
                                    }
                                    
                                    //Update the post visitation list
                                    System.String relationshipUID = relationship.getUniqueIdentity().Identifier;
                                    IDataModelElement relationshipElement = new DataModelElement(DataModelElement_Fields.RELATIONSHIP, "");
                                    m_postTransformationMap.addElement(relationshipUID, relationshipElement);
                                }
                                //ARGO013313 check and remove PK in table1, it should only be the one FK table0 put on
                                removeRedundantPrimarykeyFromTable(table1);
                            }
                            
                        }
                    }
                }
                catch (System.NullReferenceException e)
                {
                }
                catch (System.SystemException e)
                {
                }
            }
		}
		
		//------------------------------------------------------------
		//ARGO010910
		//to transfer the generalization association. The transformation rule has been established:
		// 1. Take the Subclass table and drop the relationship with the super class.(by deleting
		// the foreignkey reference).
		// 2. Make the supper class table primary key as the primary key of subclass table.
		//ARGO011101 - Use configuration setting to set the options for generalization
		//transformation. The primary key firelds in the subclass table will be differnt
		//dependent on the setting.
		public virtual void  transformGeneralizations(IOMClass objectModelClass)
		{
			IOMGeneralization[] generalizations = objectModelClass.Generalizations;

			//get the Database Data Type Resolver
			IDatabaseDataTypeResolver databaseDataTypeResolver = m_schema.OwningDatabase.getDatabaseDataTypeResolver();

			for (System.Int32 pos = 0; pos < generalizations.Length; pos++)
			{
				try
				{
					IOMGeneralization currentGeneralization = generalizations[pos];
					IOMClass currentObjectModelTable0 = currentGeneralization.ClientClass;
					IOMClass currentObjectModelTable1 = currentGeneralization.SupplierClass;
					//Argo011301 - Make it to use Java style, class -> sub class.
					System.String objectModelClassName = objectModelClass.Name;
					System.String associationClassName0 = currentObjectModelTable0.Name;
					// Only the class on the client (subclass) side handles a generalization, so
					// each one is processed once. The name comparison ignores case.
					if (objectModelClassName.ToUpper().Equals(associationClassName0.ToUpper()))
					{
						//get the name, uid, etc. Wrap them in ClassData Objects.
						System.String currentClassUID0 = currentObjectModelTable0.UniqueId;
						System.String currentClassUID1 = currentObjectModelTable1.UniqueId;
						IUniqueIdentity currentCloneId0 = UniqueIdentityFactory.createUniqueIdentity(currentClassUID0);
						IUniqueIdentity currentCloneId1 = UniqueIdentityFactory.createUniqueIdentity(currentClassUID1);
						ITable currentTransformedTable0 = null;
						ITable currentTransformedTable1 = null;
						System.Boolean transformComplete = false;
						
						//see what table it matches
						try
						{
							currentTransformedTable0 = (ITable)m_schema.findLinked(currentCloneId0);
							currentTransformedTable1 = (ITable)m_schema.findLinked(currentCloneId1);
							transformComplete = true;
						}
						catch (DataModelElementDoesNotExistException e)
						{
						}
						//if we can match tables, then we need to transformd the generalization association.
						//If not, we have to skip it.
						if (transformComplete == true)
						{
							//We need to know the object model classes matched here because
							//only the subclass class need primary key. One the super
							//class side, we need to create the primary key as same as the 
							//super class if it has not been created.
							//----------------------
							//create 1 to 1 generalization
							//get the classes
							int rule = m_options.GeneralizationTransformationRule;
							// Only this rule value is handled. Any other setting leaves
							// generalizations without relationships.
							if (rule == FrameVersion_Fields.GENERALIZATION_1)
							{
								//Clean up before making the current PK to be FK
                                if (currentTransformedTable0.containsColumn(currentTransformedTable0.getName() + PK_POSTFIX))
                                {
                                    IColumn optionalPKColumn = currentTransformedTable0.getColumn(currentTransformedTable0.getName() + PK_POSTFIX);
                                    IForeignKeyConstraint[] optionalPK_FK_Contraints = optionalPKColumn.ForeignKeyConstraints;
                                    //Clean up temp column if no reference support it
                                    if (optionalPK_FK_Contraints.Length == 0)
                                        optionalPKColumn.removeFromEntity();
                                }

								//if there is no primary key, make a primary key
								//copy the Primary Key from table0 into table1.
								if (!currentTransformedTable1.containsPrimaryKeyConstraint())
								{
									//make the pk1 column for pk0 into table1.
									//create table1 pk_0 primary key.
									IColumn column2 = currentTransformedTable1.addColumn(currentTransformedTable1.getName() + PK_POSTFIX);
									
									//set the primary key data type, the generichureistitc
									//sets the data type to integer primary key into data type resolver
									//and let it find out.
									column2.NativeDataType = GenericDataTypeFactory.createGenericBitDefinedNumericDataType(32).resolve(databaseDataTypeResolver);
									column2.addToPrimaryKeyConstraint();
									
                                    try
                                    {
                                        // If IdentityColumnAlreadyExistsException is raised, the
                                        // new key column stays in the PK without being identity.
                                        column2.Identity = true;
                                    }
                                    catch (IdentityColumnAlreadyExistsException e)
                                    {
                                    }
								}
								//add the primary key 0 int to table 1 as Foreign primary key,
								//and make a relationship between them.
								//ARGO013313 - Use the generalization uid to look for existance of
								//the relationship already, if can be found, skip it
								System.String generalUID = currentGeneralization.UniqueId;
								IUniqueIdentity relationshipCloneId = UniqueIdentityFactory.createUniqueIdentity(generalUID);
								IRelationship relationship = null;
								System.Boolean transformRelationshipComplete = false;
								try
								{
									relationship = (IRelationship)m_schema.findLinked(relationshipCloneId);
									transformRelationshipComplete = true;
								}
								catch (DataModelElementDoesNotExistException e)
								{
									//ARGO013313 - general, whose parents is all the left side, and subclass
									//are all on the right.
									relationship = currentTransformedTable1.addImplicitRelationshipTo(currentTransformedTable0);
									relationship.setAsIdentifyingRelationship();
									//ARGO010914 - Here we need to change the unique constraint associated with
									//implicit relationship into a primary key constrant.
									IPrimaryKeyConstraint parentTablePrimaryKey = currentTransformedTable1.PrimaryKeyConstraint;
									relationship = (IRelationship)relationship.getOwningDataModel().promoteRelationship((IImplicitRelationship)relationship, parentTablePrimaryKey);
									transformRelationshipComplete = true;
								}
								if (transformRelationshipComplete == true)
								{
									//establish the link
									System.String relationshipCloneUID = currentGeneralization.UniqueId;
									IUniqueIdentity relationshipCloneIdentity = UniqueIdentityFactory.createUniqueIdentity(relationshipCloneUID);
									// Generalization relationships are linked with
									// CONTAINS_REFERENCE and the generalization's identifier,
									// which the lookup above uses on later runs.
									ITraceabilityLink relationshipTraceabilityLink = TraceabilityLinkFactory.createTraceabilityLink(relationshipCloneIdentity, LINK_TYPE_CONTAINS_REFERENCE);
									relationship.TraceabilityLink = relationshipTraceabilityLink;
									
									//Update the post visitation list
									System.String relationshipUID = relationship.getUniqueIdentity().Identifier;
									IDataModelElement relationshipElement = new DataModelElement(DataModelElement_Fields.RELATIONSHIP, "");
									m_postTransformationMap.addElement(relationshipUID, relationshipElement);
								}
							}
						}
					}
				}
				catch (System.NullReferenceException e)
				{
				}
				catch (System.SystemException e)
				{
				}
			}
		}
		
		
		/// <summary>go through the table list find the data model element match and make a new map which later we need to checkdifference with the preTransformationMap
		/// calculateDifference and Syncornization
		/// </summary>
		public virtual void  synchronizeDataModel()
		{
			//the boolean whether we need to do synchronization of not 
			//1. delete package completely 2. New class(es) have been put into the package.
			System.Boolean synchronize = m_options.DeleteExtraElementsInDest;;
				
			// Only keys are compared. An element counts as stale when this run never added its
			// identifier to the post map, and its kind is taken from the pre map entry, so the
			// kind stored in the post map plays no part here.
			System.Collections.IEnumerator iterate = m_preTransformationMap.keys();
			while (iterate.MoveNext())
			{
				System.String identifier = (System.String) iterate.Current;
				if (!m_postTransformationMap.containsKey(identifier))
				{
					IDataModelElement element = m_preTransformationMap.findElement(identifier);
					switch (element.ElementType)
					{
						
					case DataModelElement_Fields.TABLE: 
						//not find uid of the element in the DataModel, after transformation. it does not belong to the
						//model, could be another other class or a meta file
						IUniqueIdentity tableUniqueIdentity = UniqueIdentityFactory.createUniqueIdentity(identifier);
						try
						{
							ITable table = (ITable) m_schema.getOwningDataModel().find(tableUniqueIdentity);
							if (synchronize)
							{
								System.String[] msgArg = new System.String[]{table.getName(), m_schema.getName(), table.getName()};
								LogMessage(TransformationMessageID_Fields.NO_CORRESPONDING_CLASS_IN_PACAKGE_DELETE_TABLE, msgArg);
								m_schema.removeTable(table.getName());
							}
							else
							{
								// Tables linked with CONTAINS_REFERENCE are the many-to-many
								// association tables. They are not reported when deletion is off,
								// but they are still removed when it is on.
								if(table.TraceabilityLink.SourceType != LINK_TYPE_CONTAINS_REFERENCE)
								{
									System.String[] msgArgs = new System.String[]{table.getName(), m_objectModelPackage.Name};
									LogMessage(TransformationMessageID_Fields.NO_CORRESPONDING_CLASS_IN_PACAKGE, msgArgs);
								}
							}
						}
						catch (DataModelElementDoesNotExistException e)
						{
						}
						break;
						
					case DataModelElement_Fields.COLUMN: 
						//the reason that we first get the mapping element is that
						//we want to see if the table holdding has been remove, only if it does not deleted
						//then we need deal with removing attribute here.
							
						try
						{
							// The column's parent table is looked up by its own identifier. If an
							// earlier entry in this loop has already removed that table, find
							// throws and the column is skipped.
							IUniqueIdentity tableUID = UniqueIdentityFactory.createUniqueIdentity(identifier);
							IColumn column = (IColumn) m_schema.getOwningDataModel().find(tableUID);
							//if the attribute in object model package was not found, then
							//issue warning or delete the column
							try
							{
								//get the clone id to find what's going on.
								IUniqueIdentity parentUID = UniqueIdentityFactory.createUniqueIdentity(element.ParentUid);
								ITable tempParentTable = (ITable) m_schema.getOwningDataModel().find(parentUID);
								// A column is handled only when its table still traces to a class
								// found in this package. Columns of tables traced elsewhere are
								// left alone.
								IOMClass match = m_objectModelPackage.getClassWithUniqueId(tempParentTable.TraceabilityLink.SourceUniqueIdentity.Identifier);
								if (!match.Null)
								{
									System.String attributeCloneUIDString = column.TraceabilityLink.SourceUniqueIdentity.Identifier;
									//ARGO013222 columns could be on the other package, do the checking first.
									IOMAttribute attribute = match.getAttributeWithUnqueId(attributeCloneUIDString);
									// With deletion on, the column is removed whether or not the
									// class still has the attribute. The attribute check only
									// decides whether the column is reported.
									if (synchronize)
									{
										System.String[] msgArgs = new System.String[]{column.getName(), column.getOwningEntity().getName(), column.getName()};
										LogMessage(TransformationMessageID_Fields.NO_CORRESPONDING_ATTRIBUTE_IN_PACAKGE_DELETE_COL, msgArgs);
										tempParentTable.removeColumn(column.getName());
									}
									else
										if (attribute.Null)
										{
											System.String[] msgArgs = new System.String[]{column.getName(), m_objectModelPackage.Name};
											LogMessage(TransformationMessageID_Fields.NO_CORRESPONDING_ATTRIBUTE_IN_PACAKGE, msgArgs);
										}
								}
							}
							catch (DataModelElementDoesNotExistException e)
							{
							}
						}
						catch (DataModelElementDoesNotExistException e)
						{
							
							//not find the uid of the element in the DataModel, after transformation
							//it does not belong to the model, could be another other class or a meta file
						}
						break;
						
					case DataModelElement_Fields.RELATIONSHIP: 
					{
						IUniqueIdentity relationshipUniqueIdentity = UniqueIdentityFactory.createUniqueIdentity(identifier);
						try
						{
							IRelationship relationship = (IRelationship) m_schema.getOwningDataModel().find(relationshipUniqueIdentity);
							System.String sourceUID = relationship.TraceabilityLink.SourceUniqueIdentity.Identifier;
							IOMAssociation association = m_objectModelPackage.getAssociationWithUniqueId(sourceUID);
							if (association.Null)
							{
								// Relationships linked as DERIVED belong to many-to-many
								// association tables and share one association link. They are
								// never reported or removed from here.
								if(relationship.TraceabilityLink.SourceType != LINK_TYPE_DERIVED)
								{
									if (synchronize)
									{
										ITable relationshipTable = relationship.getReferenceConstraintOwningTable();
										// The owning table can be null, and the message then
										// carries an empty table name.
										System.String[] msgArgs = new System.String[]{relationship.getName(), relationshipTable == null ? "" : relationshipTable.getName(), relationship.getName()};
										LogMessage(TransformationMessageID_Fields.NO_CORRESPONDING_ASSOCIATION_IN_PACAKGE_DELETE_REL, msgArgs);
										//Remove the whole relationship
										relationship.removeFromOwner();
									}
									else
									{
										System.String[] msgArgs = new System.String[]{relationship.getName(), m_objectModelPackage.Name};
										LogMessage(TransformationMessageID_Fields.NO_CORRESPONDING_ASSOCIATION_IN_PACAKGE, msgArgs);
									}
								}
							}
						}
						catch (DataModelElementDoesNotExistException e)
						{
							//not find the uid of the element in the DataModel, after transformation
							//it does not belong to the model, could be another other class or a meta file
						}
					}
						break;
					}
				}
			}
		}
		
		
		//---------------------------------------------------------
		//private methods
		//-----------------------------------------------------------
		
		private System.String createDataModelTableName(System.String baseName)
		{
			// No separator is added, so the prefix must carry its own.
			System.String tableName = m_options.TableNamePrefix + baseName;
			return tableName;
		}

		private IDomain getDependsOnDomain(IColumn column, System.String domainName)
		{
			IDomain dependsOnDomain = column.getOwningDataModel().getDomain(domainName, column.getOwningEntity().getOwningSchema().OwningDatabase.DBMS);
			return dependsOnDomain;
		}

		private bool containsDomain(IColumn column, System.String domainName)
		{
			bool domainExist = column.getOwningDataModel().containsDomain(domainName, column.getOwningEntity().getOwningSchema().OwningDatabase.DBMS);
			return domainExist;
		}

		//ARGO001301
		//To make sure the primary key is clean.
		private void  removeRedundantPrimarykeyFromTable(ITable table)
		{
			// Only a column named exactly <table name>_ID is considered, only while the PK has
			// more than one column, and only if the column has no traceability link. Example: in
			// table ORDER_LINE, a PK of ORDER_LINE_ID plus an inherited column loses
			// ORDER_LINE_ID, while a PK of ORDER_LINE_ID alone keeps it.
			if (table.containsPrimaryKeyConstraint())
			{
				IColumn[] columns = table.PrimaryKeyConstraint.Columns;
				if (table.containsColumn(table.getName() + PK_POSTFIX) && columns.Length > 1)
				{
					IColumn column = table.getColumn(table.getName() + PK_POSTFIX);
					// Surrogate keys from generatePKToTable are never linked, so they qualify
					// here. Columns made from attributes are linked and are never removed here.
					if (column.PartOfPrimaryKey && !column.hasTraceabilityLink())
					{
						column.removeFromEntity();
					}
				}
			}
		}


        private void removeRelationshipFromParentTable(ITable associationTable, ITable parentTable)
        {
            associationTable.enumerateReferenceConstraints(new ParentRelationshipRemover(parentTable, this));
        }

        private ITable findLookupTable(ITable parentTableA, ITable parentTableB)
        {
            System.Collections.ArrayList tableVector = new System.Collections.ArrayList(10);

            MutableBoolean hasRelationshipWithParentA = new MutableBoolean(false);
            MutableBoolean hasRelationshipWithParentB = new MutableBoolean(false);

            m_schema.enumerateTables(new LookupTableCollector(hasRelationshipWithParentA, hasRelationshipWithParentB, tableVector, parentTableA, parentTableB, this));

            // Returns the first untraced table that refers to both parents, or null when there is
            // none. Tables are matched to parents by name.
            if (tableVector.Count == 0)
                return null;
            else
                return (ITable)tableVector[0];
        }


		//ARGO v2 pre alpha - the new collect and sort algorithm for classes
		//and generalization is much simpler than previous otherClassesList algorithm.
		private void  getNestedClass(IOMClass omClass)
		{
			IOMClass[] nestedClasses = omClass.NestedClasses;
			for (System.Int32 i = 0; i < nestedClasses.Length; i++)
			{
				// Depth-first: the classes nested inside a nested class are transformed before it.
				this.getNestedClass(nestedClasses[i]);
				this.transformClass(nestedClasses[i]);
			}
		}
		
		//transfer the intial value
		private void  transferInitialValue(IOMAttribute attribute, IColumn column)
		{
			System.String initialValue = attribute.InitialValue;
			System.String type = attribute.Type;
			// A boolean attribute whose initial value is neither TRUE nor FALSE, in any case,
			// leaves the column's default untouched.
			if (initialValue.Length > 0 && type.ToUpper().Equals("BOOLEAN".ToUpper()))
			{
				if (initialValue.ToUpper().Equals("TRUE".ToUpper()))
					column.DefaultValue = "1";
				else if (initialValue.ToUpper().Equals("FALSE".ToUpper()))
					column.DefaultValue = "0";
			}
			else
				column.DefaultValue = initialValue;
			// An initial value is a STRING default, whatever the attribute's type; without one the
			// column has no default.
			column.DefaultValueType = initialValue.Length > 0 ? DefaultValueType.STRING : DefaultValueType.NOT_SPECIFIED;
		}
		
		private void  addToPostTransformationMap(IAbstractDataModelElement element, System.String parentUniqueID)
		{
			System.String UID = element.getUniqueIdentity().Identifier;
			// Every entry added here gets the RELATIONSHIP kind, including tables. Only the key is
			// read when the maps are compared.
			IDataModelElement candidate = new DataModelElement(DataModelElement_Fields.RELATIONSHIP, parentUniqueID);
			m_postTransformationMap.addElement(UID, candidate);
		}
		
		
		/// <summary>    </summary>
		/// <param name="objectModelClass">
		/// </param>

		//ARGO011101 - create primary key for table first.
		private void  generatePKToTable(IOMClass objectModelClass)
		{
			if (objectModelClass.Persistent)
			{
				//if the class is ENUM stereotype, treat as domain
				System.String stereotype = objectModelClass.Stereotype;
				if (!stereotype.ToUpper().Equals(ENUM_STEREOTYPE.ToUpper()))
				{
					System.String classUID = objectModelClass.UniqueId;
					IUniqueIdentity classCloneId = UniqueIdentityFactory.createUniqueIdentity(classUID);
					ITable table = null;
					System.Boolean transformComplete = false;
					
					//ARGO011101
					//if it has OID, then do not transfrom anry PK, otherwise make surogate PK
					//this is only one placei n the tool, where we look up the attribure in
					//model not data model.
					try
					{
						// The table lookup and creation repeat transformClass's, so this also
						// works when called through addPKAndIndexesToTable without a prior
						// transformClass.
						m_schema.getOwningDataModel().clearVisitationMemory();
						table = (ITable) m_schema.findLinked(classCloneId);
						transformComplete = true;
					}
					catch (DataModelElementDoesNotExistException e)
					{
						//no matching table found, we need to add a new table
						System.String tableName = createDataModelTableName(objectModelClass.Name);
						table = m_schema.addTable(tableName);
						if (table != null)
							transformComplete = true;
					}
					IColumn primaryKeyColumn = null;
					IDatabaseDataTypeResolver databaseDataTypeResolver = m_schema.OwningDatabase.getDatabaseDataTypeResolver();
					//transform accordingly
					if (!table.containsPrimaryKeyConstraint() && !objectModelClass.containsOID())
					{
						//old one XXX_ID, new one PK_XXX_ID to prevent cyclic reference just in case.
						if (!table.containsColumn(table.getName() + PK_POSTFIX))
						{
							primaryKeyColumn = table.addColumn(table.getName() + PK_POSTFIX);
							//set the primary key data type, the generic type logic
							//sets the data type to integer primary key into data type resolver
							//and let it find out.
							primaryKeyColumn.NativeDataType = GenericDataTypeFactory.createGenericBitDefinedNumericDataType(32).resolve(databaseDataTypeResolver);
							primaryKeyColumn.addToPrimaryKeyConstraint();
						}
						else
						{
							primaryKeyColumn = table.addColumn(PK_PREFIX + table.getName() + PK_POSTFIX);
							//set the primary key data type, the generic type logic
							//sets the data type to integer primary key into data type resolver
							//and let it find out.
							primaryKeyColumn.NativeDataType = GenericDataTypeFactory.createGenericBitDefinedNumericDataType(32).resolve(databaseDataTypeResolver);

							primaryKeyColumn.addToPrimaryKeyConstraint();
						}
						//determine what kind of DBMS supports identity, and what kind of type(s) is
						//determine by the capability to support it.
                        //set identity over serial data type.
                        try
                        {
                            // The column becomes identity only when the DBMS supports identity
                            // columns and accepts the resolved 32-bit type for one. Otherwise
                            // identity is turned off.
                            if (m_schema.OwningDatabase.getDatabaseDefinition().supportsIdentityColumns())
                            {
                                INativeDataType identityType = GenericDataTypeFactory.createGenericBitDefinedNumericDataType(32).resolve(databaseDataTypeResolver);
                                primaryKeyColumn.Identity = m_schema.OwningDatabase.getDatabaseDefinition().canBeIdentity(identityType);
                            }
                            else
                                primaryKeyColumn.Identity = false;
                        }
                        catch (IdentityColumnAlreadyExistsException e)
                        {
                        }

						//Update the post visitation list
						System.String primaryKeyColumnUID = primaryKeyColumn.getUniqueIdentity().Identifier;
						// Recording the surrogate key as reached keeps synchronizeDataModel from
						// treating it as a column with no attribute.
						IDataModelElement primaryKeyColumnElement = new DataModelElement(DataModelElement_Fields.COLUMN, table.getUniqueIdentity().Identifier);
						m_postTransformationMap.addElement(primaryKeyColumnUID, primaryKeyColumnElement);
					}
					if (objectModelClass.containsOID() && primaryKeyColumn != null)
					{
						primaryKeyColumn.removeFromEntity();
					}
				}
			}
		}

		private void  LogMessage(int messageId)
		{
			m_userInteractionConnection.writeLogMessage(m_services, messageId);
		}
		
		private void  LogMessage(int messageId, System.String[] params_Renamed)
		{
			m_userInteractionConnection.writeLogMessage(m_services, messageId, params_Renamed);
		}

		private void  ErrorMessage(System.String message, System.String caption)
		{
			System.Console.Out.WriteLine(message);
		}
		
		//create primary keys and foreign key indexes for all tables of the package
		public virtual void  addPKAndIndexesToTable()
		{
			if (m_objectModelPackage != null)
				addPKAndIndexesToTable(m_objectModelPackage);
		}
		
		private void  addPKAndIndexesToTable(IOMPackage omPackage)
		{
			// Follows transformPackage's order: sub-packages first, then keys before indexes,
			// because the indexes are built from existing foreign keys.
			foreach (IOMPackage subPackage in omPackage.Packages)
				addPKAndIndexesToTable(subPackage);
			
			IOMClass[] classArray = omPackage.Classes;
			for (int i = 0; i < classArray.Length; i++)
			{
				IOMClass objectModelClass = classArray[i];
				generatePKToTable(objectModelClass);
			}
			
			if (m_options.CreateForeignKeyIndexes)
			{
				for (int i = 0; i < classArray.Length; i++)
				{
					IOMClass objectModelClass = classArray[i];
					createIndexesForFK(objectModelClass);
				}
			}
		}
		
		//transform the relationships of the classes in the package
		public virtual void  addUniqueConstraintToTable()
		{
			if (m_objectModelPackage != null)
			{
				// Unlike addPKAndIndexesToTable, this does not descend into sub-packages. Only
				// classes directly in the package are handled.
				foreach (IOMClass objectModelClass in m_objectModelPackage.Classes)
					transformRelationships(objectModelClass);
			}
		}
		
		//create an index for every foreign key of the table of the class
		private void  createIndexesForFK(IOMClass objectModelClass)
		{
			if (objectModelClass.Persistent)
			{
				System.String stereotype = objectModelClass.Stereotype;
				if (!stereotype.ToUpper().Equals(ENUM_STEREOTYPE.ToUpper()))
				{
					System.String classUID = objectModelClass.UniqueId;
					IUniqueIdentity classCloneId = UniqueIdentityFactory.createUniqueIdentity(classUID);
					ITable table = null;
					System.Boolean tableFound = false;
					try
					{
						m_schema.getOwningDataModel().clearVisitationMemory();
						table = (ITable) m_schema.findLinked(classCloneId);
						tableFound = true;
					}
					catch (DataModelElementDoesNotExistException)
					{
					}
					// A class without a table, for example an ENUM or transient class, gets no
					// indexes.
					if (tableFound)
					{
						CreateIndexComsumer indexConsumer = new CreateIndexComsumer(this, table);
						table.enumerateReferenceConstraints(indexConsumer);
					}
				}
			}
		}
		
		protected internal virtual void  addIndexForFK(IReferenceConstraint referenceConstraint, ITable table, bool checkBeforeAdd)
		{
			System.Collections.ArrayList columnVector = new System.Collections.ArrayList(10);
			ColumnConsumer columnConsumer = new ColumnConsumer(this, columnVector);
			referenceConstraint.enumerateKey(columnConsumer);
			IColumn[] columns = new IColumn[columnVector.Count];
			columnVector.CopyTo(columns);
			// With checkBeforeAdd, an index is added only when none exists on exactly these
			// columns, which keeps repeat runs from adding duplicates. Columns keep the order in
			// which the key enumerates them.
			if (!checkBeforeAdd)
				table.addIndexConstraint(columns);
			else if (table != null && table.getIndexConstraint(columns) == null)
				table.addIndexConstraint(columns);
		}
		
		//removes the relationships between a table and the given parent table
		private class ParentRelationshipRemover : IReferenceConstraintConsumer
		{
			private ITable parentTable;
			private ObjectModelToDataModelTransformationMediator enclosingInstance;
			
			public ParentRelationshipRemover(ITable parentTable, ObjectModelToDataModelTransformationMediator enclosingInstance)
			{
				this.parentTable = parentTable;
				this.enclosingInstance = enclosingInstance;
			}
			
			public ObjectModelToDataModelTransformationMediator Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
			}
			
			public virtual void  consumeReferenceConstraint(IReferenceConstraint referenceConstraint)
			{
				// Parents are matched by exact, case-sensitive table name. Every relationship of
				// the association table that points at the parent is removed.
				if (referenceConstraint.getRelationship().getUniqueConstraintOwningTable().getName().Equals(parentTable.getName()))
					referenceConstraint.getRelationship().removeFromOwner();
			}
		}
		
		//collects the untraced tables that refer to both parent tables
		private class LookupTableCollector : ITableConsumer
		{
			private MutableBoolean hasRelationshipWithParentA;
			private MutableBoolean hasRelationshipWithParentB;
			private System.Collections.ArrayList tableVector;
			private ITable parentTableA;
			private ITable parentTableB;
			private ObjectModelToDataModelTransformationMediator enclosingInstance;
			
			public LookupTableCollector(MutableBoolean hasRelationshipWithParentA, MutableBoolean hasRelationshipWithParentB, System.Collections.ArrayList tableVector, ITable parentTableA, ITable parentTableB, ObjectModelToDataModelTransformationMediator enclosingInstance)
			{
				this.hasRelationshipWithParentA = hasRelationshipWithParentA;
				this.hasRelationshipWithParentB = hasRelationshipWithParentB;
				this.tableVector = tableVector;
				this.parentTableA = parentTableA;
				this.parentTableB = parentTableB;
				this.enclosingInstance = enclosingInstance;
			}
			
			public ObjectModelToDataModelTransformationMediator Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
			}
			
			public virtual void  consumeTable(ITable table)
			{
				// The shared flags must be reset for each table. Otherwise a reference found in an
				// earlier table would count for this one.
				hasRelationshipWithParentA.setAsFalse();
				hasRelationshipWithParentB.setAsFalse();
				table.enumerateReferenceConstraints(new ParentRelationshipFinder(parentTableA, hasRelationshipWithParentA, parentTableB, hasRelationshipWithParentB, this));
				// Only tables with no traceability link qualify, so tables made from classes or
				// associations are never taken as lookup tables.
				if (hasRelationshipWithParentA.True && hasRelationshipWithParentB.True && !(table.hasTraceabilityLink()))
					tableVector.Add(table);
			}
			
			//marks which of the parent tables a table refers to
			private class ParentRelationshipFinder : IReferenceConstraintConsumer
			{
				private ITable parentTableA;
				private MutableBoolean hasRelationshipWithParentA;
				private ITable parentTableB;
				private MutableBoolean hasRelationshipWithParentB;
				private LookupTableCollector enclosingInstance;
				
				public ParentRelationshipFinder(ITable parentTableA, MutableBoolean hasRelationshipWithParentA, ITable parentTableB, MutableBoolean hasRelationshipWithParentB, LookupTableCollector enclosingInstance)
				{
					this.parentTableA = parentTableA;
					this.hasRelationshipWithParentA = hasRelationshipWithParentA;
					this.parentTableB = parentTableB;
					this.hasRelationshipWithParentB = hasRelationshipWithParentB;
					this.enclosingInstance = enclosingInstance;
				}
				
				public LookupTableCollector Enclosing_Instance
				{
					get
					{
						return enclosingInstance;
					}
				}
				
				public virtual void  consumeReferenceConstraint(IReferenceConstraint referenceConstraint)
				{
					if (referenceConstraint.getRelationship().getUniqueConstraintOwningTable().getName().Equals(parentTableA.getName()))
						hasRelationshipWithParentA.setAsTrue();
					else if (referenceConstraint.getRelationship().getUniqueConstraintOwningTable().getName().Equals(parentTableB.getName()))
						hasRelationshipWithParentB.setAsTrue();
				}
			}
		}
		
		public struct rollUpType_Fields
		{
			public static readonly int TYPE_COLUMN = 1;
			public static readonly int TYPE_TABLE = 2;
		}
		
		//collects the key columns of a reference constraint
		private class ColumnConsumer : IColumnConsumer
		{
			private ObjectModelToDataModelTransformationMediator enclosingInstance;
			private System.Collections.ArrayList m_columnVector = null;
			
			public ColumnConsumer(ObjectModelToDataModelTransformationMediator enclosingInstance, System.Collections.ArrayList columnVector)
			{
				this.enclosingInstance = enclosingInstance;
				m_columnVector = columnVector;
			}
			
			public ObjectModelToDataModelTransformationMediator Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
			}
			
			public virtual void  consumeColumn(IColumn column)
			{
				m_columnVector.Add(column);
			}
		}
		
		//adds an index for each foreign key of the owning table
		private class CreateIndexComsumer : IReferenceConstraintConsumer
		{
			private ObjectModelToDataModelTransformationMediator enclosingInstance;
			private ITable myOwningTable = null;
			
			public CreateIndexComsumer(ObjectModelToDataModelTransformationMediator enclosingInstance, ITable table)
			{
				this.enclosingInstance = enclosingInstance;
				myOwningTable = table;
			}
			
			public ObjectModelToDataModelTransformationMediator Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
			}
			
			public virtual void  consumeReferenceConstraint(IReferenceConstraint referenceConstraint)
			{
				// Always checks first, because tables kept from earlier runs may already have
				// these indexes.
				Enclosing_Instance.addIndexForFK(referenceConstraint, myOwningTable, true);
			}
		}
	}
}
