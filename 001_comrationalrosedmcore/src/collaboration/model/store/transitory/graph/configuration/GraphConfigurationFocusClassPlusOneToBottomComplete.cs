/*
 * Builds along the focal path down to and including the focal class level, and from the previous
 * leaves below it, without upward reference resolution.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration
{
	
	
	public class GraphConfigurationFocusClassPlusOneToBottomComplete:GraphConfiguration
	{
		internal GraphConfigurationFocusClassPlusOneToBottomComplete(sbyte focalGraphVertexClass, sbyte graphConfigurationClassDepth, sbyte focalEntityType) : base (focalGraphVertexClass, graphConfigurationClassDepth, focalEntityType)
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
			// The test is strictly greater than: with focal class 2, depths 0 to 2 use the focal
			// path and depth 3 onward uses the leaves.
			if (constructionDepth > base.FocalGraphVertexClass)
				graphBuilder.buildAllUsingPreviousLeaves(constructionDepth, resolveReferencesUpward());
			else
				graphBuilder.buildMultipleUsingFocalPath(constructionDepth);
		}
	}
}
