namespace com.rational.rose.dm.core.feature.services
{
	/// <summary>
	/// Summary description for IFeatureExecutive.
	/// </summary>
	public interface IFeatureExecutive
	{
		/// <summary>
		/// Runs one prepared operation; build a fresh executive from a services factory for each
		/// run.
		/// </summary>
		void execute();
	}
}
