namespace com.rational.rose.dm.core.engine
{
	/// <summary>
	/// This is extra invocation information telling that the element's initial value changed.
	/// </summary>
	public interface IInitialValueChanged : IAdditionalInvocationInfo
	{
	}
}
