/*
 * Edit command with no logic of its own; it only passes entity code 27 to
 * AbstractEditCommandHandler.
 */
using com.rational.rose.dm.core.collaboration.interaction.dmApplication;
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	internal class EditViewColumnCommandHandler:AbstractEditCommandHandler
	{
		public EditViewColumnCommandHandler():base(27)
		{
		}
	}
}
