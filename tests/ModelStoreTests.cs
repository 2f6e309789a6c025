/*
 * Checks the round trip between the host model and the in-memory graph model. Tables written
 * through the host wrappers are refreshed into the graph, edited there, and committed back to the
 * host. The connection pairs the persistent seed, which also carries the interaction event
 * controller, with a transitory seed for the complete graph configuration. A refresh has to come
 * before the graph is read, and each graph edit reaches the host only at the next commit.
 */
using com.rational.rose.dm.core.collaboration.interaction;
using com.rational.rose.dm.core.collaboration.model.store.connection;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data;
using com.rational.rose.dm.core.collaboration.model.store.persistent.models.data;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.feature.invocation.construction;
using Interop.Rational.RationalRose;
using Xunit;

namespace DataModeler.Tests
{
    public class ModelStoreTests
    {
        /// <summary>
        /// Records whether external event handling is on, so the test can check that a refresh
        /// leaves it enabled.
        /// </summary>
        class Events : IInteractionEvents
        {
            public bool ExternalEventHandlingEnabled { get; private set; } = true;
            public void disableExternalEventHandling() { ExternalEventHandlingEnabled = false; }
            public void enableExternalEventHandling() { ExternalEventHandlingEnabled = true; }
        }

        [Fact]
        public void ATableWithColumnsAndKeysIsRefreshedIntoTheGraphAndCommittedBack()
        {
            AddInInfo.queryAddInInfo().Platform = AddInInfo.ROSE_DUBLIN;
            var application = new RoseApplicationClass();
            var events = new Events();
            var seed = new PersistentModelStoreSeed(application, null, new InteractionEventController(events));
            IDMPackage sales = new DMFactory(seed).SchemaRoot.addPackage("SALES");
            IDMTable customers = sales.addTable("CUSTOMERS");
            IDMColumn customerId = customers.addColumn("ID");
            customerId.Type = "SMALLINT";
            customers.addPKConstraint("PK_CUSTOMERS").addKey(customerId.UniqueId, 1);
            IDMTable orders = sales.addTable("ORDERS");
            IDMColumn orderId = orders.addColumn("ID");
            orderId.Type = "SMALLINT";
            IDMColumn orderCustomer = orders.addColumn("CUSTOMER_ID");
            orderCustomer.Type = "SMALLINT";
            orders.addPKConstraint("PK_ORDERS").addKey(orderId.UniqueId, 1);

            IModelStoreDataModelConnection connection = new ModelStoreConnectionFactory().createModelStoreDataModelConnection(
                seed, new TransitoryModelStoreSeed(IGraphConfigurationFactory_Fields.GRAPH_CONFIGURATION_COMPLETE, 0, 25, 0));
            connection.refreshTransitoryModelStoreFromPersistentModelStore();
            Assert.True(events.ExternalEventHandlingEnabled);

            // Tables in the graph are reached through the database, then the schema by package
            // name, then the table by name.
            ITable table = connection.TransitoryDataModel.getDatabase().getSchema("SALES").getTable("ORDERS");
            // The graph table keeps the host table's unique identity.
            Assert.Equal(orders.UniqueId, table.getUniqueIdentity());
            Assert.NotNull(table.getColumn("CUSTOMER_ID"));
            Assert.Equal("PK_ORDERS", table.PrimaryKeyConstraint.getName());
            // A table that has just been refreshed is not marked modified.
            Assert.False(table.Modified);

            table.addColumn("AMOUNT");
            connection.commitTransitoryModelStoreToPersistentModelStore();
            // The committed column is found through a new factory. The host class then has three
            // attributes: ID, CUSTOMER_ID and AMOUNT.
            Assert.False(new DMFactory(seed).SchemaRoot.getPackage("SALES").getTable("ORDERS").getColumn("AMOUNT").Null);
            Assert.Equal(3, application.CurrentModel.GetAllClasses().GetFirst("ORDERS").Attributes.Count);

            // A refresh reads the new column back; removing it reaches the host on the next commit.
            connection.refreshTransitoryModelStoreFromPersistentModelStore();
            // The table is fetched again after the refresh rather than reused from before it.
            table = connection.TransitoryDataModel.getDatabase().getSchema("SALES").getTable("ORDERS");
            table.removeColumn("AMOUNT");
            connection.commitTransitoryModelStoreToPersistentModelStore();
            // After the removal is committed, ORDERS is back to its two attributes.
            Assert.Equal(2, application.CurrentModel.GetAllClasses().GetFirst("ORDERS").Attributes.Count);
        }
    }
}
