/*
 * Extra invocation info that carries an element's previous context as an untyped object.
 */
namespace com.rational.rose.dm.core.engine
{
	public interface IContextChanged : IAdditionalInvocationInfo
	{
		object PreviousContext
		{
            get;
		}
	}
}
