using com.rational.rose.dm.core.feature.invocation.construction;
using com.rational.rose.dm.core.feature.services;

namespace com.rational.rose.dm.core.engine
{
	/// <summary>
	/// Base of the engine: runs one action by handing its context to the feature executive factory
	/// and executing what that returns, and answers element questions through the element
	/// identifier.
	/// </summary>
	public abstract class AbstractRoseDataModelerEngine
	{
		private IElementIdentifier elementIdentifier = new RoseDataModelerEngineElementIdentifier();

		/// <summary>
		/// Builds the executive for the context's operation and entity type and runs it; any
		/// exception reaches the caller.
		/// </summary>
		protected internal virtual void invoke(IActionContext actionContext, IPersistentModelStoreSeed persistentModelStoreSeed, IUserInteractionConnection userInteractionConnection)
		{
			IFeatureExecutive featureExecutive = new FeatureExecutiveFactory(actionContext, persistentModelStoreSeed, userInteractionConnection, elementIdentifier).createFeatureExecutive();
			featureExecutive.execute();
		}

		protected internal virtual int getEntityType(object roseElement, IPersistentModelStoreSeed persistentModelStoreSeed)
		{
			return elementIdentifier.getEntityType(roseElement, persistentModelStoreSeed);
		}

		protected internal virtual bool isIdentifyingRelationship(object roseElement, IPersistentModelStoreSeed persistentModelStoreSeed)
		{
			return elementIdentifier.isIdentifyingRelationship(roseElement, persistentModelStoreSeed);
		}

		protected internal virtual bool areViewDependencyEndItemsDataModelElements(object roseElement, IPersistentModelStoreSeed persistentModelStoreSeed)
		{
			return elementIdentifier.areViewDependencyEndItemsDataModelElements(roseElement, persistentModelStoreSeed);
		}
	}
}
