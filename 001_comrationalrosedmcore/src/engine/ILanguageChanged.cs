namespace com.rational.rose.dm.core.engine
{
	/// <summary>
	/// This is extra invocation information telling that the element's language changed.
	/// </summary>
	public interface ILanguageChanged : IAdditionalInvocationInfo
	{
	}
}
