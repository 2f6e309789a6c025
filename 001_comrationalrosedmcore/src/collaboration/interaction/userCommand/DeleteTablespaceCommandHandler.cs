/// <summary>
/// Command handler for the {@link UserCommandService#DELETE_TABLESPACE_COMMAND}
/// command.
/// </summary>
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	/// <summary>
	/// Binds the shared delete handling to tablespace elements.
	/// </summary>
	internal class DeleteTablespaceCommandHandler : AbstractDeleteCommandHandler
	{
		public DeleteTablespaceCommandHandler()
			: base(DataModeler.TABLESPACE) 
		{
		}
	}
}
