using System;

using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml;

using Interop.Rational.RationalRose;
namespace com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent {
	
	/// <summary>
	/// A wrapper for a tool parameter; Semantics has no backing in the tool model.
	/// </summary>
	public class DublinParameter : DublinItem, IUMLParameter {
		virtual public System.String InitValue {
			get {
				return RoseParameter.InitValue;
			}
			
			set {
				RoseParameter.InitValue = value;
			}
			
		}
		virtual public System.String Semantics {
			get {
				// Always returns an empty string, and writes to Semantics are dropped.
				return "";
			}
			
			set {
			}
			
		}
		virtual public System.String Type {
			get {
				return RoseParameter.Type;
			}
			
			set {
				RoseParameter.Type = value;
			}
			
		}
		// {{BEGIN: DECLARATION - ROSE_PARAMETER}}
		private IRoseParameter RoseParameter {
			get {
				// The cast matches the constructor argument, so it always succeeds for wrappers
				// built here.
				return (IRoseParameter) RoseElement;
			}
			
		}
		// {{END: DECLARATION - ROSE_PARAMETER}}

		// {{BEGIN: CONSTRUCTOR}}
		/// <summary>
		/// The constructor to create an instance of this object based on the IRoseParameter type sent
		/// as a parameter. Internally, this function will query for the IRoseElement interface.
		/// </summary>
		/// <param name="roseParameter">This is the parameter of base type IRoseParameter object that
		/// this wraper object wraps.
		/// </param>
		public DublinParameter(IRoseParameter roseParameter):base((IRoseItem)roseParameter) {
			// Just the defaul constructor calling.
		}
		// {{END: CONSTRUCTOR}}
	}
}
