using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data ;

namespace com.rational.rose.dm.core.collaboration.model.core.extension.migration.schema
{
	/// <summary> Migration service requires the ability to query the physical model 
    /// in store, i.e. the transitory data model.
    /// 
    /// This interface serves as a facility for querying the physical
    /// model store. The methods provided are aimed purely at the
    /// collaboration functionality required in performing model
    /// comparison.
    /// 
    /// In order that inter-data model comparison might be possible
    /// the comparator must be capable of handling different instances of
    /// physical models provided these models obey a common set of
    /// prescribed constraints.
    /// 
    /// </summary>
    
	
	public interface ISchemaMigrationMediator : IMigrationExecute
	{
		/// <summary>  Migrate table between data models
        /// 
        /// </summary>
		void  migrate(ITable table);
		
		/// <summary>  Migrate column between data models
        /// 
        /// </summary>
		void  migrate(IColumn column);
		
		/// <summary>  Migrate index constraint between data models
        /// 
        /// </summary>
		void  migrate(IIndexConstraint indexConstraint);
		
		/// <summary>  Migrate reference constraint between data models
        /// 
        /// </summary>
		void  migrate(IReferenceConstraint referenceConstraint);
		
		/// <summary>  Migrate relationship between data models
        /// 
        /// </summary>
		void  migrate(IRelationship relationship);
		
        /// <summary>  Migrate stored procedure package between data models
        /// 
        /// </summary>
		void  migrate(IStoredProcedurePackage storedProcedurePackage);
		
		/// <summary>  Migrate stored procedure parameter between data models
        /// 
        /// </summary>
		void  migrate(IStoredProcedureParameter storedProcedureParameter);
		
		/// <summary>  Migrate stored procedure between data models
        /// 
        /// </summary>
		void  migrate(IStoredProcedure storedProcedure);
		
		/// <summary>  Migrate trigger between data models
        /// 
        /// </summary>
		void  migrate(ITrigger trigger);
		
		/// <summary>  Migrate unique constraint between data models
        /// 
        /// </summary>
		void  migrate(IUniqueConstraint uniqueConstraint);
		
		/// <summary>  Migrate value constraint between data models
        /// 
        /// </summary>
		void  migrate(IValueConstraint valueConstraint);
	
	}
}
