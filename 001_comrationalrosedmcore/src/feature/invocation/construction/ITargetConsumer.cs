namespace com.rational.rose.dm.core.feature.invocation.construction
{
	/// <summary>
	/// Summary description for ITargetConsumer.
	/// </summary>
	public interface ITargetConsumer
	{
		/// <summary>
		/// Called once for each target an enumerable yields.
		/// </summary>
		void consumeTarget(ITarget target);
	}
}
