namespace com.rational.rose.dm.core.collaboration.interaction.dmApplication
{
	/// <summary>
	/// Receives the items of a menu in order; the marker items below are added like any other item.
	/// </summary>
	public interface IDataModelerMenu
	{
		void  addItem(IDataModelerMenuItem item);
	}
	
	/// <summary>
	/// Shared marker items: a separator and the start and end of a submenu. Consumers tell them
	/// apart by reference, so the same instances must be reused.
	/// </summary>
	public struct IDataModelerMenuItem_Fields
	{
		public static readonly IDataModelerMenuItem SEPARATOR = new AnonymousClassMenuItem();
        public static readonly IDataModelerMenuItem START_SUB_MENU = new AnonymousClassMenuItem1();
        public static readonly IDataModelerMenuItem END_SUB_MENU = new AnonymousClassMenuItem2();
	}
}
