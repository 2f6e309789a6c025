/*
 * Holds the options a forward-engineering wizard collects and runs generation when committed with
 * a status callback. The options cover which object kinds to generate, script saving, execution
 * and the target. Every property just reads and writes its own backing field except
 * DatabaseVersion, which reads and writes through the current Target. The status-callback commit
 * passes this object and the executive's current database to LanguageTranslationServices, runs the
 * executive it builds, then reports success by asking the shared executive whether it failed.
 * Target must be assigned before DatabaseVersion or querySupportedDatabaseVersions is used.
 */
using System.Windows.Forms;
using com.rational.rose.dm.core.feature.invocation.construction;

namespace com.rational.rose.dm.core.feature.services.engineering
{
	public class ForwardEngineeringWizardInteraction : IForwardEngineeringWizardInteraction
	{
		public virtual bool Comments
		{
			get
			{
				return generatesComments;
			}
			set
			{
				generatesComments = value;
			}
		}
		public virtual bool DropStatements
		{
			get
			{
				return generatesDrops;
			}
			set
			{
				generatesDrops = value;
			}
		}
		public virtual bool Execute
		{
			get
			{
				return execute;
			}
			set
			{
				execute = value;
			}
		}
		public virtual bool FullyQualifiedNames
		{
			get
			{
				return generatesFullQualifiedNames;
			}
			set
			{
				generatesFullQualifiedNames = value;
			}
		}
		public virtual bool Indexes
		{
			get
			{
				return generatesIndexes;
			}
			set
			{
				generatesIndexes = value;
			}
		}
		public virtual bool StoredProcedures
		{
			get
			{
				return generatesStoredProcedures;
			}
			set
			{
				generatesStoredProcedures = value;
			}
		}
		public virtual bool Views
		{
			get
			{
				return generatesViews;
			}
			set
			{
				generatesViews = value;
			}
		}
		public virtual bool QuotedIdentifiers
		{
			get
			{
				return generatesQuotedIdentifiers;
			}
			set
			{
				generatesQuotedIdentifiers = value;
			}
		}
		public virtual bool SaveScript
		{
			get
			{
				return saveScript;
			}
			set
			{
				saveScript = value;
			}
		}
		public virtual string ScriptPath
		{
			get
			{
				return scriptPath;
			}
			set
			{
				scriptPath = value;
			}
		}
		public virtual bool ConsFromOtherSchemas
		{
			get
			{
				return generateConsFromOtherSchemas;
			}
			set
			{
				generateConsFromOtherSchemas = value;
			}
		}
		public virtual bool Tables
		{
			get
			{
				return generatesTables;
			}
			set
			{
				generatesTables = value;
			}
		}
		public virtual bool Tablespaces
		{
			get
			{
				return generatesTablespaces;
			}
			set
			{
				generatesTablespaces = value;
			}
		}
		public virtual bool Triggers
		{
			get
			{
				return generatesTriggers;
			}
			set
			{
				generatesTriggers = value;
			}
		}
		public virtual ITarget Target
		{
			get
			{
				return target;
			}
			set
			{
				target = value;
			}
		}
		public virtual bool ForwardSlashSQLDelimiter
		{
			get
			{
				return generateForwardSlashSQLDelimiter;
			}
			set
			{
				generateForwardSlashSQLDelimiter = value;
			}
		}
		/// <summary>
		/// Delegates to Target rather than storing a value, so while Target is still null, its
		/// default, both the getter and setter throw a NullReferenceException.
		/// </summary>
		public virtual int DatabaseVersion
		{
			get
			{
				return this.Target.DatabaseVersion;
			}
			set
			{
				this.Target.DatabaseVersion = value;
			}
		}

		/// <summary>
		/// Executive supplied at construction; commit reads its current database and, after
		/// generation, its failed flag.
		/// </summary>
		private ForwardEngineeringExecutive executive;
		private ITarget target = null;
		private string scriptPath = "";
		/// <summary>
		/// Starting values: comments, triggers, tables, views, indexes, stored procedures, the
		/// slash delimiter and script saving are on; drops, qualified names, quoted identifiers,
		/// tablespaces, execution and cross-schema constraints are off.
		/// </summary>
		private bool generatesComments= true;
		private bool generatesTriggers = true;
		private bool generatesDrops = false;
		private bool generatesFullQualifiedNames = false;
		private bool generatesQuotedIdentifiers = false;
		private bool generatesTables = true;
		private bool generatesTablespaces = false;
		private bool generatesViews = true;
		private bool generatesIndexes = true;
		private bool generatesStoredProcedures = true;
		private bool generateForwardSlashSQLDelimiter = true;
		private bool saveScript = true;
		private bool execute = false;
		private bool generateConsFromOtherSchemas = false;

		public ForwardEngineeringWizardInteraction(ForwardEngineeringExecutive executive)
		{
			this.executive = executive;
		}

		public virtual ITargetEnumerable querySupportedTargets()
		{
			// Fully qualified because this class's Target property has the same name as the Target
			// type whose static list is returned.
			return com.rational.rose.dm.core.feature.services.engineering.Target.getTargets();
		}

		public virtual bool abort()
		{
			return true;
		}

		public virtual bool commit()
		{
			return false;
		}

		public virtual bool commit(IStatusCallback statusCallback)	
		{
			// This instance is passed as the settings source, so property values at the moment of
			// the call decide what gets generated.
			new com.rational.rose.dm.core.feature.services.engineering.language.LanguageTranslationServices
				(executive, statusCallback).createForwardEngineeringExecutive(this, executive.CurrentDatabase).execute();
			// The result comes from the shared executive, not the newly built one, so a failure
			// recorded there during the run makes this return false.
			if(executive.getfailed())
				return false;
			else
				return true;
		}

		public virtual IDatabaseVersionEnumerable querySupportedDatabaseVersions()
		{
			// Also dereferences Target, so a target must be chosen first; a null list from the
			// target is passed on as null.
			com.rational.rose.dm.core.feature.invocation.construction.IDatabaseVersionEnumerable versions = this.Target.querySupportedDatabaseVersions();
			if(versions != null)
				return versions;
			else 
				return null;
		}
	}
}
