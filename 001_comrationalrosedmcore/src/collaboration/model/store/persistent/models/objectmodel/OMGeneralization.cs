/*
 * Presents a UML generalization as an object-model item and exposes its client and supplier ends
 * as OMClass wrappers; each property read creates a new wrapper around the end that the UML
 * generalization returns.
 */
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml;
using com.rational.rose.dm.core.feature.invocation.construction;
using com.rational.rose.dm.util;
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.models.objectmodel
{
	public class OMGeneralization:OMItem, IOMGeneralization
	{
		private IUMLGeneralization IUMLGeneralization{get{return (IUMLGeneralization)UMLItem;}}
		
		public virtual IOMClass ClientClass
		{
			get
			{
				return new OMClass(IUMLGeneralization.Client);
			}
			
		}
		
		public virtual IOMClass SupplierClass
		{
			get
			{
				return new OMClass(IUMLGeneralization.Supplier);
			}
			
		}
		
		public OMGeneralization(IUMLItem anIUMLItem) : base(anIUMLItem)
		{
		}
	}
}
