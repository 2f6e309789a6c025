/*
 * Keeps the inherited construct and its depth split, but its two overrides turn on focal class
 * level building in the master builder and upward resolution. Deeper levels therefore call
 * buildAllUsingPreviousLeaves(depth, true).
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration
{
	public class GraphConfigurationFocusClassPlusOneToBottomResolvingReferences:GraphConfigurationFocusClassPlusOneToBottomComplete
	{
		internal GraphConfigurationFocusClassPlusOneToBottomResolvingReferences(sbyte focalGraphVertexClass, sbyte graphConfigurationClassDepth, sbyte focalEntityType) : base (focalGraphVertexClass, graphConfigurationClassDepth, focalEntityType)
		{
		}
		internal override bool buildFocalClassLevelUsingFocalPathInMasterBuilder()
		{
			return true;
		}
		internal override bool resolveReferencesUpward()
		{
			return true;
		}
	}
}
