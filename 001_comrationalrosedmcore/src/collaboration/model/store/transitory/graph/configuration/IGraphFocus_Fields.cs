/*
 * Holds the focal class code that GraphConfigurationVoid passes to its base.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration
{
	
	
    public struct IGraphFocus_Fields
    {
        public static readonly sbyte FOCAL_CLASS_VOID = -1;
	}
}
