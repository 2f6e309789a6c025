namespace com.rational.rose.dm.core.engine
{
	/// <summary>
	/// This is extra invocation information telling that the element's aggregation changed.
	/// </summary>
	public interface IAggregationChanged : IAdditionalInvocationInfo
	{
	}
}
