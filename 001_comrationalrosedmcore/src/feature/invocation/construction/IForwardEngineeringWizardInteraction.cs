/*
 * Collects forward-engineering choices as read-write flags, on top of the engineering wizard's
 * target and commit. Execute, ForwardSlashSQLDelimiter and Tablespaces have counterparts among
 * ITarget's querySupport methods, and ScriptPath is a plain string beside SaveScript.
 */
using com.rational.rose.dm.core.collaboration.interaction;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;

namespace com.rational.rose.dm.core.feature.invocation.construction
{
	public interface IForwardEngineeringWizardInteraction : IEngineeringWizardInteraction
	{
		bool Comments
		{
            get;
			set;
		}
		bool DropStatements
		{
            get;
			set;
		}
		bool Execute
		{
            get;
			set;
		}
		bool FullyQualifiedNames
		{
            get;
			set;
		}
		bool Indexes
		{
            get;
			set;
		}
		bool Views
		{
            get;
			set;
		}
		bool QuotedIdentifiers
		{
            get;
			set;
		}
		bool SaveScript
		{
            get;
			set;
		}
		string ScriptPath
		{
            get;
			set;
		}
		bool ConsFromOtherSchemas
		{
            get;
			set;
		}
		bool Tables
		{
            get;
			set;
		}
		bool Tablespaces
		{
            get;
			set;
		}
		bool Triggers
		{
            get;
			set;
		}
		bool StoredProcedures
		{
            get;
			set;
		}
		bool ForwardSlashSQLDelimiter
		{
            get;
			set;
		}
		/// <summary>
		/// DatabaseVersion is an int. querySupportedDatabaseVersions below offers the candidates
		/// through a consumer, as ITarget's method of the same name does.
		/// </summary>
		int DatabaseVersion
		{
            get;
			set;
		}

		IDatabaseVersionEnumerable querySupportedDatabaseVersions();
	}
}
