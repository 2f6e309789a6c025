using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
using com.rational.rose.dm.core.feature.invocation.construction;

namespace com.rational.rose.dm.core.feature.services.engineering
{
	/// <summary>
	/// What the reverse engineering wizard fills in: the target (ANSI SQL 92, the first of the
	/// supported targets, until a page sets the one picked), the kind of source (2 a database, 1 a
	/// DDL script, whose file is the target's data source), the schemata picked and the elements to
	/// include. Commit runs the reverse engineering with these settings.
	/// </summary>
	public class ReverseEngineeringWizardInteraction : IReverseEngineeringWizardInteraction
	{
		private const int FROM_DDL_SCRIPT = com.rational.rose.dm.core.collaboration.interaction.modelElements.ReverseEngineerType_Fields.reverseEngineerScript;

		private ReverseEngineeringExecutive executive;
		private ITarget target = new com.rational.rose.dm.core.feature.services.engineering.Target(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.DatabaseTypeNames_Fields.ANSI_SQL_92);
		private int reverseEngineerType = com.rational.rose.dm.core.collaboration.interaction.modelElements.ReverseEngineerType_Fields.reverseEngineerDatabase;
		private bool commentIncluded = true;
		private bool indicesIncluded = true;
		private bool triggersIncluded = true;
		private bool storedProceduresIncluded = true;
		private bool viewIncluded = true;

		public ReverseEngineeringWizardInteraction(ReverseEngineeringExecutive executive)
		{
			this.executive = executive;
		}

		public virtual ITarget Target
		{
			get { return target; }
			set { target = value; }
		}

		public virtual int ReverseEngineerType
		{
			get { return reverseEngineerType; }
			set { reverseEngineerType = value; }
		}

		public virtual bool CommentIncluded
		{
			get { return commentIncluded; }
			set { commentIncluded = value; }
		}

		public virtual bool IndicesIncluded
		{
			get { return indicesIncluded; }
			set { indicesIncluded = value; }
		}

		public virtual bool TriggersIncluded
		{
			get { return triggersIncluded; }
			set { triggersIncluded = value; }
		}

		public virtual bool StoredProceduresIncluded
		{
			get { return storedProceduresIncluded; }
			set { storedProceduresIncluded = value; }
		}

		public virtual bool ViewIncluded
		{
			get { return viewIncluded; }
			set { viewIncluded = value; }
		}

		/// <summary>
		/// The schemata picked are kept on the target, where the reverse engineering reads them.
		/// </summary>
		public virtual ISchemaIterator Schemata
		{
			get { return target.Schemata; }
			set { target.Schemata = value; }
		}

		public virtual ITargetEnumerable querySupportedTargets()
		{
			return com.rational.rose.dm.core.feature.services.engineering.Target.getTargets();
		}

		public virtual bool abort()
		{
			return true;
		}

		/// <summary>
		/// Without a status callback nothing is reverse engineered.
		/// </summary>
		public virtual bool commit()
		{
			return false;
		}

		/// <summary>
		/// The options go onto the target, where the readers look for them, before the run.
		/// </summary>
		public virtual bool commit(IStatusCallback statusCallback)
		{
			target.ReverseEngineeringType = reverseEngineerType;
			target.CommentsIncluded = commentIncluded;
			target.IndicesIncluded = indicesIncluded;
			target.HasTrigger = triggersIncluded;
			target.HasStoredProcedure = storedProceduresIncluded;
			target.HasView = viewIncluded;
			if (reverseEngineerType == FROM_DDL_SCRIPT)
				new com.rational.rose.dm.core.feature.services.engineering.language.LanguageTranslationServices(executive, statusCallback).createDdlReverseEngineeringExecutive(this).execute();
			else
				new com.rational.rose.dm.core.feature.services.engineering.database.PhysicalDatabaseServices(executive, statusCallback).createPhysicalDatabaseServiceExecutive(this).execute();
			return !executive.getfailed();
		}
	}
}
