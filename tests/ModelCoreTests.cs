using com.rational.rose.dm.core.collaboration.model.core.data.storage;
using com.rational.rose.dm.core.collaboration.model.core.identifier;
using com.rational.rose.dm.core.collaboration.model.store;
using Pool = com.rational.rose.dm.core.collaboration.model.core.data.storage.strategies.pool;
using Sparse = com.rational.rose.dm.core.collaboration.model.core.data.storage.strategies.sparse;
using Xunit;

namespace DataModeler.Tests
{
    public class ModelCoreTests
    {
        static void DefineStringIntDouble(IOrderedDataCollectionShape shape)
        {
            shape.ShapeSurfaceSize = 3;
            shape.defineShape(0, IOrderedDataCollection_Fields.STRING_DATA_TYPE);
            shape.defineShape(1, IOrderedDataCollection_Fields.INTEGER_DATA_TYPE);
            shape.defineShape(2, IOrderedDataCollection_Fields.DOUBLE_DATA_TYPE);
        }

        [Fact]
        public void PooledCollectionsKeepTheirOwnValuesWhileThePoolsGrow()
        {
            var shape = new Pool.OrderedDataCollectionShape();
            DefineStringIntDouble(shape);
            var records = new Pool.OrderedDataCollection[200];
            for (int i = 0; i < records.Length; i++)
            {
                records[i] = new Pool.OrderedDataCollection(shape);
                records[i].setString(0, "T" + i);
                records[i].setInteger(1, i);
            }
            for (int i = 0; i < records.Length; i++)
            {
                Assert.Equal("T" + i, records[i].getString(0));
                Assert.Equal(i, records[i].getInteger(1));
            }
            Assert.Throws<DataStorageShapeMismatchException>(() => records[0].getLong(1));
        }

        [Fact]
        public void CollectionsTrackChangesCopyAndCompareByContent()
        {
            foreach (IOrderedDataCollection c in new IOrderedDataCollection[] { NewSparse(), NewPooled() })
            {
                c.setString(0, "");
                c.resetChangeInfo();
                c.setInteger(1, 0);
                Assert.False(c.hasChanged());
                c.setInteger(1, 7);
                Assert.True(c.hasValueChanged(1));
                Assert.False(c.hasValueChanged(0));
                c.fromString(2, "2.5");
                Assert.Equal("2.5", c.toString(2), ignoreCase: true);
                var copy = c.copy();
                Assert.True(copy.hasSameContentsAs(c));
                copy.setInteger(1, 8);
                Assert.False(copy.hasSameContentsAs(c));
            }
        }

        static IOrderedDataCollection NewSparse()
        {
            var shape = new Sparse.OrderedDataCollectionShape();
            DefineStringIntDouble(shape);
            return new Sparse.OrderedDataCollection(shape);
        }

        static IOrderedDataCollection NewPooled()
        {
            var shape = new Pool.OrderedDataCollectionShape();
            DefineStringIntDouble(shape);
            return new Pool.OrderedDataCollection(shape);
        }

        [Fact]
        public void IdentifiersFollowTheTargetDatabaseLengthAndShareTheCounter()
        {
            var counter = new IdentifierCounter();
            IIdentifierService oracle = IdentifierDefinitionFactory.createIdentifierDefinition(IdentifierDefinitionFactory.DatabaseCategory.ORACLE, counter);
            IIdentifierService sql92 = IdentifierDefinitionFactory.createDefaultIdentifierDefinition(counter);
            Assert.Equal("T_0", oracle.createTableIdentifier());
            Assert.Equal("T_1", sql92.createTableIdentifier());
            string pk = oracle.createPrimaryKeyIdentifier("CUSTOMER_ORDER_LINE_ITEM_HISTORY");
            Assert.True(pk.Length <= oracle.MaxIdentifierLength);
            Assert.StartsWith("PK_CUSTOMER_ORDER", pk);
            Assert.EndsWith("0", pk);
            Assert.False(sql92.validateIdentifier("CUSTOMER_ORDER_LINE_ITEM"));
            Assert.True(oracle.validateIdentifier("CUSTOMER_ORDER_LINE_ITEM"));
            counter.resetCounters();
            Assert.Equal("COL_0", sql92.createColumnIdentifier());
        }

        [Fact]
        public void UniqueIdentitiesAreEqualByIdentifierAndEmptyMeansNone()
        {
            Assert.Equal(UniqueIdentityFactory.createUniqueIdentity("3C1F"), UniqueIdentityFactory.createUniqueIdentity("3C1F"));
            Assert.NotEqual(UniqueIdentityFactory.createUniqueIdentity("3C1F"), UniqueIdentityFactory.createUniqueIdentity("3C20"));
            Assert.True(UniqueIdentityFactory.createUniqueIdentity("").hasNoIdentifier());
            Assert.True(UniqueIdentityFactory.createUniqueIdentity().hasNoIdentifier());
            Assert.Equal(UniqueIdentityFactory.createUniqueIdentity(), UniqueIdentityFactory.createUniqueIdentity(""));
        }
    }
}
