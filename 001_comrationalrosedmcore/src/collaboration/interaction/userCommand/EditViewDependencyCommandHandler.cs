/*
 * Edit command with no logic of its own; it only passes entity code 31 to
 * AbstractEditCommandHandler, which does all the work.
 */
using com.rational.rose.dm.core.collaboration.interaction.dmApplication;
using com.rational.rose.dm.core.collaboration.interaction.userCommand;
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	internal class EditViewDependencyCommandHandler:AbstractEditCommandHandler
	{
		public EditViewDependencyCommandHandler():base(31)
		{
		}
	}
}
