namespace com.rational.rose.dm.core.collaboration.interaction.dmApplication
{
	/// <summary>
	///This interface provides access to common properties of the host application modeling tool for operations that occur on the
	///model itself.  This includes adding DataModelDiagrams to packages, querying for selected DataModeler elements in the UML
	///model, and releasing state of the model object itself.
	/// </summary>
	public interface IDataModelerModel
	{
		bool ReadOnly { get; }

		void addDataModelDiagram(IDataModelerItem owner);
		/// <summary>
		/// Releases the model state, as the summary describes. Call it when work with the model is
		/// done.
		/// </summary>
		void cleanUp();
		/// <summary>
		/// queryAllSelected covers every selected item; each method below narrows the selection to
		/// one element kind.
		/// </summary>
		IDataModelerItem[] queryAllSelected();
		IDataModelerItem[] querySelectedComponentPackages();
		IDataModelerItem[] querySelectedDatabases();
		IDataModelerItem[] querySelectedPackages();
		IDataModelerItem[] querySelectedSchemas();
		IDataModelerItem[] querySelectedStoredProcedurePackages();
		IDataModelerItem[] querySelectedTables();
		IDataModelerItem[] querySelectedAttributes();
		object toRoseModel();
	}
}
