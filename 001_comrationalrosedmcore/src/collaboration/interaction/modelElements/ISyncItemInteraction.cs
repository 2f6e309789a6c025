/*
 * Declares one sync item that compares a model value with a database value. It exposes read-only
 * details and a settable sync action, and can map the item to one of its candidate columns or undo
 * that mapping.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements
{
	/// <summary>
	/// Summary description for ISyncItemInteraction.
	/// </summary>
	public interface ISyncItemInteraction : IElementInteraction, IInteraction
	{
		int AttributeType
		{
			get;
		}
		/// <summary>
		/// Codes are defined in SyncAction_Fields below, running from 0 for import to 4 for
		/// indeterminate.
		/// </summary>
		int SyncAction
		{
			get;
			set;
		}
		string Details
		{
			get;
		}
		string ModelValue
		{
			get;
		}
		string DatabaseValue
		{
			get;
		}
		/// <summary>Column candidates for mapping.</summary>
		com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IColumnIterator MappingColumnCandidates
		{
			get;
		}
		// Methods
		string getName();
    void setName(string name);
		bool hasDetails();
		bool hasData();
		bool map(IColumnInteraction columnInteraction);
		bool unMap();
	}
	public struct SyncAction_Fields
	{
		public const int importSync = 0;
		public const int exportSync = 1;
		public const int deleteSync = 2;
		public const int ignoreSync = 3;
		public const int indeterminateSync = 4;
	}
}
