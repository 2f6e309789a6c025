/*
 * Keeps eighteen int counters, one for each kind of Data Modeling entity, from which unique
 * identifiers are numbered. Each counter is a plain field that starts at zero. It can be read or
 * overwritten through its property, raised by one through its increment method, and set back to
 * zero together with all the others by resetCounters. One instance can be handed to several
 * identifier services, and through a data model's identifier state to a disconnected model. Every
 * holder of the same instance then sees and advances the same values.
 */
using System;

namespace com.rational.rose.dm.core.collaboration.model.core.identifier
{
	/// <summary>  
	///  Holds the counter values used to create unique identifiers for Data Modeling
	///  entities. Every counter starts at zero.
	///  </summary>
	public class IdentifierCounter : IIdentifierCounter
	{
		/// <summary>
		/// The fields have no initializer, so each starts at the int default of zero; only a setter
		/// or resetCounters can lower one.
		/// </summary>
		private int databaseCounter;
		private int domainPackageCounter;
		private int schemaCounter;
		private int domainCounter;
		private int tableCounter;
		private int viewCounter;
		private int joinCounter;
		private int columnCounter;
		private int triggerCounter;
		private int indexCounter;
		private int constraintCounter;
		private int primaryKeyCounter;
		private int foreignKeyCounter;
		private int storedProcedurePackageCounter;
		private int storedProcedureCounter;
		private int storedProcedureParameterCounter;
		private int tableSpaceCounter;
		private int containerCounter;
		
		/// <summary>
		/// Setters store any int as given, negatives included, with no check, and the next
		/// increment counts on from it: setting 5 and then incrementing gives 6.
		/// </summary>
		virtual public int DatabaseCounter
		{
			get { return databaseCounter; }
			set { databaseCounter = value; }
		}
		virtual public int DomainPackageCounter
		{
			get { return domainPackageCounter; }
			set { domainPackageCounter = value; }
		}
		virtual public int SchemaCounter
		{
			get { return schemaCounter; }
			set { schemaCounter = value; }
		}
		virtual public int DomainCounter
		{
			get { return domainCounter; }
			set { domainCounter = value; }
		}
		virtual public int TableCounter
		{
			get { return tableCounter; }
			set { tableCounter = value; }
		}
		virtual public int ViewCounter
		{
			get { return viewCounter; }
			set { viewCounter = value; }
		}
		virtual public int JoinCounter
		{
			get { return joinCounter; }
			set { joinCounter = value; }
		}
		virtual public int ColumnCounter
		{
			get { return columnCounter; }
			set { columnCounter = value; }
		}
		/// <summary>
		/// The trigger counter has no setter under this name; it is written through TirggerCounter
		/// below, so both properties must be kept to read and write this one field.
		/// </summary>
		virtual public int TriggerCounter
		{
			get { return triggerCounter; }
		}
		virtual public int TirggerCounter
		{
			set { triggerCounter = value; }
		}
		virtual public int IndexCounter
		{
			get { return indexCounter; }
			set { indexCounter = value; }
		}
		virtual public int ConstraintCounter
		{
			get { return constraintCounter; }
			set { constraintCounter = value; }
		}
		virtual public int PrimaryKeyCounter
		{
			get { return primaryKeyCounter; }
			set { primaryKeyCounter = value; }
		}
		virtual public int ForeignKeyCounter
		{
			get { return foreignKeyCounter; }
			set { foreignKeyCounter = value; }
		}
		virtual public int StoredProcedurePackageCounter
		{
			get { return storedProcedurePackageCounter; }
			set { storedProcedurePackageCounter = value; }
		}
		virtual public int StoredProcedureCounter
		{
			get { return storedProcedureCounter; }
			set { storedProcedureCounter = value; }
		}
		virtual public int StoredProcedureParameterCounter
		{
			get { return storedProcedureParameterCounter; }
			set { storedProcedureParameterCounter = value; }
		}
		virtual public int TableSpaceCounter
		{
			get { return tableSpaceCounter; }
			set { tableSpaceCounter = value; }
		}
		virtual public int ContainerCounter
		{
			get { return containerCounter; }
			set { containerCounter = value; }
		}
		
		/// <summary>
		/// Each increment adds exactly one to its own field and leaves the other seventeen counters
		/// unchanged; it returns nothing, so a caller reads the new value through the property
		/// afterwards.
		/// </summary>
		public virtual void  incrementDatabaseCounter()
		{
			databaseCounter++;
		}
		public virtual void  incrementDomainPackageCounter()
		{
			domainPackageCounter++;
		}
		public virtual void  incrementSchemaCounter()
		{
			schemaCounter++;
		}
		public virtual void  incrementDomainCounter()
		{
			domainCounter++;
		}
		public virtual void  incrementTableCounter()
		{
			tableCounter++;
		}
		public virtual void  incrementViewCounter()
		{
			viewCounter++;
		}
		public virtual void  incrementJoinCounter()
		{
			joinCounter++;
		}
		public virtual void  incrementColumnCounter()
		{
			columnCounter++;
		}
		public virtual void  incrementTriggerCounter()
		{
			triggerCounter++;
		}
		public virtual void  incrementIndexCounter()
		{
			indexCounter++;
		}
		public virtual void  incrementConstraintCounter()
		{
			constraintCounter++;
		}
		public virtual void  incrementPrimaryKeyCounter()
		{
			primaryKeyCounter++;
		}
		public virtual void  incrementForeignKeyCounter()
		{
			foreignKeyCounter++;
		}
		public virtual void  incrementStoredProcedurePackageCounter()
		{
			storedProcedurePackageCounter++;
		}
		public virtual void  incrementStoredProcedureCounter()
		{
			storedProcedureCounter++;
		}
		public virtual void  incrementStoredProcedureParameterCounter()
		{
			storedProcedureParameterCounter++;
		}
		public virtual void  incrementTableSpaceCounter()
		{
			tableSpaceCounter++;
		}
		public virtual void  incrementContainerCounter()
		{
			containerCounter++;
		}
		
		/// <summary>
		/// Zeroes all eighteen counters together, so numbering restarts for every entity kind at
		/// once; to restart a single kind, use its setter instead.
		/// </summary>
		public virtual void  resetCounters()
		{
			databaseCounter = 0;
			domainPackageCounter = 0;
			schemaCounter = 0;
			domainCounter = 0;
			tableCounter = 0;
			viewCounter = 0;
			joinCounter = 0;
			columnCounter = 0;
			triggerCounter = 0;
			indexCounter = 0;
			constraintCounter = 0;
			primaryKeyCounter = 0;
			foreignKeyCounter = 0;
			storedProcedurePackageCounter = 0;
			storedProcedureCounter = 0;
			storedProcedureParameterCounter = 0;
			tableSpaceCounter = 0;
			containerCounter = 0;
		}
	}
}
