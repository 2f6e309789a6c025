namespace com.rational.rose.dm.core.collaboration.model.core.extension.compare
{
	/// <summary>
	/// The attribute types of the view items of a comparison; they are the view entries of
	/// ISynchItemTypeEnumeration_Fields.
	/// </summary>
	public struct IEntityInformation_Fields
	{
		public const int VIEW_NAME = ISynchItemTypeEnumeration_Fields.SYNCITEM_VIEW_NAME;
		public const int VIEW_CHECK_OPTION = ISynchItemTypeEnumeration_Fields.SYNCITEM_VIEW_CHECK_OPTION;
		public const int VIEW_COMMENT = ISynchItemTypeEnumeration_Fields.SYNCITEM_VIEW_COMMENT;
		public const int VIEW_SELECT_STATEMENT = ISynchItemTypeEnumeration_Fields.SYNCITEM_VIEW_SQL;
		public const int VIEW_UPDATEABLE = ISynchItemTypeEnumeration_Fields.SYNCITEM_VIEW_UPDATEABLE;
	}
}
