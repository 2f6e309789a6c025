/*
 * Redeclares PreviousContext with new, so references typed as IEndPointChanged reach this member
 * rather than IContextChanged's.
 */
namespace com.rational.rose.dm.core.engine
{
	public interface IEndPointChanged : IContextChanged
	{
		new object PreviousContext
		{
			get;
		}

    
	}
}
