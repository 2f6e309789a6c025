/*
 * Builds the per-class view of an object model package that the data model transformation reads:
 * each persistent class becomes a class element holding its attributes, its associations and its
 * generalizations. The constructor works in three passes. It first converts every persistent class
 * with its attributes and collects association and generalization sources by uid. It then links
 * associations, and last it links generalizations, so findClass can reach both ends of a link
 * before the link is built. Attribute native types are resolved against the database that owns the
 * mapped schema.
 */
namespace com.rational.rose.dm.core.feature.services.transformation
{
	using System;
	using System.Collections;
    using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel;
    using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
	using com.rational.rose.dm.core.collaboration.model.core.data.types.resolution;
    using com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.language;
    using com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.database;
    using com.rational.rose.dm.core.collaboration.model.core.data.types.conversion;
	
	public class ObjectModelClassElementMap:IObjectModelClassElementMap
	{
		/// <summary>
		/// Class elements keyed by class unique id; only elements of type CLASS reach it through
		/// addElement.
		/// </summary>
		private System.Collections.Hashtable m_classes;
        /// <summary>
        /// Used only when resolving attribute types. The parameterless constructor leaves it null,
        /// so a map built that way must not run type resolution.
        /// </summary>
        private com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ISchema m_mappedSchema;

		
		/// <summary>
		/// Creates an empty map for callers that fill it through addElement or addClass.
		/// </summary>
		internal ObjectModelClassElementMap()
		{
			m_classes = new System.Collections.Hashtable();
		}
		
		internal ObjectModelClassElementMap(com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel.IOMPackage objectModelPackage, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ISchema schema)
		{
			m_classes = new System.Collections.Hashtable();
            m_mappedSchema = schema;

            System.String uniqueId;
            System.String uid;
            // Keyed by uid, so an association or generalization listed by several classes is held
            // under one key and linked once in the later passes.
            System.Collections.Hashtable omAssociations = new System.Collections.Hashtable();
            System.Collections.Hashtable omGeneralizations = new System.Collections.Hashtable();
            com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel.IOMClass[] classes = objectModelPackage.Classes;
			IObjectModelClassElement element = null;
            for (int i = 0; i < classes.Length; i++)
            {
                com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel.IOMClass aClass = classes[i];
                // Non-persistent classes are never added, so any link that reaches them finds null
                // in a later pass and is dropped.
                if (aClass.Persistent == true)
                {
                    // The class is added before its attributes, so the element in the map is the
                    // same object that receives them.
                    element = transferObjectModelElement(aClass);
                    addElement(element.UniqueId, element);
                    foreach (com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel.IOMAttribute attribute in aClass.Attributes)
                    {
                        IObjectModelAttributeElement attributeElement = transferObjectModelElement(attribute);
                        // One primary key attribute is enough to set the flag. Nothing here clears
                        // it, so later non-key attributes leave it true.
                        if (attributeElement.PrimaryKey)
                        {
                            element.HasPrimaryKey = true;
                        }
                        element.addAttribute(attributeElement.UniqueId, attributeElement);
                    }
                    foreach (com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel.IOMAssociation association in aClass.Associations)
                    {
                        uid = association.UniqueId;
                        SupportClass.PutElement(omAssociations, uid, association);
                    }
                    foreach (com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel.IOMGeneralization generalization in aClass.Generalizations)
                    {
                        uid = generalization.UniqueId;
                        SupportClass.PutElement(omGeneralizations, uid, generalization);
                    }
                }
			}
            // Runs only after every persistent class is in the map, because an association can
            // point to a class that comes later in the array.
            System.Collections.IEnumerator iter = omAssociations.Values.GetEnumerator();
            while (iter.MoveNext())
            {
                com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel.IOMAssociation association = (com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel.IOMAssociation)iter.Current;
                uniqueId = association.UniqueId;
                // Here the parent role's class is called client and the child role's class is
                // called supplier.
                System.String clientUid = association.getParentRole().ParentClass.UniqueId;
                System.String supplierUid = association.ChildRole.ParentClass.UniqueId;
                IObjectModelClassElement clientElement = findClass(clientUid);
                IObjectModelClassElement supplierElement = findClass(supplierUid);
                // if either of the association's classes are null, the classes have not been transformed
                // instead they are probably not relevent to the current development.
                // we can safely ignore this association
                if ((clientElement == null) || (supplierElement == null))
                {
                }
                else
                {
                    com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel.IOMRole clientRole = association.getParentRole();
                    com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel.IOMRole supplierRole = association.ChildRole;
                    // The argument order puts the parent role class in the supplier slots: the
                    // constructor takes supplier name then client name, and supplier uid then
                    // client uid. A parent class P and child class Q therefore give SupplierUid P
                    // and ClientUid Q.
                    ObjectModelAssociationElement associationElement = new ObjectModelAssociationElement(uniqueId, clientElement.Name, supplierElement.Name, clientUid, supplierUid);
                    associationElement.Name = association.Name;
                    associationElement.Composite = association.Composite;
                    associationElement.Comment = association.Comment;
                    // Parent role data goes to the supplier side and child role data to the client
                    // side, matching the uids set in the constructor.
                    associationElement.SupplierRoleName = clientRole.Name;
                    associationElement.ClientRoleName = supplierRole.Name;
                    associationElement.SupplierMultiplicity = clientRole.Multiplicity;
                    associationElement.ClientMultiplicity = supplierRole.Multiplicity;
                    transferKeyQualifiers(association, associationElement);
                    clientElement.addAssocaition(uniqueId, associationElement);
                    // A many-to-many association gets a second, mirrored element for the child
                    // role's class: uids, role names and multiplicities are swapped, and it gets
                    // its own copy of the key qualifiers. Otherwise both classes share the first
                    // element.
                    if (association.ManyToMany)
                    {
                        associationElement = new ObjectModelAssociationElement(uniqueId, supplierElement.Name, clientElement.Name, supplierUid, clientUid);
                        associationElement.Name = association.Name;
                        associationElement.Composite = association.Composite;
                        associationElement.Comment = association.Comment;
                        associationElement.SupplierRoleName = supplierRole.Name;
                        associationElement.ClientRoleName = clientRole.Name;
                        associationElement.SupplierMultiplicity = supplierRole.Multiplicity;
                        associationElement.ClientMultiplicity = clientRole.Multiplicity;
                        transferKeyQualifiers(association, associationElement);
                        supplierElement.addAssocaition(uniqueId, associationElement);
                    }
                    else
                    {
                        supplierElement.addAssocaition(uniqueId, associationElement);
                    }
                }
            }
            // Runs last, so every class already has its attributes and its primary key flag before
            // the client multiplicity below is chosen.
            System.Collections.IEnumerator iter2 = omGeneralizations.Values.GetEnumerator();
            while (iter2.MoveNext())
            {
                com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel.IOMGeneralization generalization = (com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel.IOMGeneralization)iter2.Current;
                String uniqueId2 = generalization.UniqueId;
                String supplierUid = generalization.SupplierClass.UniqueId;
                String clientUid = generalization.ClientClass.UniqueId;
                IObjectModelClassElement supplierElement = findClass(supplierUid);
                IObjectModelClassElement clientElement = findClass(clientUid);
                // if either of the generalization's classes are null, the classes have not been transformed
                // instead they are probably not relevent to the current development.
                // we can safely ignore this generalization
                if ((supplierElement == null) || (clientElement == null))
                {
                }
                else
                {
                    // Unlike the association pass, the arguments here follow the constructor's own
                    // order, so SupplierUid is the generalization's supplier class and ClientUid
                    // is its client class.
                    ObjectModelAssociationElement associationElement = new ObjectModelAssociationElement(uniqueId2, supplierElement.Name, clientElement.Name, supplierUid, clientUid);
                    // Replaces the ASSOCIATION type set by the constructor, so readers can tell
                    // generalizations from associations in a class's association table.
                    associationElement.ElementType = ObjectModelElementType.GENERALIZATION;
                    associationElement.Name = generalization.Name;
                    associationElement.Comment = generalization.Comment;
                    associationElement.SupplierMultiplicity = Cardinality_Fields.CARDINALITY_ONE;
                    // The supplier side is always CARDINALITY_ONE. For example, a client class
                    // with an identity attribute gets CARDINALITY_ZERO_OR_MORE, and one without
                    // gets CARDINALITY_ZERO_TO_ONE.
                    if (clientElement.hasPrimaryKey())
                    {
                        associationElement.ClientMultiplicity = Cardinality_Fields.CARDINALITY_ZERO_OR_MORE;
                    }
                    else
                    {
                        associationElement.ClientMultiplicity = Cardinality_Fields.CARDINALITY_ZERO_TO_ONE;
                    }
                    // The same element object is stored in both classes under the generalization's
                    // uid.
                    supplierElement.addAssocaition(uniqueId2, associationElement);
                    clientElement.addAssocaition(uniqueId2, associationElement);
                }
            }
        }
		
		/// <summary>
		/// Only CLASS elements are kept. Any other type returns without storing, so attributes or
		/// associations passed here are dropped.
		/// </summary>
		virtual public void  addElement(System.String uniqueId, IObjectModelElement element)
		{
			int type = 0;
			type = element.ElementType;
			switch (type)
			{
				
				case ObjectModelElementType.CLASS: 
					addClass(uniqueId, (IObjectModelClassElement) element);
					break;
				
				default: 
					return ;
				
			}
		}
		
		virtual public void  addClass(System.String uniqueId, IObjectModelClassElement classElement)
		{
			SupportClass.PutElement(m_classes, uniqueId, classElement);
		}
		
		virtual public bool containsKey(System.Object key)
		{
			return m_classes.ContainsKey(key);
		}
		
		/// <summary>
		/// Returns null for an unknown id, and the linking passes use that null to skip links to
		/// classes that were not converted.
		/// </summary>
		virtual public IObjectModelClassElement findClass(System.String uniqueId)
		{
			IObjectModelClassElement element = (IObjectModelClassElement) m_classes[uniqueId];
			return element;
		}
		
		virtual public System.Collections.IEnumerator classKeys()
		{
			return m_classes.Keys.GetEnumerator();
		}
		
		virtual public System.Collections.IEnumerator classes()
		{
			return m_classes.Values.GetEnumerator();
		}
		
		/// <summary>
		/// Builds fresh attribute elements for the key qualifiers of both roles, parent role first
		/// and child role second, each with the association's uid as its parent uid. The local
		/// names call the parent role supplier. Nothing is added when either argument is null.
		/// </summary>
		private void  transferKeyQualifiers(com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel.IOMAssociation association, IObjectModelAssociationElement omAssociation)
		{
			if ((association != null) && (omAssociation != null))
			{
				String associationId = association.UniqueId;
				com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel.IOMRole supplierRole = association.getParentRole();
				com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel.IOMRole clientRole = association.ChildRole;
				
				foreach (com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel.IOMAttribute attribute in supplierRole.KeyQualifiers)
				{
					System.String keyQualifierName = attribute.Name;
					System.String keyQualifierLanguageType = attribute.Type; 
					System.String keyQualifierUniqueId = attribute.UniqueId;

					// A qualifier carries only a name, a language type and a uid. Its native type
					// and default value stay at the constructor's "", and it is never marked as a
					// primary key.
					IObjectModelAttributeElement keyQualifierElement = new ObjectModelAttributeElement(keyQualifierLanguageType, keyQualifierName, keyQualifierUniqueId, associationId);
					omAssociation.addKeyQualifier(keyQualifierElement);
				}
				
				foreach (com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel.IOMAttribute attribute in clientRole.KeyQualifiers)
				{
					System.String keyQualifierName = attribute.Name;
					System.String keyQualifierLanguageType = attribute.Type; 
					System.String keyQualifierUniqueId = attribute.UniqueId;
					
					IObjectModelAttributeElement keyQualifierElement = new ObjectModelAttributeElement(keyQualifierLanguageType, keyQualifierName, keyQualifierUniqueId, associationId);
					omAssociation.addKeyQualifier(keyQualifierElement);
				}
			}
		}
		
		/// <summary>
		/// Class elements get an empty parent uid; attributes point to their class through their
		/// own parent uid.
		/// </summary>
		private IObjectModelClassElement transferObjectModelElement(com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel.IOMClass aClass)
		{
            ObjectModelClassElement classElement = new ObjectModelClassElement(aClass.Name, aClass.UniqueId, "");
            classElement.Comment = aClass.Comment;
			return classElement;
		}
        
        /// <summary>
        /// Converts one attribute, resolving its native type from the parent class's assigned
        /// language and the schema's database.
        /// </summary>
        private IObjectModelAttributeElement transferObjectModelElement(com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel.IOMAttribute attribute)
		{
			com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel.IOMClass parentClass = attribute.ParentClass;
            String languageType = attribute.Type;
            String nativeType = resolveLanguageTypeToNativeDataType( parentClass.AssignedLanguage, languageType);
			String uniqueId = attribute.UniqueId;
			String parentUid = parentClass.UniqueId;

			ObjectModelAttributeElement element = new ObjectModelAttributeElement(attribute.Type, attribute.Name, uniqueId, parentUid);
			element.Comment = attribute.Comment;
            element.NativeType = nativeType;
            element.DefaultValue = attribute.InitialValue;
			
			// For example, an attribute whose isObjectIdentity() is true becomes a primary key,
			// and the constructor loop then copies that to its class's flag.
			if (attribute.isObjectIdentity())
			{
                element.PrimaryKey = true;
			}
			else
			{
                element.PrimaryKey = false;
			}
			
			return element;
		}
        
        
        /// <summary>
        /// Turns a language type name into the database's native type name. The assigned language
        /// picks a language resolver, that resolver builds a type, the database's converter maps
        /// it, and the database resolver names the result. If no converted type comes back, or
        /// conversion throws NativeDataTypeConversionException, the original language type string
        /// is returned unchanged.
        /// </summary>
        private String resolveLanguageTypeToNativeDataType(String assignedLanguage, String languageType)
        {
            try
            {
                DataTypeResolverFactory dataTypeFactory = new DataTypeResolverFactory();
                NativeDataTypeConverterFactory converterFactory = new NativeDataTypeConverterFactory();

                // Needs m_mappedSchema and its owning database; the converter is built for that
                // database's resolver.
                IDatabaseDataTypeResolver databaseResolver = m_mappedSchema.OwningDatabase.getDatabaseDataTypeResolver();
                INativeDataTypeConverter converter = NativeDataTypeConverterFactory.createNativeDataTypeConverter(databaseResolver);
                
                ILanguageDataTypeResolver languageResolver;
                // Language names are compared without regard to case by upper-casing both sides.
                if (assignedLanguage.ToUpper().Equals(Language_Fields.Java.ToUpper()))
                {
                    languageResolver = DataTypeResolverFactory.createLanguageDataTypeResolver(LanguageTypeResolverTypes.JAVA);
                }
                else if (assignedLanguage.ToUpper().Equals(Language_Fields.VB.ToUpper()))
                {
                    languageResolver = DataTypeResolverFactory.createLanguageDataTypeResolver(LanguageTypeResolverTypes.VISUAL_BASIC);
                }
                else if (assignedLanguage.ToUpper().Equals(Language_Fields.VC.ToUpper()))
                {
                    languageResolver = DataTypeResolverFactory.createLanguageDataTypeResolver(LanguageTypeResolverTypes.VISUAL_CPP);
                }
                else
                {
                    // Any language other than the three matched above falls back to the ORACLE8I
                    // resolver.
                    languageResolver = DataTypeResolverFactory.createLanguageDataTypeResolver(LanguageTypeResolverTypes.ORACLE8I);
                }

                com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType languageDataType = languageResolver.createNativeDataType(languageType);
                com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType convertedDataType = converter.convert(languageDataType);

                // For example, if the converter returns null for a type, that attribute keeps its
                // language type text as its native type.
                if (convertedDataType != null)
                {
                    return databaseResolver.getIdentity(convertedDataType);
                }
                else
                {
                    return languageType;
                }
            }
            catch (NativeDataTypeConversionException)
            {
                return languageType;
            }


        }
	}
}
