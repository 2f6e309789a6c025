/*
 * Declares the building steps a graph builder offers, from preparation and initialization through
 * focal-path and depth-limited building to finalization. Depths and entity types are passed as
 * sbyte codes.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration
{
	
	public interface IGraphBuilder
	{
		void  buildAllUsingPreviousLeaves(sbyte constructionDepth, bool resolveReferencesUpward);
		void  buildFinalization();
		void  buildFocalClassLevelUsingFocalPathInMasterBuilder();
		void  buildFocalPath();
		void  buildInitialization(sbyte focalClassDepth, sbyte focalEntityType);
		void  buildMultipleUsingFocalPath(sbyte constructionDepth);
		void  buildPreparation();
		void  setFocalObjectsAndSpawnRetriggerMediation(object[] focalObjects);
	}
}
