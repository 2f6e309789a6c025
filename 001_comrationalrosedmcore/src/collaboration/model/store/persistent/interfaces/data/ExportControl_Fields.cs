/*
 * Four integer codes, 0 to 3, for primary-key and foreign-key membership, assigned once in the
 * static constructor before the first field read. The both-keys case is 0 and neither is 3.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data
{
	public struct ExportControl_Fields
	{
		public static readonly int PartOfPrimaryKey;
		public static readonly int PartOfForeignKey;
		public static readonly int PartOfPrimaryKeyAndForeignKey;
		public static readonly int NeitherPartOfPrimaryKeyOrForeignKey;
		static ExportControl_Fields() 
		{
			PartOfPrimaryKey = 1;
			PartOfForeignKey = 2;
			PartOfPrimaryKeyAndForeignKey = 0;
			NeitherPartOfPrimaryKeyOrForeignKey = 3;
		}
	}
}
