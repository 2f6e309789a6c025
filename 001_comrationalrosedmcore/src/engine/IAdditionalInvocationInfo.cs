namespace com.rational.rose.dm.core.engine
{
	/// <summary>
	/// Marker for extra detail handed along with a feature request, such as what changed on the
	/// element before an update; callers test the runtime type (IContextChanged, IStereotypeChanged,
	/// ...).
	/// </summary>
	public interface IAdditionalInvocationInfo
	{
	}
}
