/*
 * Wraps a Rose class dependency as an IUMLDependency. Its client is the dependency's context class
 * and its supplier is the supplier class, each wrapped by createClass. Every access goes through
 * the private accessor, which casts the wrapped element and pushes it with
 * StackUsingQueue.pushIntoRCWStack, and the classes it fetches are pushed too.
 */
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml;
using Interop.Rational.RationalRose;
using StackUsingQueue = com.rational.rose.dm.util.collections.StackUsingQueue;
namespace com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent
{
	
	internal class DublinDependency:DublinItem, IUMLDependency
	{
		
		public virtual IUMLClass Client
		{
			get
			{
				RoseClass client = RoseClassDependency.GetContextClass();
				StackUsingQueue.pushIntoRCWStack(client);
				return createClass(client);
			}
			
		}
		public virtual IUMLClass Supplier
		{
			get
			{
				RoseClass supplier = RoseClassDependency.GetSupplierClass();
				StackUsingQueue.pushIntoRCWStack(supplier);
				return createClass(supplier);
			}
			
		}
		private IRoseClassDependency RoseClassDependency
		{
			get
			{
				IRoseClassDependency roseClassDependency = (IRoseClassDependency) (RoseElement);
				StackUsingQueue.pushIntoRCWStack(roseClassDependency);
				return roseClassDependency;
			}
			
		}
		
		internal DublinDependency(IRoseClassDependency roseClassDependency):base(roseClassDependency)
		{
		}
	}
}
