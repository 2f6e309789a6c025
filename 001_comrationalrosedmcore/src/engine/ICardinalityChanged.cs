namespace com.rational.rose.dm.core.engine
{
	/// <summary>
	/// This is extra invocation information telling that the element's cardinality changed.
	/// </summary>
	public interface ICardinalityChanged : IAdditionalInvocationInfo
	{
	}
}
