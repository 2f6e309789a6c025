using com.rational.rose.dm.core.engine;

namespace com.rational.rose.dm.core.collaboration.interaction.dmApplication
{
	/// <summary>
	/// This interface provides the ability to query common runtime environment concerns within the host application modeling tool,
	/// in this respect the Rose Modeling Tool.  These abilities include:
    ///  1) querying the active model,
    ///  2) querying the active AddIn, based upon an AddIn name,
    ///  3) translating a Data Modeler RoseItem into a Rose RoseItem, and vice versa
    ///  4) performing garbage cleanup by destroying internal DMApplication objects within the Rose scope of operation.
	/// </summary>
	public interface IDataModelerApplication
	{
		void cleanUp();
		IDataModelerItem fromRoseItem(object roseItem);
		IDataModelerItem fromRoseItemAndParent(object roseItem, object roseItemParent);
		IDataModelerModel queryActiveModel();
		IDataModelerAddIn queryAddIn(string addInName);
		object toRoseApplication();
		/// <summary>
		/// Maps a host modify reason code plus the old item into IAdditionalInvocationInfo, the
		/// type that IDataModelerItem.update accepts.
		/// </summary>
		IAdditionalInvocationInfo translateModifyReasonCode(int roseReasonCode, object oldItem);
		void writeLogMessage(string message);
		/// <summary>
		/// Both the key and the result are untyped object, so callers cast the returned service
		/// themselves.
		/// </summary>
		object queryService(object serviceIdentifier);
	}
}
