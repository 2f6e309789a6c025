namespace com.rational.rose.dm.core.feature.invocation.construction
{
	/// <summary>
	/// Says how the in-memory graph of one feature run is built: the graph configurations with
	/// their class depths, and the focal vertex class and entity type of each.
	/// </summary>
	public interface ITransitoryModelStoreSeed : IGraphFocusProvider, IGraphConfigurationProvider
	{
	}
}
