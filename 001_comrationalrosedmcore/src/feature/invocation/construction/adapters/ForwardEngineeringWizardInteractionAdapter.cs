/*
 * Adapts an IForwardEngineeringWizardInteraction to the IForwardEngWizardInteraction interface,
 * with no state of its own. Every property reads and writes straight through to the wrapped
 * interaction, which is reached by casting the base class's advisor. Most options are booleans
 * that the wrapped object stores under shorter names. DatabaseVersion instead goes through the
 * wrapped object's Target. The supported database versions come back as an enumerable, which is
 * wrapped in an iterator on the way out.
 */
using System;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
using com.rational.rose.dm.core.feature.invocation.construction.iterators;

namespace com.rational.rose.dm.core.feature.invocation.construction.adapters
{
	public class ForwardEngineeringWizardInteractionAdapter : EngineeringWizardInteractionAdapter
		, IForwardEngWizardInteraction
	{
		/// <summary>
		/// The cast happens on every access instead of being stored in a typed field; if advisor
		/// holds an object of another type, each property throws InvalidCastException.
		/// </summary>
		private IForwardEngineeringWizardInteraction ForwardEngineeringWizardInteraction {
			get { return (IForwardEngineeringWizardInteraction) advisor; }
		}

		/// <summary>
		/// The interaction goes only to the base constructor, so every value set through this
		/// adapter lives in the wrapped object and not here.
		/// </summary>
		public ForwardEngineeringWizardInteractionAdapter( IForwardEngineeringWizardInteraction forwardEngineeringWizardInteraction ) : base( forwardEngineeringWizardInteraction ) {}

		/// <summary>
		/// The Generate* properties map to the wrapped object's shorter names, so GenerateComments
		/// reads and writes Comments.
		/// </summary>
		public virtual bool GenerateComments
		{
			get { return ForwardEngineeringWizardInteraction.Comments; }
			set { ForwardEngineeringWizardInteraction.Comments = value; }
		}
        		
		public virtual bool GenerateDropStatements
		{
			get { return ForwardEngineeringWizardInteraction.DropStatements; }
			set { ForwardEngineeringWizardInteraction.DropStatements = value; }
		}

		/// <summary>
		/// Execute is the one boolean option whose name is the same on both sides.
		/// </summary>
		public virtual bool Execute
		{
			get { return ForwardEngineeringWizardInteraction.Execute; }
			set { ForwardEngineeringWizardInteraction.Execute = value; }
		}
        		
		public virtual bool GenerateForwardSlashSQLDelimiter
		{
			get { return ForwardEngineeringWizardInteraction.ForwardSlashSQLDelimiter; }
			set { ForwardEngineeringWizardInteraction.ForwardSlashSQLDelimiter = value; }
		}
        		
		public virtual bool GenerateFullyQualifiedNames
		{
			get { return ForwardEngineeringWizardInteraction.FullyQualifiedNames; }
			set { ForwardEngineeringWizardInteraction.FullyQualifiedNames = value; }
		}
        		
		public virtual bool GenerateIndexes
		{
			get { return ForwardEngineeringWizardInteraction.Indexes; }
			set { ForwardEngineeringWizardInteraction.Indexes = value; }
		}
        		
		public virtual bool GenerateStoredProcedures
		{
			get { return ForwardEngineeringWizardInteraction.StoredProcedures; }
			set { ForwardEngineeringWizardInteraction.StoredProcedures = value; }
		}
        		
		public virtual bool GenerateViews
		{
			get { return ForwardEngineeringWizardInteraction.Views; }
			set { ForwardEngineeringWizardInteraction.Views = value; }
		}
        		
		public virtual bool GenerateQuotedIdentifiers
		{
			get { return ForwardEngineeringWizardInteraction.QuotedIdentifiers; }
			set { ForwardEngineeringWizardInteraction.QuotedIdentifiers = value; }
		}
        		
		public virtual bool SaveScript
		{
			get { return ForwardEngineeringWizardInteraction.SaveScript; }
			set { ForwardEngineeringWizardInteraction.SaveScript = value; }
		}
        		
		/// <summary>
		/// The path is passed through unchecked, so null or empty strings reach the wrapped object
		/// as given.
		/// </summary>
		public virtual String ScriptPath
		{
			get { return ForwardEngineeringWizardInteraction.ScriptPath; }
			set { ForwardEngineeringWizardInteraction.ScriptPath = value; }
		}
        		
		public virtual bool GenerateTables
		{
			get { return ForwardEngineeringWizardInteraction.Tables; }
			set { ForwardEngineeringWizardInteraction.Tables = value; }
		}
        		
		public virtual bool GenerateTriggers
		{
			get { return ForwardEngineeringWizardInteraction.Triggers; }
			set { ForwardEngineeringWizardInteraction.Triggers = value; }
		}
        		
		public virtual bool GenerateTablespaces
		{
			get { return ForwardEngineeringWizardInteraction.Tablespaces; }
			set { ForwardEngineeringWizardInteraction.Tablespaces = value; }
		}
        		
		public virtual bool GenerateConsFromOtherSchemas
		{
			get { return ForwardEngineeringWizardInteraction.ConsFromOtherSchemas; }
			set { ForwardEngineeringWizardInteraction.ConsFromOtherSchemas = value; }
		}
		
		/// <summary>
		/// This reaches one level deeper than the other properties, so both get and set fail if
		/// Target is null.
		/// </summary>
		public virtual int DatabaseVersion
		{
			get { return ForwardEngineeringWizardInteraction.Target.DatabaseVersion; }
			set { ForwardEngineeringWizardInteraction.Target.DatabaseVersion = value; }
		}
		
		/// <summary>
		/// A new iterator is built on each call, so repeated calls don't share iteration position.
		/// </summary>
		public virtual IDatabaseVersionIterator querySupportedDatabaseVersions()
		{
			IDatabaseVersionEnumerable enumeration = ForwardEngineeringWizardInteraction.querySupportedDatabaseVersions();
			// A null enumerable gives a null result rather than an empty iterator, so callers must
			// check for null.
			if (enumeration != null)
				return new DatabaseVersionIterator(enumeration);
			return null;
		}	
	}
}
