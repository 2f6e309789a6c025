/*
 * Wraps a utility class owned by a package. It holds operations managed by name and components
 * that can be added one at a time or all removed together.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml
{
	/// <summary> Extends IUMLItem. Implemented by UMLUtilityClassPlatform.</summary>
	public interface IUMLUtilityClass:IUMLItem
	{
		IUMLOperation[] Operations{get;}
		IUMLPackage ParentPackage{get;}
		IUMLOperation addOperation(string operationName);

		IUMLOperation getOperation(string operationName);
		bool removeOperation(string operationName);
		void addComponent(IUMLComponent component);
        void removeAllComponents();
	}
}
