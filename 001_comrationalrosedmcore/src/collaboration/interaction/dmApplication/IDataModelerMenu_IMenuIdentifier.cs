namespace com.rational.rose.dm.core.collaboration.interaction.dmApplication
{
	/// <summary>
	/// This interface indicates that an implementer uniquely identifies a menu (such as one of the host's context menus);
	/// each platform says what it carries.
	/// </summary>
	public interface IDataModelerMenu_IMenuIdentifier
	{
	}
}
