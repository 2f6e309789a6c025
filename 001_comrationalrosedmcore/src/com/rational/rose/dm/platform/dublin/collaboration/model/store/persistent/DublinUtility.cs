using System;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml;
using Interop.Rational.RationalRose;

namespace com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent
{
	/// <summary>
	/// Converts tool collections into arrays of wrappers and releases each collection once it has
	/// been read.
	/// </summary>
	internal class DublinUtility
	{
		/// <summary>
		/// This method takes an IRoseCategoryCollection as a parameter and converts the list to
		/// an equivalent IUMLPackage[] object.
		/// @param roseCategoryCollection - The bidirectional category collection interface.
		/// @return An array of IUMLPackage objects, that were there in the IRoseCategoryCollection.
		/// types.  The example is - the getParameters method has been implemented by the techies
		/// in very interesting ways, in all 4 (excluding version 2.5) APIs.  Since we need to make
		/// the API consistent and version independant, one has to convert the implementation to be
		/// consistent.  One classic example is - Version 2003 IRoseParameter does not implement an
		/// interface, whereas version 2001 does.  The idea here is to write an utility class
		/// DublinUtility that has these helper methods to $do$ this job.
		/// </summary>
		/// <param name='collection'>
		/// The category collection to be converted.
		/// </param>
		internal static com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLPackage[] collectionToArray(IRoseCategoryCollection collection)
		{
			// Count and GetAt both use short, so these loops cover at most 32767 items.
			short length = collection.Count;
			com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLPackage[] objs = new IUMLPackage[length];
			
			// The array index starts at 0, while GetAt starts at 1, so item i is fetched as
			// GetAt(i + 1). For example, 3 items are read with GetAt(1) to GetAt(3).
			for (short index = 0; index < length; ++index)
				objs[index] = new DublinPackage((IRoseCategory) collection.GetAt((short)(index + 1)));
			
			// Only the collection RCW is released; the items stay referenced by the wrappers.
			com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(collection);
			collection = null;

			return objs;
		}
		
		/// <summary>  This method takes an IRoseClassCollection as a parameter and converts the list to
		/// an equivalent IUMLClass[] object.
		/// 
		/// </summary>
		/// <param name="roseClassCollection">- The collection of classes in Rose.
		/// @return IUMLClass[] - The array of IUMLClass obejcts that is created. This array can also be empty.
		/// 
		/// </param>
		internal static com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLClass[] collectionToArray(IRoseClassCollection collection)
		{
			short length = collection.Count;
			com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLClass[] objs = new IUMLClass[length];
			
			for (short index = 0; index < length; ++index)
			{
				RoseClass roseClass = collection.GetAt((short)(index + 1));

				// Only class items are pushed onto the RCW stack here; other overloads just wrap
				// their items.
				com.rational.rose.dm.util.collections.StackUsingQueue.pushIntoRCWStack(roseClass);

				objs[index] = new DublinClass(roseClass);
			}
			
			com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(collection);
			collection = null;

			return objs;
		}

		/// <summary>  This method takes an IRoseAttributeCollection as a parameter and converts the list to
		/// an equivalent IUMLAttribute[] object.
		/// 
		/// </summary>
		/// <param name="roseAttributeCollection">- The collection of attributes in Rose.
		/// @return IUMLAttribute[] - The array of IUMLAttribute obejcts that is created. This array can
		/// also be empty.
		/// 
		/// </param>
		internal static com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLAttribute[] collectionToArray(IRoseAttributeCollection collection)
		{
			short length = collection.Count;
			com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLAttribute[] objs = new IUMLAttribute[length];
			
			for (short index = 0; index < length; ++index)
				objs[index] = new DublinAttribute(collection.GetAt((short)(index + 1)));
			
			com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(collection);
			collection = null;

			return objs;
		}
		
		/// <summary>  This method takes an IRoseOperationCollection as a parameter and converts the list to
		/// an equivalent IUMLOperation[] object.
		/// 
		/// </summary>
		/// <param name="roseOperationCollection">- The collection of operations in Rose.
		/// @return IUMLOperation[] - The array of IUMLOperation obejcts that is created. This array can
		/// also be empty.
		/// 
		/// </param>
		internal static com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLOperation[] collectionToArray(IRoseOperationCollection collection)
		{
			short length = collection.Count;
			com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLOperation[] objs = new IUMLOperation[length];
			
			for (short index = 0; index < length; ++index)
				objs[index] = new DublinOperation(collection.GetAt((short)(index + 1)));
			
			com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(collection);
			collection = null;

			return objs;
		}
		
		/// <summary>  This method takes an IRoseAssociationCollection as a parameter and converts the list to
		/// an equivalent IUMLAssociation[] object.
		/// 
		/// </summary>
		/// <param name="roseAssociationCollection">- The collection of associations in Rose.
		/// @return IUMLAssociation[] - The array of IUMLAssociation obejcts that is created. This
		/// array can also be empty.
		/// 
		/// </param>
		internal static com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLAssociation[] collectionToArray(IRoseAssociationCollection collection)
		{
			short length = collection.Count;
			com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLAssociation[] objs = new IUMLAssociation[length];
			
			for (short index = 0; index < length; ++index)
				objs[index] = new DublinAssociation(collection.GetAt((short)(index + 1)));
			
			com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(collection);
			collection = null;

			return objs;
		}
		
		/// <summary>  This method takes an IRoseInheritRelationCollection as a parameter and converts the list to
		/// an equivalent IUMLGeneralization[] object.
		/// 
		/// </summary>
		/// <param name="roseInheritRelationCollection">- The collection of inherit relations in Rose.
		/// @return IUMLGeneralization[] - The array of IUMLGeneralization obejcts that is created. This
		/// array can also be empty.
		/// 
		/// </param>
		internal static com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLGeneralization[] collectionToArray(IRoseInheritRelationCollection collection)
		{
			short length = collection.Count;
			com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLGeneralization[] objs = new IUMLGeneralization[length];
			
			for (short index = 0; index < length; ++index)
				objs[index] = new DublinGeneralization(collection.GetAt((short)(index + 1)));
			
			com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(collection);
			collection = null;

			return objs;
		}
		
		/// <summary>  This method takes an IRoseClassDependencyCollection as a parameter and converts the list to
		/// an equivalent IUMLDependency[] object.
		/// 
		/// </summary>
		/// <param name="roseClassDependencyCollection">- The collection of class dependency relations in Rose.
		/// @return IUMLDependency[] - The array of IUMLDependency obejcts that is created. This array
		/// can also be empty.
		/// 
		/// </param>
		internal static com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLDependency[] collectionToArray(IRoseClassDependencyCollection collection)
		{
			short length = collection.Count;
			com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLDependency[] objs = new IUMLDependency[length];
			
			for (short index = 0; index < length; ++index)
				objs[index] = new DublinDependency(collection.GetAt((short)(index + 1)));
			
			com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(collection);
			collection = null;

			return objs;
		}
		
		/// <summary>  Thie method takes an IRoseRoleCollection as a parameter and converts the list to
		/// an equivalent IUMLRole[] object.
		/// 
		/// </summary>
		/// <param name="roseRoleCollection">- The collection of roles in Rose.
		/// @return IUMLRole[] - The array of IUMLRole obejcts that is created. This array can also be empty.
		/// 
		/// </param>
		internal static com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLRole[] collectionToArray(IRoseRoleCollection collection)
		{
			short length = collection.Count;
			com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLRole[] objs = new IUMLRole[length];
			
			for (short index = 0; index < length; ++index)
				objs[index] = new DublinRole(collection.GetAt((short)(index + 1)));
			
			com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(collection);
			collection = null;

			return objs;
		}		
		
		/// <summary>  This method takes an IRoseParameterCollection as a parameter and converts the list to
		/// an equivalent IUMLParameter[] object.
		/// 
		/// </summary>
		/// <param name="roseParameterCollection">- The collection of attributes in Rose.
		/// @return IUMLParameter[] - The array of IUMLParameter obejcts that is created. This array can also be empty.
		/// 
		/// </param>
		internal static com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLParameter[] collectionToArray(IRoseParameterCollection collection)
		{
			short length = collection.Count;
			com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLParameter[] objs = new IUMLParameter[length];
			
			for (short index = 0; index < length; ++index)
				objs[index] = new DublinParameter(collection.GetAt((short)(index + 1)));
			
			com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(collection);
			collection = null;

			return objs;
		}	
		
		/// <summary>
		/// Same pattern, for module visibility relationships.
		/// </summary>
		internal static com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLModuleDependency[] collectionToArray(IRoseModuleVisibilityRelationshipCollection collection)
		{
			short length = collection.Count;
			com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLModuleDependency[] objs = new IUMLModuleDependency[length];
			
			for (short index = 0; index < length; ++index)
				objs[index] = new DublinModuleDependency(collection.GetAt((short)(index + 1)));
			
			com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(collection);
			collection = null;

			return objs;
		}		

		internal static System.Object[] getItemsFromObject(System.Object variant)
		{
			// Always returns null, whatever the argument.
			return null;
		}
		
		/// <summary>
		/// This method takes an IRoseDependencyRelationCollection as a parameter and converts the list to
		/// an equivalent IUMLDependencyRelation[] object.
		/// @param roseDependencyRelationCollection - The collection of dependency relations in Rose.
		/// @return An array of IUMLDependencyRelation objects, that were in the collection. If the 
		/// collection is empty, an empty array is returned.
		/// </summary>
		internal static com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLDependencyRelation[] collectionToArray(IRoseDependencyRelationCollection collection)
		{
			short length = collection.Count;
			com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLDependencyRelation[] objs = new IUMLDependencyRelation[length];
			for (short index = 0; index < length; ++index)
				objs[index] = new DublinDependencyRelation(collection.GetAt((short)(index + 1)));

			com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(collection);
			collection = null;

			return objs;
		}
		
///////////////////////////////////////////////////////////////////////////////////////////////////
// 																								 //
// NOTHING AFTER THIS. EXCEPT - OTHER UTILITY METHODS AND NEW ONES THAT ARE ADDED LATER.		 //
// 																								 //
///////////////////////////////////////////////////////////////////////////////////////////////////
		public DublinUtility()
		{
		}
	}// DublinUtility
}
