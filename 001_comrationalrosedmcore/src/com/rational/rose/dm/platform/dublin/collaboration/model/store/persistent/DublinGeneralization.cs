/*
 * Presents a Rose inherit relation as an IUMLGeneralization, with the context class as client and
 * the supplier class as supplier; each is wrapped in a new DublinClass on every read.
 */
namespace com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent{
	using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml;
	
	internal class DublinGeneralization : DublinItem, IUMLGeneralization
{

		internal DublinGeneralization(Interop.Rational.RationalRose.IRoseInheritRelation anIRoseInheritRelation)
				: base((Interop.Rational.RationalRose.IRoseItem) (anIRoseInheritRelation))
		{
		}

		public virtual IUMLClass Client
		{
			get
			{
				return new DublinClass(RoseInheritRelation.GetContextClass());
			}
		}
		public virtual IUMLClass Supplier
		{
			get
			{
				return new DublinClass(RoseInheritRelation.GetSupplierClass());
			}
		}
		private Interop.Rational.RationalRose.IRoseInheritRelation RoseInheritRelation
		{
			get
			{
				return (Interop.Rational.RationalRose.IRoseInheritRelation) base.RoseElement;
			}
		}
	
		/// <summary>
		/// Casts PlatformObject directly, so a generalization that is not backed by an
		/// IRoseInheritRelation throws InvalidCastException.
		/// </summary>
		internal static Interop.Rational.RationalRose.IRoseInheritRelation getNativeObject(IUMLGeneralization umlGeneralization)
		{
			return (Interop.Rational.RationalRose.IRoseInheritRelation) umlGeneralization.PlatformObject;
		}
	}
}
