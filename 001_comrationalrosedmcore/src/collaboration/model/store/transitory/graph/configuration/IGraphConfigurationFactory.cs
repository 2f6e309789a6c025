namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration
{
	/// <summary>
	/// Creates the graph configuration a seed asks for, or the void configuration; the kind codes
	/// are in IGraphConfigurationFactory_Fields.
	/// </summary>
	public interface IGraphConfigurationFactory
	{
		IGraphConfiguration createGraphConfiguration(com.rational.rose.dm.core.feature.invocation.construction.ITransitoryModelStoreSeed transitoryModelStoreSeed);
		IGraphConfiguration createGraphConfigurationVoid();
	}
}
