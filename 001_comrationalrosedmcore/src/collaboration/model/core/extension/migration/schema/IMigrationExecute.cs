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
	public interface IMigrationExecute
	{
		/// <summary> Options for migration between data models, i.e. datastorage to data
		/// storage.
		/// 
		/// For each method we have an example scenario which must be
		/// comparable in order to perform the model comparison. If
		/// any deadlocks occur, the method throws a DeadLockException.
		/// This is likely to stem from the initial attempt to convert
		/// the models to their respective reference based models. If
		/// this occurs it is advisable to refresh the models from the
		/// persistent store and then attempt the request once again.
		/// In doing so it should be ensured that no other operation is
		/// being performed on the models during the synchronization
		/// of the data models. 
		/// </summary>
		void  execute();
	}
}
