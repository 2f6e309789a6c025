/*
 * Builds along the focal path above the focal class level, and from the previous leaves from that
 * level down, without upward reference resolution.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration
{
	public class GraphConfigurationFocusClassToBottomComplete:GraphConfiguration
	{
		internal GraphConfigurationFocusClassToBottomComplete(sbyte focalGraphVertexClass, sbyte graphConfigurationClassDepth, sbyte focalEntityType) : base (focalGraphVertexClass, graphConfigurationClassDepth, focalEntityType)
		{
		}
		internal override bool buildFocalPath()
		{
			return true;
		}
		internal override bool buildFocalClassLevelUsingFocalPathInMasterBuilder()
		{
			return false;
		}
		internal virtual bool resolveReferencesUpward()
		{
			return false;
		}
		internal override void construct(IGraphBuilder graphBuilder, sbyte constructionDepth)
		{
			// Unlike the plus-one variant, this includes the focal class level itself: with focal
			// class 2, depths 0 and 1 use the focal path and depth 2 onward uses the leaves.
			if (constructionDepth >= base.FocalGraphVertexClass)
				graphBuilder.buildAllUsingPreviousLeaves(constructionDepth, resolveReferencesUpward());
			else
				graphBuilder.buildMultipleUsingFocalPath(constructionDepth);
		}
	}
}
