/// <summary>
/// Command handler for the {@link UserCommandService#DELETE_VIEW_COMMAND}
/// command.
/// </summary>

namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	/// <summary>
	/// Binds the shared delete handling to view elements.
	/// </summary>
	internal class DeleteViewCommandHandler : AbstractDeleteCommandHandler
	{
		public DeleteViewCommandHandler()
			: base(DataModeler.VIEW) 
		{
		}
	}

}
