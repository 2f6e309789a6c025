namespace com.rational.rose.dm.core.engine
{
	/// <summary>
	/// This is extra invocation information telling that the element's name changed.
	/// </summary>
	public interface INameChanged : IAdditionalInvocationInfo
	{
	}
}
