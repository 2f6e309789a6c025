/*
 * Adds cancel, cleanup and update calls to the base IUserInteraction contract.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	public interface IUserInteractionAndControl : IUserInteraction
	{
		// Methods
		void cancel();
		void cleanup();
		void update();
	}
}
