/*
 * Extra invocation info carrying the element's previous stereotype as a string.
 */
namespace com.rational.rose.dm.core.engine
{
	public interface IStereotypeChanged : IAdditionalInvocationInfo
	{
		string PreviousStereotype
		{
			get;
		}
	}
}
