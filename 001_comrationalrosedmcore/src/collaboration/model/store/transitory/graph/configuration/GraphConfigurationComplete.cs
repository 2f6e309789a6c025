/*
 * Implements a configuration that builds every level in full: it skips the focal-path and
 * focal-class-level steps, and each depth step asks the builder to build from the previous level's
 * leaves without resolving references upward.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration
{
	public class GraphConfigurationComplete : GraphConfiguration
	{
		
		
		internal GraphConfigurationComplete(sbyte focalGraphVertexClass, sbyte graphConfigurationClassDepth, sbyte focalEntityType):base(focalGraphVertexClass, graphConfigurationClassDepth, focalEntityType)
		{
		}
		
		internal override bool buildFocalPath()
		{
			return false;
		}
		
		public virtual void reset()
		{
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
			graphBuilder.buildAllUsingPreviousLeaves(constructionDepth, resolveReferencesUpward());
		}
	}
}
