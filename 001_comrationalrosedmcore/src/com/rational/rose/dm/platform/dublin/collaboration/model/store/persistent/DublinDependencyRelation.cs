/*
 * Wraps a Rose dependency relation as an IUMLDependencyRelation and turns its two ends into UML
 * items by asking Rose for each end's class name. The client end recognises only operations, while
 * the supplier end recognises attributes and operations. Any other kind yields null.
 */
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml;
using Interop.Rational.RationalRose;
using StackUsingQueue = com.rational.rose.dm.util.collections.StackUsingQueue;
using System;
namespace com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent
{
	
	internal class DublinDependencyRelation:DublinItem, IUMLDependencyRelation
	{
		
		public virtual IUMLItem Client
		{
			get
			{
				IRoseItem context = RoseDependencyRel.GetContext();
				StackUsingQueue.pushIntoRCWStack(context);
				// This is an exact, case-sensitive match on "Operation", unlike the supplier check
				// below.
				if (context.IdentifyClass() == "Operation")
					return createOperation((IRoseOperation) (context));
				else
					return null;
			}
			
		}
		public virtual IUMLItem Supplier
		{
			get
			{
				IRoseItem supplier = RoseDependencyRel.GetSupplier();
				// Returns null when Rose reports no supplier. Both sides of the comparison are
				// upper-cased, so matching against idAttribute and idOperation ignores case.
				if (supplier != null)
				{
					StackUsingQueue.pushIntoRCWStack(supplier);
					System.String supplierClass = supplier.IdentifyClass();
					if (supplierClass.ToUpper().Equals(ElementNames_Fields.idAttribute.ToUpper()))
						return createAttribute((IRoseAttribute) (supplier));
					else if (supplierClass.ToUpper().Equals(ElementNames_Fields.idOperation.ToUpper()))
						return createOperation((IRoseOperation) (supplier));
				}
				return null;
			}
			
		}
		private IRoseDependencyRelation RoseDependencyRel
		{
			get
			{
				return (IRoseDependencyRelation) (RoseElement);
			}
			
		}
		
		internal DublinDependencyRelation(IRoseDependencyRelation roseDependencyRel):base(roseDependencyRel)
		{
		}
		
		internal static IRoseDependencyRelation getNativeObject(IUMLDependencyRelation umlDependencyRel)
		{
			return (IRoseDependencyRelation) umlDependencyRel.PlatformObject;
		}
	}
}
