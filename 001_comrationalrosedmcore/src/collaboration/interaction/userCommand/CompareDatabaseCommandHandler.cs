using com.rational.rose.dm.core.collaboration.interaction.dmApplication;
using com.rational.rose.dm.core.engine;

/// <summary>
/// Command handler for the {@link UserCommandService#COMPARE_DATABASE_COMMAND}
/// command.
/// This command handler just invokes {@link CommandHandler#invokeFeature}.
/// It uses the item selected by model explorer.
/// </summary>
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	/// <summary>
	/// Compares one database. Only the first operand is used, even when several items are given or
	/// selected.
	/// </summary>
	internal class CompareDatabaseCommandHandler : CommandHandler
	{
		/// <summary>
		/// invoke the Command on the first given or selected database
		/// </summary>
		public override void invoke(IDataModelerApplication roseApp, IDataModelerItem[] roseItems, IAdditionalInvocationInfo additionalInfo)
		{
			// A missing array, an empty array or a null first entry all count as "nothing given",
			// and the model explorer selection is used instead.
			if (roseItems == null || roseItems.Length == 0 || roseItems[0] == null)
			{
				// The array returned here replaces the argument. If it is empty, the indexing
				// below throws IndexOutOfRangeException before any feature is invoked.
				roseItems = roseApp.queryActiveModel().querySelectedDatabases();
			}

			// The two numeric arguments identify the feature to run. The same pair must stay in
			// step with whatever the feature engine expects for a database compare.
			FeatureDescriptor descr = new FeatureDescriptor(roseApp, 4,
				4);
			// Only element zero is passed on. Any further given or selected databases are ignored.
			descr.setOperands(roseItems[0]);
			// Runs the feature through the shared base-class path, so behaviour common to all
			// handlers applies here too.
			invokeFeature(descr);
		}
	}
}
