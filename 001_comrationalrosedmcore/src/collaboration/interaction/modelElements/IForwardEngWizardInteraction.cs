namespace com.rational.rose.dm.core.collaboration.interaction.modelElements
{
	/// <summary>
	/// Summary description for IForwardEngWizardInteraction.
	/// </summary>
	public interface IForwardEngWizardInteraction : IDMEngineerWizardInteraction, IWizardInteraction, IInteraction
	{
		/// <summary>Whether or not to generate drop statements.</summary>
		bool GenerateDropStatements
		{
			get;
			set;
		}
		/// <summary>Generate comments or not.</summary>
		bool GenerateComments
		{
			get;
			set;
		}
		/// <summary>Whether or not to generate tables.</summary>
		bool GenerateTables
		{
			get;
			set;
		}
		/// <summary>Whether or not to generate indexes.</summary>
		bool GenerateIndexes
		{
			get;
			set;
		}
		/// <summary>Whether or not to generate stored procedures.</summary>
		bool GenerateStoredProcedures
		{
			get;
			set;
		}
		/// <summary>Whether or not to generate views.</summary>
		bool GenerateViews
		{
			get;
			set;
		}
		/// <summary>
		/// Taken into account only when the target reports querySupportTriggers.
		/// </summary>
		bool GenerateTriggers
		{
			get;
			set;
		}
		/// <summary>Whether or not to generate table spaces.</summary>
		bool GenerateTablespaces
		{
			get;
			set;
		}
		/// <summary>Whether or not to generate forward slash sql delimiter.</summary>
		bool GenerateForwardSlashSQLDelimiter
		{
			get;
			set;
		}
		/// <summary>Whether or not to generate fully qualified names.</summary>
		bool GenerateFullyQualifiedNames
		{
			get;
			set;
		}
		/// <summary>Whether or not to generate quoted identifiers.</summary>
		bool GenerateQuotedIdentifiers
		{
			get;
			set;
		}
		/// <summary>Full file name for the generated file.</summary>
		string ScriptPath
		{
			// Used only when SaveScript is true.
			get;
			set;
		}
		/// <summary>Whether or not to generate constaints from other schemas.</summary>
		bool GenerateConsFromOtherSchemas
		{
			get;
			set;
		}
		/// <summary>Whether or not to save the constructed scripts. when this field is checked.  The generated script will be save to a file</summary>
		bool SaveScript
		{
			get;
			set;
		}
		/// <summary>Whether or not to execute the constructed statements.  when this field is checked.  The script will be executed at the target database server</summary>
		bool Execute
		{
			// Independent of SaveScript, so a script can be saved, executed, or both.
			get;
			set;
		}
		/// <summary>Indicate the version of the database.</summary>
		int DatabaseVersion
		{
			// Should be one of the values from querySupportedDatabaseVersions for the current
			// target.
			get;
			set;
		}
		// Override methods from IWizardInteraction
		bool abort();
		bool commit();
		/// <summary>
		/// Same as commit() but reports progress through statusCallback while the script is built
		/// or run.
		/// </summary>
		bool commit(IStatusCallback statusCallback);
		// Target methods.
		ITargetInteraction getTarget();
		/// <summary>
		/// Changing the target can change which Generate flags and database versions are supported.
		/// </summary>
		void setTarget(ITargetInteraction Target);
		com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.ITargetIterator querySupportedTargets();
		/// <summary>
		/// Depends on the target chosen with setTarget.
		/// </summary>
		com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IDatabaseVersionIterator querySupportedDatabaseVersions();
	}
}
