using System;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel;
using com.rational.rose.dm.util;

namespace com.rational.rose.dm.core.collaboration.model.store.persistent.models.objectmodel
{
	/// <summary>
	/// Summary description for OMClass.
	/// </summary>
	public class OMClass : OMItem, IOMClass
	{

		#region constructors

		/// <summary>
		/// Creates an IOMClass object using the given IUMLItem object. 
		/// </summary>
		/// <param name="anIUMLItem">
		/// An IUMLItem object that represents the native UML modeling system object
		/// that will be represented by this IOMItem object.
		/// </param>
		public OMClass(IUMLItem anIUMLItem) : base (anIUMLItem)
		{ }

		#endregion


		#region miscmethods

		private IUMLClass IUMLClass
		{
			get {return (IUMLClass) UMLItem;}
		}

		#endregion
		
		#region IOMClass methods

		/// <summary>
		/// Get all of the OM Attributes in this class.
		/// </summary>
		public virtual IOMAttribute[] Attributes
		{
			get
			{
				IUMLAttribute[] umlAttributes = IUMLClass.Attributes;
				// Each call builds a new array of new wrappers; changing the array does not affect
				// the model.
				IOMAttribute[] omAttributes   = new IOMAttribute[umlAttributes.Length];
				for (int i = 0; i < umlAttributes.Length; i++)
					omAttributes[i] = new OMAttribute(umlAttributes[i]);
				return omAttributes;
			}
		}
		
		/// <summary>
		/// Get all of the OM Operations in this class.
		/// </summary>
		public virtual IOMOperation[] Operations
		{
			get
			{
				IUMLOperation[] umlOperations = IUMLClass.Operations;
				IOMOperation[] omOperations   = 
					new IOMOperation[umlOperations.Length];
				for (int i = 0; i < umlOperations.Length; i++)
					omOperations[i] = new OMOperation(umlOperations[i]);
				return omOperations;
			}
		}
		
		
		/// <summary>
		/// Get all of the OM Associations in this class.
		/// </summary>
		public virtual IOMAssociation[] Associations
		{
			get 
			{
				IUMLAssociation[] associations = IUMLClass.Associations;
				IOMAssociation[] omAssociations =new IOMAssociation[associations.Length];
				for (int i = 0; i < associations.Length; i++)
					omAssociations[i] = new OMAssociation(associations[i]);
				return omAssociations;
			}
		}


		/// <summary>
		/// Get all of the OM Generalizations in this class.
		/// </summary>
		public virtual IOMGeneralization[] Generalizations
		{
			get
			{
				IUMLGeneralization[] generalizes = IUMLClass.Generalizations;
				IOMGeneralization[] omGeneralizations = 
					new IOMGeneralization[generalizes.Length];
				for (int i = 0; i < generalizes.Length; i++)
					omGeneralizations[i] = new OMGeneralization(generalizes[i]);
				return omGeneralizations;
			}
		}


		/// <summary>
		/// Get all of the OMDependencies in this class.
		/// </summary>
		public virtual IOMDependency[] Dependencies
		{
			get
			{
				IUMLDependency[] umlDependencies = IUMLClass.Dependencies;
				IOMDependency[] omDependencies = new IOMDependency[umlDependencies.Length];
				for (int i = 0; i < umlDependencies.Length; i++)
					omDependencies[i] = new OMDependency(umlDependencies[i]);
				return omDependencies;
			}
		}
		
		
		/// <summary>
		/// Get all of the nested OM Classs in this class.
		/// </summary>
		public virtual IOMClass[] NestedClasses
		{
			get
			{
				IUMLClass[] nestedIUMLClasses = IUMLClass.NestedClasses;
				IOMClass[] nestedIOMClasses = new IOMClass[nestedIUMLClasses.Length];
				for (int i = 0; i < nestedIUMLClasses.Length; i++)
					nestedIOMClasses[i] = new OMClass(nestedIUMLClasses[i]);
				return nestedIOMClasses;
			}
		}

		
		/// <summary>
		/// Definition to determine if Class is persistent
		/// </summary>
		public virtual bool Persistent
		{
			get {return IUMLClass.Persistent;}
			set {IUMLClass.Persistent = value;}
		}
		

		/// <summary>
		/// Definition to find mapped language of Class
		/// </summary>
		public virtual string AssignedLanguage
		{
			get {return IUMLClass.AssignedLanguage;}
		}

		#endregion


		#region convenience methods

		/// <summary>
		///
		/// Gets the attribute with the given name on this class.
		///
		/// @param attnName - The name of the attribute being gotten
		/// @return         -  IOMAttribute - handle on the requested attribute object
		/// 
		/// </summary>
		public virtual IOMAttribute getAttribute(string  attributeName)  
		{
			// The result is always a wrapper; check its Null property to detect a name that does
			// not exist.
			return new OMAttribute(IUMLClass.getAttribute(attributeName));
		}
		
		
		/// <summary>
		///
		/// Gets the attribute represented by the given unique id on this class.
		///
		/// @param attnName - The unique id of the attribute being gotten
		/// @return         -  IOMAttribute - handle on the requested attribute object
		/// 
		/// </summary>
		public virtual IOMAttribute getAttributeWithUnqueId(string  uniqueId)  
		{
			return new OMAttribute(IUMLClass.getAttributeWithUniqueId(uniqueId));
		}
		
		/// <summary>
		///
		/// Adds a new attribute with the given name for this class.
		///
		/// @param attnName - The name of the attribute being added
		/// @return         -  IOMAttribute - handle on the new attribute object
		///
		/// </summary>
		public virtual IOMAttribute addAttribute(string attributeName)
		{
			return new OMAttribute(IUMLClass.addAttribute(attributeName));
		}
		
		/// <summary>
		/// 
		/// Removes the attribute with the given name from this class.
		///
		/// @param attnName -  The name of the attribute being removed
		/// @return         -  True if the attribute is successfully removed
		///
		/// </summary>
		public virtual bool removeAttribute(string attributeName)
		{
			return IUMLClass.removeAttribute(attributeName);
		}
		
		
		/// <summary>
		/// 
		/// Gets the operation with the given name on this class.
		///
		/// @param attnName -  The name of the operation being gotten
		///
		/// @return         -  IOMOperation - handle on the requested operation object
		/// 
		/// </summary>
		public virtual IOMOperation getOperation(string operationName)
		{
			// Looks the name up among operations and wraps the result as an operation.
			return new OMOperation(IUMLClass.getOperation(operationName));
		}
		
		/// <summary>
		/// Adds a new operation with the given name for this class.
		///
		/// @param attnName - The name of the operation being added
		/// @return         -  IOMOperation - handle  on the new operation object
		/// 
		/// </summary>
		public virtual IOMOperation addOperation(string operationName)
		{
			return new OMOperation(IUMLClass.addOperation(operationName));
		}

		
		/// <summary>
		///
		/// Removes the operation with the given name from this class.
		///
		/// @param attnName   -  The name of the operation being removed
		///
		/// @return           -  True if the operation is successfully removed
		/// 
		/// </summary>
		public virtual bool removeOperation(string operationName)
		{
			return IUMLClass.removeOperation(operationName);
		}
		
		/// <summary>
		/// Returns the association with the given name in this class.
		///
		/// @param assocName - The name of the association to get in this class.
		/// @return          - IOMAssociation - handle on the requested association
		/// 						object
		///	</summary>
		public virtual IOMAssociation getAssociation(string associationName)
		{
			return new OMAssociation(IUMLClass.getAssociation(associationName));
		}

		/// <summary>
		/// 
		/// Adds a association from this class to the specified class.
		///
		/// @param supplierType - The class on the other side of the relationship.
		/// @return             - IOMAssociation - handle on the new association
		///                                       object
		/// 
		/// </summary>
		public virtual IOMAssociation addAssociation(string supplierType)
		{
			return new OMAssociation(IUMLClass.addAssociation(supplierType));
		}

		/// <summary>
		///
		/// Removes the association with the given unique id from this class.
		///
		/// @param attnName -  The unique id of the association to be removed
		/// @return         -  True if the association is successfully removed
		/// 
		/// </summary>
		public virtual bool removeAssociationWithUniqueId(string associationId)
		{
			// Despite the parameter name, this is passed to the same removeAssociation the UML
			// class uses for removal by id.
			return IUMLClass.removeAssociation(associationId);
		}		
		
		/// <summary>
		///
		/// Returns the generalization with the given name in this class.
		///
		/// @param genName  -  The name of the generalization to get in this class.
		/// @return         -  IOMGeneralization - handle on the requested generalization
		///                                        object
		/// </summary>
		public virtual IOMGeneralization getGeneralization(string generalizationName)
		{
			return new OMGeneralization(IUMLClass.getGeneralization(generalizationName));
		}

		
		/// <summary>
		///
		/// Adds a generalization from this class to the specified parent class.
		///
		/// @param parentClass - The parent class to generalize this class from.
		/// @return            - IOMGeneralization - handle on the new generalization
		///                                           object
		/// </summary>
		public virtual IOMGeneralization addGeneralization(string parentClass)
		{
			return new OMGeneralization(IUMLClass.addGeneralization(parentClass));
		}
		
		
		/// <summary>
		///
		/// Removes the given generalization from this class.
		///
		/// @param generalization -  The generalization to be removed
		///
		/// @return         -  True if the generalization is successfully removed
		/// </summary>
		public virtual bool removeGeneralization(IOMGeneralization generalization)
		{
			// The OM wrapper does not implement IUMLGeneralization, so the wrapped UML item is
			// passed instead.
			return IUMLClass.removeGeneralization((IUMLGeneralization)((OMItem)generalization).UMLItem);
		}		
			
		/// <summary>
		///
		/// Returns the dependency with the given name in this class.
		///
		/// @param depName  - The name of the dependency to get in this class.
		/// @return         - IOMDependency - handle on the requested dependency object
		/// </summary>
		public virtual IOMDependency getDependency(string dependencyName)
		{
			return new OMDependency(IUMLClass.getDependency(dependencyName));
		}

		
		/// <summary>
		///
		/// Adds a dependency from this class to the specified class.
		///
		/// @param supplierClass - The supplier class to dependOn to this class.
		/// @return              - IOMDependency - handle on the new dependency object
		///
		/// </summary>
		public virtual IOMDependency addDependency(string supplierClass)
		{
			return new OMDependency(IUMLClass.addDependency(supplierClass));
		}
		
		
		/// <summary>
		///
		/// Removes the given dependency from this class.
		///
		/// @param dependency - The dependency to be removed
		/// @return         - True if the dependency is successfully removed
		///
		/// </summary>
		public virtual bool removeDependency(IOMDependency dependency)
		{
			// Same rule as removeGeneralization: an OMDependency wrapper does not implement
			// IUMLDependency, so the wrapped UML item is passed instead.
			return IUMLClass.removeDependency((IUMLDependency)((OMItem)dependency).UMLItem);
		}		

		
		/// <summary>
		///
		/// Returns true if class contains one Object Identity Attribute 
		///
		/// @param None
		/// @return        - boolean - true if class contains one OID attribute
		/// </summary>
		public virtual bool containsOID()
		{
			// Stops at the first OID attribute, so true means one or more, not exactly one.
			foreach(IOMAttribute att in this.Attributes)
				if(att.isObjectIdentity())
					return true;
			return false;
		}
 		

		/// <summary>
		///
		/// Sets the GeneralizeSubClassList tagged value to an empty string
		///
		/// @param None
		/// @return        - void
		/// </summary>
		public virtual void clearGeneralizationSubClassList()
		{
			// An empty value is the list's "no entries" state; the getter and the add method both
			// treat an empty string as an empty list.
			setTagValue(Tags_Fields.GeneralizationSubClassList, "");
		}
			
		
		/// <summary>
		///
		/// Adds a class to the GeneralizationSubClassList tagged value
		///
		/// @param subClassID - unique id of the class that generalizes this class
		/// @return           - boolean - true if the value is successfully added
		/// </summary>
		public virtual bool addToGeneralizationSubClassList(string subClassID)
		{
			string tagValue = getTagValue(Tags_Fields.GeneralizationSubClassList);
			// A separator is added only after an existing entry. Empty list plus "B" gives "B";
			// "A" plus "B" gives "A,B".
			if(tagValue.Length > 0)
				tagValue = tagValue + ",";
			// No duplicate check, so adding an id twice stores it twice.
			tagValue = tagValue + subClassID;
			return setTagValue(Tags_Fields.GeneralizationSubClassList, tagValue);
		}
			
		
		/// <summary>
		///
		/// Removes a class from the GeneralizationSubClassList tagged value
		///
		/// @param remSubClassID -	unique id of the class that generalizes this class
		/// @return              -	boolean - false if the value was found and removed
		/// </summary>
		public virtual bool removeFromGeneralizationSubClassList(string remSubClassID)
		{
			bool retCode = true;
			//save in a temporary string array
			string[] snapSubClassList = GeneralizationSubClassList;
			// The tag is rewritten one id at a time, so a failure partway through leaves only some
			// of the ids.
			clearGeneralizationSubClassList();
			// Case-insensitive match that removes every copy of the id; the return value is false
			// when any copy was found, and true when nothing was removed.
			for(int i=0; i < snapSubClassList.Length; i++)
				if(!snapSubClassList[i].ToUpper().Equals(remSubClassID.ToUpper()))
					addToGeneralizationSubClassList(snapSubClassList[i]);
				else
					retCode = false;
			return retCode;
		}
			
		
		/// <summary>
		///
		/// Get an array of unique ids of classes that generalize this class
		///
		/// @param None
		/// @return      - String[] - returns an array of unique ids of classes that
		///                           generalize this class
		/// </summary>
		public virtual string[] GeneralizationSubClassList
		{
			get
			{
				string tagValue = getTagValue(Tags_Fields.GeneralizationSubClassList);
				SupportClass.Tokenizer st = 
					new SupportClass.Tokenizer(tagValue, ",");
				// The count is taken before reading tokens, so the array size matches the number
				// of entries in the comma-separated value.
				int cnt = st.Count;
				string[] retStringArray= new string[cnt];
				try
				{
					for(int i = 0 ; i < cnt ; i++)
						retStringArray[i] = st.NextToken();
				}
				catch(System.IndexOutOfRangeException ioor)
				{
					// An IndexOutOfRangeException is only written to the console, and the unfilled
					// slots stay null.
					System.Console.Out.Write(ioor.ToString());
				}
			
				return retStringArray;
			}
		}
			
			
		#endregion
	}
}
