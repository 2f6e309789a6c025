/*
 * Builds schema-report executives: each factory method returns a new executive that gets the
 * data-model connection stored by the base class, producing either HTML or XML output.
 */
using com.rational.rose.dm.core.collaboration.model.store.connection;
using com.rational.rose.dm.core.feature.invocation.construction;

namespace com.rational.rose.dm.core.feature.services.traceability
{
	public class TraceabilityAndReportingServices : AbstractCrossModelFeatureService, ITraceabilityAndReportingServices
	{
		/// <summary>
		/// Only the data-model connection is used by the factories below; the other two connections
		/// are just passed on to the base constructor.
		/// </summary>
		public TraceabilityAndReportingServices(IModelStoreDataModelConnection modelStoreDataModelConnection, IModelStoreObjectModelConnection modelStoreObjectModelConnection, IUserInteractionConnection userInteractionConnection) : base(modelStoreDataModelConnection, modelStoreObjectModelConnection, userInteractionConnection)
		{
		}

		/// <summary>
		/// The default report is the HTML one, built exactly as createFullHtmlSchemaReportExecutive
		/// builds it, so each call returns a fresh but equivalent executive.
		/// </summary>
		public virtual IFeatureExecutive createDefaultSchemaReportExecutive()
		{
			return new FullHtmlSchemaReportExecutive(modelStoreDataModelConnection);
		}
		
		public virtual IFeatureExecutive createFullXmlSchemaReportExecutive()
		{
			return new FullXmlSchemaReportExecutive(modelStoreDataModelConnection);
		}
		
		public virtual IFeatureExecutive createFullHtmlSchemaReportExecutive()
		{
			return new FullHtmlSchemaReportExecutive(modelStoreDataModelConnection);
		}
	}
}
