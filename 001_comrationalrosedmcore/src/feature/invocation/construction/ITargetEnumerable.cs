namespace com.rational.rose.dm.core.feature.invocation.construction
{
	/// <summary>
	/// Summary description for ITargetEnumerable.
	/// </summary>
	public interface ITargetEnumerable
	{
		/// <summary>
		/// Pushes each supported target into the given consumer.
		/// </summary>
		void enumerate(ITargetConsumer targetConsumer);
	}
}
