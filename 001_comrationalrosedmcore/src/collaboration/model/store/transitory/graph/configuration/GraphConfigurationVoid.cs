/*
 * Configuration with no focus: it passes the void focal class, depth 0 and entity type 0 to its
 * base. Both build flags are off and its construct adds nothing.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration
{
	public class GraphConfigurationVoid:GraphConfiguration
	{
		private const sbyte GRAPH_CONFIGURATION_VOID_CLASS_DEPTH = 0;
		
		internal GraphConfigurationVoid():base(IGraphFocus_Fields.FOCAL_CLASS_VOID, GRAPH_CONFIGURATION_VOID_CLASS_DEPTH, 0)
		{
		}
		internal override bool buildFocalPath()
		{
			return false;
		}
		internal override bool buildFocalClassLevelUsingFocalPathInMasterBuilder()
		{
			return false;
		}
		internal override void construct(IGraphBuilder graphBuilder, sbyte constructionDepth)
		{
		}
	}
}
