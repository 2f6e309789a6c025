/*
 * Manager choices: Database or System, the latter held in the field System_Renamed.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data
{
	public struct ManagedBy_Fields
	{
		public static readonly string Database = "Database";
		public static readonly string System_Renamed = "System";
	}
}
