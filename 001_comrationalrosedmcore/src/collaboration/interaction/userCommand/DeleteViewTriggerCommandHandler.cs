/// <summary>
/// Command handler for the {@link UserCommandService#DELETE_VIEW_TRIGGER_COMMAND}
/// command.
/// </summary>
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	/// <summary>
	/// The element kind passed to the base class decides which model elements this handler acts on.
	/// </summary>
	internal class DeleteViewTriggerCommandHandler : AbstractDeleteCommandHandler
	{
		public DeleteViewTriggerCommandHandler()
			: base(DataModeler.VIEW_TRIGGER) 
		{
		}
	}
}
