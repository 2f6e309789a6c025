/*
 * Runs a feature: invoke takes the IFeatureDescriptor that describes it, plus user-interaction and
 * interaction-event objects.
 */
namespace com.rational.rose.dm.core.engine
{
    #region Namespace Imports


    #endregion

    public interface IFeatureExecutor
    {
        void invoke(IFeatureDescriptor featureDescriptor, com.rational.rose.dm.core.collaboration.interaction.IUserInteraction userInteraction, com.rational.rose.dm.core.collaboration.interaction.IInteractionEvents interactionEvents);
    }
}
