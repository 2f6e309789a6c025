namespace com.rational.rose.dm.core.collaboration.connectivity.executive.path.construction
{
	/// <summary>
	/// This interface provides a creation service for an IExecutionPathDefinitionConstructor instance.
	/// The unknown here is which instance will be created, for reasons external to the connectivity layer.
	/// In this regard, the Connector uses this interface to create the appropriate instance of
	/// the instance that implements the IExecutionPathDefinitionConstructor interface.
	/// </summary>
	public interface IExecutionPathDefinitionConstructorFactory
	{
		/// <summary>
		/// Returns the class ExecutionPathDefinitionConstructor, not an interface, so every product
		/// is that class or a subclass of it.
		/// </summary>
		ExecutionPathDefinitionConstructor createExecutionPathDefinitionConstructor();
	}
}
