namespace com.rational.rose.dm.core.collaboration.model.core.identifier
{
	/// <summary>  
	///  This interface specifies the counter values required for creating 
    ///  unique identifiers for Data Modeling distinct entitites.
    ///  </summary>
	public  interface IIdentifierCounter
	{
		/// <summary>  Provides access to the current database counter value </summary>
		int DatabaseCounter
		{
			// Each counter feeds the number part of generated identifiers for its kind of element.
			// The setter lets a saved value be restored.
			set;
			get;
		}
		/// <summary>  Provides access to the current domain package counter value </summary>
		int DomainPackageCounter
		{
			set;
			get;
		}
		/// <summary>  Provides access to the current schema counter value </summary>
		int SchemaCounter
		{
			set;
			get;
		}
		/// <summary>  Provides access to the current domain counter value </summary>
		int DomainCounter
		{
			set;
			get;
		}
		/// <summary>  Provides access to the current table counter value </summary>
		int TableCounter
		{
			set;
			get;
		}
		/// <summary>  Provides access to the current view counter value </summary>
		int ViewCounter
		{
			set;
			get;
		}
		/// <summary>  Provides access to the current join counter value </summary>
		int JoinCounter
		{
			set;
			get;
		}
		/// <summary>  Provides access to the current column counter value </summary>
		int ColumnCounter
		{
			set;
			get;
		}
		/// <summary>  Provides access to the current trigger counter value </summary>
		int TriggerCounter
		{
			// The trigger counter is read through TriggerCounter and written through
			// TirggerCounter. These are two separate members.
			get;
		}
		/// <summary>
		/// This is the write side of the trigger counter whose value TriggerCounter reads.
		/// </summary>
		int TirggerCounter
		{
			set;
		}
		/// <summary>  Provides access to the current index counter value </summary>
		int IndexCounter
		{
			set;
			get;
		}
		/// <summary>  Provides access to the current constraint counter value </summary>
		int ConstraintCounter
		{
			set;
			get;
		}
		/// <summary>  Provides access to the current primary key counter value </summary>
		int PrimaryKeyCounter
		{
			set;
			get;
		}
		/// <summary>  Provides access to the current foreign key counter value </summary>
		int ForeignKeyCounter
		{
			set;
			get;
		}
		/// <summary>
		/// Counters for stored procedure packages, procedures, parameters, table spaces and
		/// containers follow the same get and set rules as the counters above.
		/// </summary>
		int StoredProcedurePackageCounter
		{
			
			set;
			get;
		}
		int StoredProcedureCounter
		{
			
			set;
			get;
		}
		int StoredProcedureParameterCounter
		{
			
			set;
			get;
		}
		int TableSpaceCounter
		{
			
			set;
			get;
		}
		int ContainerCounter
		{
			
			set;
			get;
		}
		/// <summary>  Increment the database counter value</summary>
		void  incrementDatabaseCounter();
		
		/// <summary>  Increment the domain package counter value</summary>
		void  incrementDomainPackageCounter();

		/// <summary>  Increment the schema counter value</summary>
		void  incrementSchemaCounter();

		/// <summary>  Increment the domain counter value</summary>
		void  incrementDomainCounter();

		/// <summary>  Increment the table counter value</summary>
		void  incrementTableCounter();

		/// <summary>  Increment the view counter value</summary>
		void  incrementViewCounter();

		/// <summary>  Increment the join counter value</summary>
		void  incrementJoinCounter();

		/// <summary>  Increment the column counter value</summary>
		void  incrementColumnCounter();

		/// <summary>  Increment the trigger counter value</summary>
		void  incrementTriggerCounter();

		/// <summary>  Increment the index counter value</summary>
		void  incrementIndexCounter();

		/// <summary>  Increment the constraint counter value</summary>
		void  incrementConstraintCounter();

		/// <summary>  Increment the primary key counter value</summary>
		void  incrementPrimaryKeyCounter();

		/// <summary>  Increment the foreign key counter value</summary>
		void  incrementForeignKeyCounter();

		/// <summary>
		/// Each increment moves only its own counter. The other counters are untouched.
		/// </summary>
		void  incrementStoredProcedurePackageCounter();

		void  incrementStoredProcedureCounter();

        void  incrementStoredProcedureParameterCounter();

		void  incrementTableSpaceCounter();

		void  incrementContainerCounter();

		/// <summary>  Reset all counter variables to zero</summary>
		void  resetCounters();
	}
}
