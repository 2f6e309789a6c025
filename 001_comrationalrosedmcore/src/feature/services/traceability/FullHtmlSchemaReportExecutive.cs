using System;
using com.rational.rose.dm.core.collaboration.model.core.extension.xml;
using com.rational.rose.dm.core.collaboration.model.store.connection;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.feature.invocation.construction;

namespace com.rational.rose.dm.core.feature.services.traceability
{

    /// <summary>
    /// Writes an HTML report of the schema that has focus in the Data Model,
    /// and throws an exception if no schema has focus.
    /// </summary>
	public class FullHtmlSchemaReportExecutive : IFeatureExecutive
	{
		/// <summary>
		/// The output path is absolute and fixed, so each run overwrites the previous HTML report
		/// at the same location.
		/// </summary>
		public const string DEFAULT_FILENAME = @"c:\report.html";
		/// <summary>
		/// Passed to the writer as a file URL rather than a plain path; the stylesheet is expected
		/// at this fixed location.
		/// </summary>
		public const string DEFAULT_STYLESHEET_FILENAME = @"file:///c:/SchemaReport.xsl";
		internal IModelStoreDataModelConnection modelStoreDataModelConnection;

        /// <summary>
        /// Constructor.
        /// </summary>
		internal FullHtmlSchemaReportExecutive(IModelStoreDataModelConnection modelStoreDataModelConnection)
		{
			this.modelStoreDataModelConnection = modelStoreDataModelConnection;
		}
		/// <summary>
		/// Refreshes the transitory store first so the report reflects the persistent model as it
		/// is now.
		/// </summary>
		public virtual void execute()
		{
            // Ensure our working object model model store copy is refreshed.
			modelStoreDataModelConnection.refreshTransitoryModelStoreFromPersistentModelStore();
			// execute callback
            IDataModel dataModel = modelStoreDataModelConnection.TransitoryDataModel;
			// Without a focal schema there is nothing to report, so the else branch throws instead
			// of writing an empty file.
			if (dataModel.schemaHasFocus())
			{
				DataModelXmlWriter writer = new DataModelXmlWriter();
				writer.generateXmlFromDataModelElement(dataModel.FocalSchema);
				// The XML must be generated before this call, since the HTML file is written from
				// the writer's generated content.
				writer.writeHtmlFile(DEFAULT_FILENAME, DEFAULT_STYLESHEET_FILENAME);
			}
			else
			{
				throw new SystemException();
			}
		}
	}
}
