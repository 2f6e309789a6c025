/*
 * Collects transformation options; the available databases and schemas reach the caller through
 * consumer callbacks.
 */
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;

namespace com.rational.rose.dm.core.feature.invocation.construction
{
	public interface IObjectModelToDataModelTransformationInteraction : IAdvisor
	{
		/// <summary>
		/// The destination schema and target database are read as objects, but are written only by
		/// name through DestinationSchemaName and TargetDatabaseName.
		/// </summary>
		ISchema DestinationSchema { get; }
		IDatabase TargetDatabase { get; }
		int GeneralizationTransformationRule { get; set; }
		bool CreateIndicesForForeignKeys { set; }
		string DestinationSchemaName { set; }
		string TargetDatabaseName { set; }
		string Prefix { get; set; }
		bool DeleteExtraElementsInDest { set; }

		bool createIndicesForForeignKeys();
		void queryAllAvailableDatabases( IDatabaseConsumer databaseConsumer );
		void queryAllAvailableSchema( ISchemaConsumer schemaConsumer );

		// Has...

		bool hasDeleteExtraElementsInDest();
	}
}
