namespace com.rational.rose.dm.core.engine
{
	/// <summary>
	/// Maps an application element to the integer engine code that handles it.
	/// </summary>
	public interface IRoseElementIdentifier
	{
		// it returns the integer value of the engine (as defined in CoreNamespace interface) mapping to the element.
		// The clinet must consult the RBN Engine Registery in order to get the actual engine mapping rules.
		int identifyRoseElement(object roseElement, object RoseApplication);
		/// <summary>
		/// This overload also takes the parent, for elements whose kind depends on what contains
		/// them.
		/// </summary>
		int identifyRoseElement(object roseElement, object RoseApplication, object roseElementParent);
		bool isIdentifyingRelationship(object roseElement, object RoseApplication);
		bool isViewDependency(object roseElement, object RoseApplication);
	}
}
