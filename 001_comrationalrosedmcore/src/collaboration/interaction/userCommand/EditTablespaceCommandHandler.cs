/*
 * Public edit command with no logic of its own; it only passes entity code 32 to
 * AbstractEditCommandHandler.
 */
using com.rational.rose.dm.core.collaboration.interaction.dmApplication;
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	public class EditTablespaceCommandHandler:AbstractEditCommandHandler
	{
		public EditTablespaceCommandHandler():base(32)
		{
		}
	}
}
