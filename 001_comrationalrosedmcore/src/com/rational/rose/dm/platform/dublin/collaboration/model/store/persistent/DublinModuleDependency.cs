/*
 * Presents a Rose module visibility relationship as an IUMLModuleDependency whose client is the
 * context module and whose supplier is the supplier module, both passed to createComponent.
 */
namespace com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent{
	using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml;
	using com.rational.rose.dm.util;

	internal class DublinModuleDependency : DublinItem, IUMLModuleDependency{
		internal DublinModuleDependency(Interop.Rational.RationalRose.IRoseModuleVisibilityRelationship roseModuleDependency)
			: base((Interop.Rational.RationalRose.IRoseItem)roseModuleDependency){
		}

		public virtual IUMLComponent Client
		{
			get
			{
				return createComponent(RoseModuleDependency.ContextModule);
			}
		}

		public virtual IUMLComponent Supplier
		{
			get
			{
				return createComponent(RoseModuleDependency.SupplierModule);
			}
		}
	
		private Interop.Rational.RationalRose.IRoseModuleVisibilityRelationship RoseModuleDependency{
			get{
				// The stored element is cast back on each access; it was supplied as an
				// IRoseModuleVisibilityRelationship at construction.
				return (Interop.Rational.RationalRose.IRoseModuleVisibilityRelationship)RoseElement;
			}
		}
	}
}
