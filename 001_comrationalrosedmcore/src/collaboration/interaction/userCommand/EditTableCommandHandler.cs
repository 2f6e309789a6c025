/*
 * Edit command with no logic of its own; it passes entity code 14, FeatureDescriptor's table
 * entity, to AbstractEditCommandHandler.
 */
using System.CodeDom.Compiler;
using com.rational.rose.dm.core.collaboration.interaction.dmApplication;
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	internal class EditTableCommandHandler:AbstractEditCommandHandler
	{
		public EditTableCommandHandler():base(14)
		{
		}
	}
}
