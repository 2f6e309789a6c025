/*
 * Holds COM class-context flags and the IUnknown interface identifier as static values.
 */
namespace com.rational.rose.dm.core.collaboration.connectivity.executive.transactions
{
	using System;
	using Guid = System.Guid;
	/// <summary>
	/// COM-helper and -glue.
	/// </summary>
	public struct ICOMTransactionalObjectFactory_Fields
	{
		public static readonly int CLSCTX_INPROC_SERVER = 1;
		public static readonly int CLSCTX_INPROC_HANDLER = 2;
		public static readonly int CLSCTX_LOCAL_SERVER = 4;
		public static readonly int CLSCTX_REMOTE_SERVER = 16;
		/// <summary>
		/// 21 is the bitwise OR of the in-process, local and remote server flags: 1 | 4 | 16.
		/// </summary>
		public static readonly int CLSCTX_SERVER = 21;
		/// <summary>
		/// 23 adds the in-process handler flag to that value: 21 | 2.
		/// </summary>
		public static readonly int CLSCTX_ALL = 23;
		public static readonly Guid IUNKNOWN_IID = new Guid("00000000-0000-0000-C000-000000000046");
	}
}
