/*
 * Tag names for object-model items; dmItem, SourceId and ShortenNameEngine carry the same strings
 * as the data Tags_Fields.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel
{
	public struct Tags_Fields
	{
		public static readonly string OID = "OID";
		public static readonly string dmItem = "dmItem";
		public static readonly string SourceId = "SourceId";
		public static readonly string GeneralizationSubClassList = "GeneralizationSubClassList";
		public static readonly string ShortenNameEngine = "ShortenNameEngine";
	}
}
