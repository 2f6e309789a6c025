/*
 * Edit command with no logic of its own; it only passes entity code 28 to
 * AbstractEditCommandHandler.
 */
using com.rational.rose.dm.core.collaboration.interaction.dmApplication;
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	internal class EditViewTriggerCommandHandler:AbstractEditCommandHandler
	{
		public EditViewTriggerCommandHandler():base(28)
		{
		}
	}
}
