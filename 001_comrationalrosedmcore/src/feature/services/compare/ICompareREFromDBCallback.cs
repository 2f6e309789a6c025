namespace com.rational.rose.dm.core.feature.services.compare
{
	/// <summary>
	/// The status callback a compare executive hands to the reverse engineering of its target
	/// database, so the loading progress and log output reach the compare wizard.
	/// </summary>
	public interface ICompareREFromDBCallback : com.rational.rose.dm.core.feature.services.engineering.database.IReverseEngineeringFromDBCallBack
	{
	}
}
