/// <summary>
/// Command handler for the {@link
/// UserCommandService#EDIT_CHECK_CONSTRAINT_COMMAND} command.
/// </summary>
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	/// <summary>
	/// All edit behaviour lives in the base class. This type only fixes the element kind to check
	/// constraints.
	/// </summary>
	internal class EditCheckConstraintCommandHandler : AbstractEditCommandHandler
	{
		public EditCheckConstraintCommandHandler()
			: base(DataModeler.CHECK_CONSTRAINT) 
		{
		}
	}
}
