namespace com.rational.rose.dm.core.engine
{
	/// <summary>
	/// The engine as AddInInfo hands it out; callers cast it to IFeatureExecutor or
	/// IRoseElementIdentifier for the service they need.
	/// </summary>
	public interface IRoseDataModelerEngine
	{
	}
}
