namespace com.rational.rose.dm.core.collaboration.bean
{
	/// <summary>
	/// Database profile codes. IDataBaseTypeEnum_Fields holds the DB2 OS/390 target codes of the
	/// reverse engineering wizard that DB2390V6Schema receives as its database type: 4 for 5.x and
	/// 5 for 6.x and 7.x.
	/// </summary>
	public class DatabaseProfile
	{
		public struct IDataBaseTypeEnum_Fields
		{
			public const int DB_V5_DB2 = 4;
			public const int DB_V6_DB2 = 5;
		}
	}
}
