namespace com.rational.rose.dm.core.user.shared
{
	/// <summary>
	/// A data change after which the other elements of the page may no longer show what the model
	/// holds (a column becoming or ceasing to be part of the primary key), so listeners reload
	/// rather than only refresh.
	/// </summary>
	public class PotentiallyDestabilizingDataChangeEvent : com.rational.rose.dm.core.user.foundation.DataChangeEvent
	{
	}
}
