using EntityOperation_Fields = com.rational.rose.dm.core.engine.EntityOperation_Fields;

namespace com.rational.rose.dm.core.feature.invocation.construction
{
	/// <summary>
	/// The operation codes the feature executive factory dispatches on. ActionContext passes the
	/// operation of the feature descriptor through unchanged, so each is the EntityOperation code of
	/// its operation.
	/// </summary>
	public struct ActionOperations
	{
		public const int _ADD = EntityOperation_Fields.add;

		public const int _COMPARE_SCHEMA = EntityOperation_Fields.compareDB;

		public const int _DELETE = EntityOperation_Fields.delete;

		public const int _EDIT = EntityOperation_Fields.edit;

		public const int _FORWARDENGINEER = EntityOperation_Fields.forwardEngineer;

		public const int _REPORT_SCHEMA = EntityOperation_Fields.report;

		public const int _REVERSEENGINEER = EntityOperation_Fields.reverseEngineer;

		public const int _TRANSFORM = EntityOperation_Fields.transformDM2OM;

		public const int _TRANSFORM_OM_TO_DM = EntityOperation_Fields.transformOM2DM;

		public const int _UPDATE = EntityOperation_Fields.update;

		public const int _CUSTOM_OPERATIONS = EntityOperation_Fields.setData;

		/// <summary>
		/// The data model against object model comparison.
		/// </summary>
		public const int _COMPARE_JDBCMETADATA = EntityOperation_Fields.compareDM2OM;
	}
}
