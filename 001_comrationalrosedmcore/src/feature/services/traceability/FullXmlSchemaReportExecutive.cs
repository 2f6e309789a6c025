using System;
using com.rational.rose.dm.core.collaboration.model.core.extension.xml;
using com.rational.rose.dm.core.collaboration.model.store.connection;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.feature.invocation.construction;

namespace com.rational.rose.dm.core.feature.services.traceability
{

    /// <summary>
    /// Writes an XML report of the schema that has focus in the Data Model,
    /// and throws an exception if no schema has focus.
    /// </summary>
	public class FullXmlSchemaReportExecutive : IFeatureExecutive
	{
        /// <summary>
        /// A relative name, so the file lands in the current working directory and is overwritten
        /// on each run.
        /// </summary>
        public const string DEFAULT_FILENAME = "report.xml";
		internal IModelStoreDataModelConnection modelStoreDataModelConnection;

        /// <summary>
        /// Constructor.
        /// </summary>
        internal FullXmlSchemaReportExecutive(IModelStoreDataModelConnection modelStoreDataModelConnection)
		{
			this.modelStoreDataModelConnection = modelStoreDataModelConnection;
		}

        /// <summary>
        /// execute callback
        /// </summary>
		public virtual void execute()
		{
            // Ensure our working object model model store copy is refreshed.
			modelStoreDataModelConnection.refreshTransitoryModelStoreFromPersistentModelStore();
            // execute callback
            IDataModel dataModel = modelStoreDataModelConnection.TransitoryDataModel;
			// With no focal schema the method throws rather than writing an empty report.
			if (dataModel.schemaHasFocus())
			{
				DataModelXmlWriter writer = new DataModelXmlWriter();
				writer.generateXmlFromDataModelElement(dataModel.FocalSchema);
				// Writes the XML produced by the previous call; calling this first would have no
				// content to write.
				writer.writeXmlFile(DEFAULT_FILENAME);
			}
			else
			{
				throw new SystemException();
			}
		}
	}
}
