using ISyncAction_Fields = com.rational.rose.dm.core.collaboration.model.core.extension.compare.ISyncAction_Fields;

namespace com.rational.rose.dm.core.user.dbCompareWizard
{
	/// <summary>
	/// The actions the user can give the selected differences in the synchronization list; the
	/// values are the sync items' action codes.
	/// </summary>
	public class SyncItemListActions
	{
		public const int IMPORT = ISyncAction_Fields.IMPORT;
		public const int EXPORT = ISyncAction_Fields.EXPORT;
		public const int DELETE = ISyncAction_Fields.DELETE;
		public const int IGNORE = ISyncAction_Fields.IGNORE;
	}
}
