/// <summary>
/// Command handler for the {@link UserCommandService#DELETE_TRIGGER_COMMAND}
/// command.
/// </summary>

namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	/// <summary>
	/// Binds the shared delete handling to table trigger elements.
	/// </summary>
	internal class DeleteTriggerCommandHandler : AbstractDeleteCommandHandler
	{
		public DeleteTriggerCommandHandler()
			: base(DataModeler.TRIGGER) 
		{
		}
	}
}
