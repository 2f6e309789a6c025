using IGraphConfigurationFactory_Fields = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration.IGraphConfigurationFactory_Fields;

namespace com.rational.rose.dm.core.collaboration.interaction
{
	/// <summary>
	/// The graph an edit dialog's advisor rebuilds when a change needs more of the model: the
	/// transitory graph configuration and the class depth of an edit, the same pair the table
	/// dialog asks for.
	/// </summary>
	public struct ModelStoreInteractionAdvisorConstants_Fields
	{
		public const sbyte TRANSITORY = IGraphConfigurationFactory_Fields.GRAPH_CONFIGURATION_FOCUS_CLASS_PLUS_ONE_TO_BOTTOM_RESOLVING_REFERENCES;

		public const sbyte EDIT = 26;
	}
}
