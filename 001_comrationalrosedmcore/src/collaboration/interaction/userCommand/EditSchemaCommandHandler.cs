/// <summary>
/// Command handler for the {@link
/// UserCommandService#EDIT_SCHEMA_COMMAND} command.
/// </summary>
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	/// <summary>
	/// Binds the shared edit handling to schema elements.
	/// </summary>
	internal class EditSchemaCommandHandler : AbstractEditCommandHandler
	{
		public EditSchemaCommandHandler()
			: base(DataModeler.SCHEMA_ELEMENT) 
		{
		}
	}
}
