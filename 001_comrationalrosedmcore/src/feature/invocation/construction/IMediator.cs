namespace com.rational.rose.dm.core.feature.invocation.construction
{
	/// <summary>
	/// Marks the objects that carry model state from one model store to another.
	/// </summary>
	public interface IMediator
	{
	}
}
