namespace com.rational.rose.dm.core.collaboration.connectivity.executive.transactions
{
	/// <summary>
	/// This class provides the constant data types that may be returned by a Factory instance that
	/// implements the ITransactionCoordinatorFactory.
	/// </summary>
	public struct ITransactionCoordinatorFactory_Fields
	{
		/// <summary>
		/// Same 0..3 layout as the data access facade codes, with VOID first and DEFAULT last.
		/// Values are sbyte, so new codes must fit in -128..127.
		/// </summary>
		public const sbyte VOID_TRANSACTION_COORDINATOR_TYPE = 0;
		public const sbyte MTS_TRANSACTION_COORDINATOR_TYPE = 1;
		public const sbyte ADO_TRANSACTION_COORDINATOR_TYPE = 2;
		public const sbyte DEFAULT_TRANSACTION_COORDINATOR_TYPE = 3;
	}
}
