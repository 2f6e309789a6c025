/*
 * Contract for one database element: its name, comment, target string and schemas. It adds a long
 * run of querySupports... flags that report which features are offered, among them triggers and
 * their variants, tablespaces and their settings, containers, identity columns, synonyms and
 * snapshot views. queryIsTargetChangeable and querySupportedTargets tell the caller whether Target
 * may be changed and which values are offered. Name and comment edits take effect or are discarded
 * through commit and abort, each of which returns a bool.
 */
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;

namespace com.rational.rose.dm.core.collaboration.interaction.modelElements
{
	/// <summary>
	/// This interface provides service access to querying a Database instance for state information or,
	/// furthermore, modifying the state of a Database instance.
	/// </summary>
	public interface IDatabaseInteraction : IElementInteraction, IInteraction
	{
		string Comment { get; set; }
		ISchemaIterator Schemas { get; }
		string Target { get; set; }

		bool abort();
		bool commit();
		string getName();
		void setName(string Name);
		int queryMaxNameLength();
		int queryMaxCommentLength();
		bool queryIsTargetChangeable();
		/// <summary>
		/// Returns a code rather than text, so callers must interpret the int themselves.
		/// </summary>
		int queryPercentFreeTerminology();
		bool queryIsViewUpdateableOptional();
		ITargetIterator querySupportedTargets();
		bool querySupportsClustering();
		bool querySupportsDeferrable();
		bool querySupportsIdentityColumns();
		bool querySupportsInsteadOfTrigger();
		bool querySupportsJoins();
		bool querySupportsMultipleTriggers();
		bool querySupportsSynonyms();
		bool querySupportsTableSpaces();
		bool querySupportsTriggers();
		bool querySupportsTriggerTypes();
		bool querySupportsPerColumnUpdateTrigger();
		bool querySupportsTriggerReferencesClause();
		bool querySupportsRowTriggerReference();
		bool querySupportsSnapshotViews();
		bool querySupportsTableTriggerReference();
		bool querySupportTriggerWhenClause();
		bool querySupportsTriggerGranularity();
		bool querySupportsTablespaceType();
		bool querySupportsTablespaceExtentSize();
		bool querySupportsTablespacePrefetchSize();
		bool querySupportsTablespaceManagedBy();
		bool querySupportsTablespacePageSize();
		bool querySupportsTablespaceBufferPool();
		bool querySupportTablespaceDefault();
		bool querySupportsContainerMaxSize();
		bool querySupportsContainerInitSize();
		bool querySupportsContainerExtentSize();
		bool querySupportsViewTriggers();
		/// <summary>
		/// Returns an int code in the same style as queryPercentFreeTerminology.
		/// </summary>
		int queryExtentSizeTerminology();
		bool querySupportsStoredProcedurePackageGeneration();
	}
}
