using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml;
using com.rational.rose.dm.util.collections;

using Interop.Rational.RationalRose;
namespace com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent {
	/// <summary>
	/// Adds no behaviour of its own; it exists so that a class can be exposed through
	/// IUMLUtilityClass.
	/// </summary>
	class DublinUtilityClass : DublinClass, IUMLUtilityClass {
		/// <summary>  Constructor default for DublinUtilityClass. Just calls the default constructor of the super class.
		/// 
		/// </summary>
		/// <param name="roseClass">IRoseClass instance sent in as parameter.
		/// 
		/// </param>
		internal DublinUtilityClass(IRoseClass roseClass):base(roseClass)
		{
		}
	}
}
