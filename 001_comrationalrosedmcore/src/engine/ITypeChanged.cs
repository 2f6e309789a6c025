namespace com.rational.rose.dm.core.engine
{
	/// <summary>
	/// This is extra invocation information telling that the element's type changed.
	/// </summary>
	public interface ITypeChanged : IAdditionalInvocationInfo
	{
	}
}
