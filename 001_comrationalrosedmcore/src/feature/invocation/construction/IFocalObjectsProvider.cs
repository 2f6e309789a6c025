namespace com.rational.rose.dm.core.feature.invocation.construction
{
	/// <summary>
	/// Summary description for IFocalObjectsProvider.
	/// </summary>
	public interface IFocalObjectsProvider
	{
		/// <summary>
		/// Returns the objects currently in focus.
		/// </summary>
		object[] getFocalObjects();

		/// <summary>
		/// Check this before reading the focal objects to tell an empty selection apart.
		/// </summary>
		bool hasFocalObjects();
	}
}
