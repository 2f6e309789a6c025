/*
 * Inherits the depth split of FocusClassToBottomComplete and only turns upward reference
 * resolution on. Focal class level building in the master builder stays off.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration
{
	public class GraphConfigurationFocusClassToBottomResolvingReferences:GraphConfigurationFocusClassToBottomComplete
	{
		internal GraphConfigurationFocusClassToBottomResolvingReferences(sbyte focalGraphVertexClass, sbyte graphConfigurationClassDepth, sbyte focalEntityType) : base (focalGraphVertexClass, graphConfigurationClassDepth, focalEntityType)
		{
		}
		internal override bool resolveReferencesUpward()
		{
			return true;
		}
	}
}
