/*
 * Builds along the focal path for shallow depths and switches to building from the previous
 * leaves, with upward reference resolution on, for deeper ones.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration
{
	public class GraphConfigurationFocusClassCompleteResolvingReferences:GraphConfiguration
	{
		internal GraphConfigurationFocusClassCompleteResolvingReferences(sbyte focalGraphVertexClass, sbyte graphConfigurationClassDepth, sbyte focalEntityType) : base (focalGraphVertexClass, graphConfigurationClassDepth, focalEntityType)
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
			return true;
		}
		internal override void construct(IGraphBuilder graphBuilder, sbyte constructionDepth)
		{
			// The switch point is a fixed depth, not the focal class: depth 16 and above calls
			// buildAllUsingPreviousLeaves(depth, true), and depth 15 and below uses the focal
			// path.
			if (constructionDepth > 15)
				graphBuilder.buildAllUsingPreviousLeaves(constructionDepth, resolveReferencesUpward());
			else
				graphBuilder.buildMultipleUsingFocalPath(constructionDepth);
		}
	}
}
