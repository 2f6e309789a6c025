namespace com.rational.rose.dm.core.collaboration.model.core.extension.compare
{
	/// <summary>  
	///  This interface enumerates the possible constraint types.
	///  </summary>
	public struct IConstraintTypeEnum_Fields
	{
		/// <summary>
		/// These codes run from 0 to 4 and serve as plain integer keys, so their values must stay
		/// distinct.
		/// </summary>
		public const int PRIMARY_CONST = 0;
		public const int UNIQUE_CONST = 1;
		public const int FOREIGN_CONST = 2;
		public const int CHECK_CONST = 3;
		public const int INDEX_CONST = 4;
	}
}
