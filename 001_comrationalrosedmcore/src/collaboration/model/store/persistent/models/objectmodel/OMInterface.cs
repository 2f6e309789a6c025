/*
 * Presents a UML interface as an object-model item; it adds nothing to OMItem except a private
 * accessor that casts the wrapped item to IUMLInterface.
 */
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml;
using com.rational.rose.dm.core.feature.invocation.construction;
using com.rational.rose.dm.util;
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.models.objectmodel
{
	public class OMInterface:OMItem, IOMInterface
	{
		private IUMLInterface IUMLInterface{get{return (IUMLInterface)UMLItem;}}
		
		public OMInterface(IUMLItem anIUMLItem) : base(anIUMLItem)
		{
		}
	}
}
