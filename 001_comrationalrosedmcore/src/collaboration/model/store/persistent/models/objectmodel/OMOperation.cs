/*
 * Presents a UML operation as an object-model item; its private accessor, named IUMLClass, casts
 * the wrapped item to IUMLOperation, and everything else comes from OMItem.
 */
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml;
using com.rational.rose.dm.core.feature.invocation.construction;
using com.rational.rose.dm.util;
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.models.objectmodel
{
	public class OMOperation:OMItem, IOMOperation
	{
		private IUMLOperation IUMLClass{get{return (IUMLOperation)UMLItem;}}
		
		/// <summary>
		///  Class Constructor
		///  </summary>
		public OMOperation(IUMLItem anIUMLItem) : base(anIUMLItem)
		{
		}
	}
}
