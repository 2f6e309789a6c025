using System;

using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml;
using com.rational.rose.dm.util.collections;

using Interop.Rational.RationalRose;
namespace com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent {
	
	/// <summary>  This class is the wrapper class for IRoseRole RCW.
	/// 
	/// @versionupdates
	/// 
	/// ********* VERSION 5.? *********
	/// 
	/// - No Changes.
	/// 
	/// ********** VERSION 2003.05.00 **********
	/// 
	/// - No Changes for the class.
	/// </summary>
	/// <seealso cref="IUMLRole">
	/// </seealso>
	public class DublinRole : DublinItem, IUMLRole {
		/// <summary>
		/// The role's association is pushed for release before it is wrapped.
		/// </summary>
		virtual public IUMLAssociation Association {
			get {
				RoseAssociation rAssoc = RoseRole.Association;

				StackUsingQueue.pushIntoRCWStack(rAssoc);
				
				return createAssociation(rAssoc);
			}
			
		}
		virtual public IUMLClass ParentClass {
			get {
				// The class at the supplier end of this role is what is exposed as ParentClass.
				IRoseClass roseClass = (IRoseClass)RoseRole.GetSupplier();

				StackUsingQueue.pushIntoRCWStack(roseClass);

				return createClass(roseClass);
			}
			
		}
		virtual public System.String Multiplicity {
			get {
				// Multiplicity maps to the tool's Cardinality string with no parsing or checks.
				return RoseRole.Cardinality;
			}
			
			set {
				RoseRole.Cardinality = value;
			}
			
		}
		virtual public bool Aggregate {
			get {
				return RoseRole.Aggregate;
			}
			
			set {
				RoseRole.Aggregate = value;
			}
			
		}
		virtual public IUMLAttribute[] KeyQualifiers {
			get {
				// Key qualifiers come back as attributes, and the collection is released after
				// wrapping.
				return DublinUtility.collectionToArray(RoseRole.Keys);
			}
			
		}
		// {{BEGIN: DECLARATION - ROSE_ROLE}}
		private IRoseRole RoseRole {
			get {
				return (IRoseRole) RoseElement;
			}
			
		}
		// {{END: DECLARATION - ROSE_ROLE}}
		
		// {{BEGIN: CONSTRUCTOR}}
		/// <summary>
		/// The constructor to create an instance of this object based on the IRoseRole type sent
		/// as a parameter. Internally, this function will query for the IRoseElement interface.
		/// </summary>
		/// <param name="role">This is the parameter of base type IRoseRole object that
		/// this wraper object wraps.
		/// </param>
		public DublinRole(IRoseRole role):base((IRoseItem)role) {
			// Just the defaul constructor calling.
		}
		// {{END: CONSTRUCTOR}}

		
		/// <summary>  Gets the containment type of this role.
		/// 
		/// </summary>
		/// <returns> Retrieves the containment type stored in the model that describes the association on
		/// the UML component diagram.
		/// </returns>
		virtual public System.String getContainment() {
			// The containment type is read as a rich-type name, not as an enum value.
			return ((IRoseRichType)RoseRole.Containment).Name;
		}
		
		/// <summary>  Sets the containment type (see getContainment() ).
		/// 
		/// </summary>
		/// <param name="containment">Containment type string.
		/// 
		/// </param>
		virtual public void  setContainment(System.String containment) {
			((IRoseRichType)RoseRole.Containment).Name = containment;
		}
		
		/// <summary>  Adds one key qualifier for this field.
		/// 
		/// </summary>
		/// <param name="keyName">Name of the key qualifier to be added.
		/// 
		/// </param>
		/// <param name="keyType">Type of the key qualifier to be added.
		/// 
		/// </param>
		/// <returns> The IUMLAttribute object for this key qualifier.
		/// </returns>
		virtual public IUMLAttribute addKeyQualifier(System.String keyName, System.String keyType)
		{
			// The new key attribute is pushed for release before it is wrapped for the caller.
			RoseAttribute att = RoseRole.AddKey(keyName, keyType);
			StackUsingQueue.pushIntoRCWStack(att);

			return createAttribute(att);
		}
		
		/// <summary>  Deletes the key with keyName passed.
		/// 
		/// </summary>
		/// <param name="keyName">Name of the key to be deleted.
		/// 
		/// </param>
		/// <returns>  true if successful and false otherwise.
		/// 
		/// </returns>
		virtual public bool deleteKey(System.String keyName)
		{
			// Only the first key with that name is deleted.
			RoseAttribute att = RoseRole.Keys.GetFirst(keyName);
			bool success = att != null;

			if (att != null) {
				RoseRole.DeleteKey(att);
				// Released straight away because the deleted key is never handed back to the
				// caller.
				com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(att);
				att = null;
			}

			return success;
		}
	}
}
