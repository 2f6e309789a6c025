namespace com.rational.rose.dm.core.feature.services.compare
{
	/// <summary>
	/// Summary description for ICompareModelOptions.
	/// </summary>
	public interface ICompareModelOptions
	{
		/// <summary>
		/// Whether primary keys take part in model comparison.
		/// </summary>
		bool PrimaryKeysIncluded
		{
			get;
			set;
		}
	}
}
