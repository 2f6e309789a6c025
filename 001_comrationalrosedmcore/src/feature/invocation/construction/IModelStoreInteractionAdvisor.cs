namespace com.rational.rose.dm.core.feature.invocation.construction
{
	/// <summary>
	/// Summary description for IModelStoreInteractionAdvisor.
	/// </summary>
	public interface IModelStoreInteractionAdvisor : IAdvisor
	{
		/// <summary>
		/// Rebuilds the data model view with the given graph configuration type and class depth.
		/// </summary>
		void refreshDataModel(sbyte graphConfigurationType, sbyte graphConfigurationClassDepth);
	}
}
