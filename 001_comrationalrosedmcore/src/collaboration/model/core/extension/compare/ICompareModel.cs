namespace com.rational.rose.dm.core.collaboration.model.core.extension.compare
{
	/// <summary> 
	///  DM compare transition family
	/// This interface specifies the behavior of specific model comparison.
	/// 
	/// </summary>
	 public interface ICompareModel
	{
		/// <summary> The list of objects that were identified during the
		/// comparison process.
		/// </summary>
		ISyncItem[] CompareResult
		{
            // Holds the items found by the last comparison, one per difference to import, export,
            // delete or ignore.
            set;
			get;
		}

		/// <summary> Requests the comparison of both the model and the database </summary>
		void  compareDatabase();

		/// <summary> Requests the comparison of both the model and the database for
		/// for comparing tables.
        /// </summary>
		bool  compareTables();

        /// <summary>
        /// Each compare call returns whether it finished, in the same way as compareTables.
        /// </summary>
        bool compareStoredProcedures();
        bool compareViews();
	}
}
