using System;

using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml;
using com.rational.rose.dm.util.collections;

using Interop.Rational.RationalRose;
namespace com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent {
	/// <summary>  The COM class that represents a operation in the modeling store.
	/// 
	/// </summary>
	/// <seealso cref="IUMLOperation">
	/// </seealso>
	class DublinOperation : DublinItem, IUMLOperation {
		virtual public System.String Semantics {
			get {
				return RoseOperation.Semantics;
			}
			
			set {
				RoseOperation.Semantics = value;
			}
			
		}
		/// <summary>
		/// The parent class is pushed onto the RCW stack before it is wrapped, so the stack holds
		/// it for later release while the returned wrapper still uses it.
		/// </summary>
		virtual public IUMLClass ParentClass {
			get {
				IRoseClass parentRoseClass = ParentRoseClass;

				// Skipping this push leaves the parent class's runtime callable wrapper out of the
				// release stack.
				StackUsingQueue.pushIntoRCWStack(parentRoseClass);
				
				return createClass(parentRoseClass);
			}
			
		}
		// {{BEGIN: DECLARATION - PARENT_ROSE_CLASS}}
		private IRoseClass ParentRoseClass {
			get {
				return RoseOperation.ParentClass;
			}
			
		}
		// {{END: DECLARATION - PARENT_ROSE_CLASS}}
		
		virtual public IUMLUtilityClass ParentClassAsUtilityClass {
			// Reads the same parent as ParentClass but wraps it as a utility class; the class kind
			// is not checked here.
			get {
				IRoseClass parentRoseClass = ParentRoseClass;

				StackUsingQueue.pushIntoRCWStack(parentRoseClass);

				return createUtilityClass(parentRoseClass);
			}
			
		}
		virtual public IUMLParameter[] Parameters {
			get {
				// The helper wraps each parameter and then releases the collection object, so the
				// returned array does not keep the collection alive.
				return DublinUtility.collectionToArray(RoseOperation.Parameters);
			}
			
		}
		virtual public System.String ReturnType {
			get {
				return RoseOperation.ReturnType;
			}
			
			set {
				RoseOperation.ReturnType = value;
			}
			
		}
		virtual public IUMLDependencyRelation[] Dependencies {
			get {
				// GetDependencies returns a fresh collection on each call; collectionToArray
				// releases it after wrapping.
				return DublinUtility.collectionToArray(RoseOperation.GetDependencies());
			}
			
		}
		// {{BEGIN: DECLARATION - ROSE_OPERATION}}
		private IRoseOperation RoseOperation {
			get {
				// The cast cannot fail for instances built through the constructor, which takes
				// only IRoseOperation.
				return (IRoseOperation) RoseElement;
			}
			
		}
		// {{END: DECLARATION - ROSE_OPERATION}}
		
		// {{BEGIN: CONSTRUCTOR}}
		/// <summary>
		/// This construcor accepts the RoseOperation as the parameter. Internally, this method will
		/// query for the RoseElement interface.
		/// </summary>
		/// <param name="roseOperation">The IRoseOperation COM instance wrapped by this install.
		/// </param>
		internal DublinOperation(IRoseOperation roseOperation):base((IRoseItem)roseOperation) {
			// Just the defaul constructor calling.
		}
		// {{END: CONSTRUCTOR}}

		/// <summary>  Removes this operation from a class. Different implementation exist for this method in the respective versions.
		/// 
		/// </summary>
		/// <seealso cref="IUMLItem.remove">
		/// </seealso>
		virtual public void  removeFromClass() {
			// Issue the delete call on the parent class.
			ParentRoseClass.DeleteOperation((RoseOperation) RoseOperation);
		}
		
		/// <summary>  Removes the parameter with name parameterName.
		/// 
		/// </summary>
		/// <param name="parameterName">The name of the parameter to be removed.
		/// </param>
		/// <returns> true if the element is removed and false otherwise.
		/// </returns>
		/// <seealso cref="IUMLOperation.removeParameter">
		/// </seealso>
		virtual public bool removeParameter(System.String parameterName)
		{
			// GetFirst returns the first parameter with a matching name, so when names repeat only
			// that one is deleted per call.
			RoseParameter param = RoseOperation.Parameters.GetFirst(parameterName);
			
			if (param != null)
				RoseOperation.DeleteParameter(param);

			// Returns false when no parameter had that name; nothing is changed in that case.
			return param != null;
		}
		
		/// <summary>  Adds a parameter to the operation.
		/// 
		/// </summary>
		/// <param name="parameterName">Name of the parameter to be added.
		/// 
		/// </param>
		/// <param name="parameterOrdinalPosition">Ordinal position of the parameter to be added.
		/// 
		/// </param>
		/// <returns> IParameter - The add parameter that is interested in.
		/// </returns>
		/// <seealso cref="IUMLOperation.addParameter">
		/// </seealso>
		virtual public IUMLParameter addParameter(System.String parameterName, short parameterOrdinalPosition)
		{
			// Type and default value are passed as empty strings; the caller sets Type or
			// InitValue on the returned wrapper afterwards.
			IRoseParameter param = RoseOperation.AddParameter(parameterName, "", "", parameterOrdinalPosition);

			return createParameter(param);
		}
		
		/// <summary>  Gets the parameter with name parameterName
		/// 
		/// </summary>
		/// <param name="parameterName">Name of the parameter that is interested in.
		/// 
		/// </param>
		/// <returns>    IParameter - The parameter that is interested in.
		/// </returns>
		/// <seealso cref="IUMLOperation.getParameter">
		/// </seealso>
		virtual public IUMLParameter getParameter(System.String parameterName)
		{
			// The lookup result is wrapped without a null check, so an unknown name yields a
			// wrapper around null.
			return new DublinParameter(RoseOperation.Parameters.GetFirst(parameterName));
		}
		
		/// <summary>  Removes all the parameters of this operation.
		/// 
		/// </summary>
		/// <seealso cref="IUMLOperation.removeAllParameters">
		/// </seealso>
		virtual public void  removeAllParameters()
		{
			// Removes every parameter in one call instead of deleting them one at a time.
			RoseOperation.RemoveAllParameters();
		}
		
		
		/// <summary>  Adds a dependency of this operation with the supplier name and the supplier type.
		/// 
		/// </summary>
		/// <param name="theSupplierName">Name of the supplier of the dependency to be added.
		/// 
		/// </param>
		/// <param name="theSupplierType">Type of the supplier of the dependency to be added.
		/// 
		/// </param>
		/// <returns> The dependency relation associated with this operation.
		/// </returns>
		virtual public IUMLDependencyRelation addDependency(System.String theSupplierName, IUMLAttribute theSupplierType)
		{
			// The native attribute is taken from the wrapper only to serve as the supplier type of
			// the new dependency.
			RoseAttribute depSupplierType = (RoseAttribute)DublinAttribute.getNativeObject(theSupplierType);
			IUMLDependencyRelation relation = createDependencyRelation(RoseOperation.AddDependency(theSupplierName, depSupplierType));
			// The attribute reference is released as soon as AddDependency returns, because the
			// new relation is already wrapped by then.
			com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(depSupplierType);
			depSupplierType = null;
			return relation;
		}
		
		/// <summary>  Removes a dependency of an operation.
		/// 
		/// </summary>
		/// <param name="theDependency">Dependency object to be deleted.
		/// 
		/// </param>
		/// <returns>    true if the element is removed and false otherwise.
		/// 
		/// </returns>
		virtual public bool removeDependency(IUMLDependencyRelation theDependency)
		{
			// The result comes straight from DeleteDependency, so the tool decides whether the
			// removal succeeded.
			return RoseOperation.DeleteDependency((RoseDependencyRelation) DublinDependencyRelation.getNativeObject(theDependency));
		}
	}
}
