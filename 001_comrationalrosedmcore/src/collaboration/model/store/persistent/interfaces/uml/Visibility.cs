namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml
{
	
	/*Type Visibility_Fields declaration*/
	/// <summary> This class contains:  Constants pertaining to element visibility.
	/// Note that the whole point here is to abstract from the platform-specific
	/// flags that are reused here and there in Rose Engine and ODBC-RSE. The 
	/// mappings may be erroneous. Use these constants to set element visibility.
	/// </summary>
	public struct Visibility_Fields
	{
		/// <summary>
		/// These are abstract values, not platform flags. Convert them where they meet the
		/// platform; do not pass the platform's own numbers through here.
		/// </summary>
		public const int DEFAULT = 0;
		public const int PRIVATE = 1;
		public const int PROTECTED = 2;
		public const int PUBLIC = 3;
	}
}
