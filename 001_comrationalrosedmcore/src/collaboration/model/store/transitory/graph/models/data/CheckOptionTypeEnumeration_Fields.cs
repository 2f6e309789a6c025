namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	
	public struct CheckOptionTypeEnumeration_Fields
	{
		// The standard SQL92 check options for views--action constraint is chosen
		// based upon the selection query clause in the schema object.
		
		public const sbyte NONE = 0;
		public const sbyte LOCAL = 1;
		public const sbyte CASCADE = 2;
		
		/// <summary>
		/// Count of the options above, 0 through 2. It is not an option itself.
		/// </summary>
		public const sbyte ENUMERATION_LENGTH = 3;
	}
}
