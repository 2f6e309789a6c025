/*
 * Exercises the data model's core pieces one at a time: typed ordered and named data collections
 * with pooled and sparse storage, generated identifiers and unique identities, native data type
 * parsing and conversion between a language and target databases, database definitions, comparison
 * of a model database with a read one, and schema relocation. Most tests build their inputs from
 * factories and assert on the returned values, so each assertion is a worked example of what the
 * called component yields. One test writes tables through the host model wrappers and reads them
 * back from the host's own classes. The tests share no state; each builds its own shapes, models
 * or host application.
 */
using com.rational.rose.dm.core.collaboration.model.core.data.storage;
using com.rational.rose.dm.core.collaboration.model.core.identifier;
using com.rational.rose.dm.core.collaboration.model.store;
using com.rational.rose.dm.core.collaboration.model.core.data.types.conversion;
using com.rational.rose.dm.core.collaboration.model.core.data.types.definition;
using com.rational.rose.dm.core.collaboration.model.core.data.types.resolution;
using Pool = com.rational.rose.dm.core.collaboration.model.core.data.storage.strategies.pool;
using Sparse = com.rational.rose.dm.core.collaboration.model.core.data.storage.strategies.sparse;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data;
using com.rational.rose.dm.core.collaboration.model.store.persistent.models.data;
using com.rational.rose.dm.core.feature.invocation.construction;
using com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent;
using Interop.Rational.RationalRose;
using com.rational.rose.dm.core.collaboration.model.core.data.definition;
using com.rational.rose.dm.core.collaboration.model.core.extension.compare;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.feature.services.compare;
using Xunit;

namespace DataModeler.Tests
{
    public class ModelCoreTests
    {
        /// <summary>
        /// Gives a positional shape three slots: a string at 0, an integer at 1 and a double at 2.
        /// The tests below depend on this layout when they call setString(0), setInteger(1) and
        /// fromString(2). The surface size is set first so that there is room for positions 0 to 2.
        /// </summary>
        static void DefineStringIntDouble(IOrderedDataCollectionShape shape)
        {
            shape.ShapeSurfaceSize = 3;
            shape.defineShape(0, IOrderedDataCollection_Fields.STRING_DATA_TYPE);
            shape.defineShape(1, IOrderedDataCollection_Fields.INTEGER_DATA_TYPE);
            shape.defineShape(2, IOrderedDataCollection_Fields.DOUBLE_DATA_TYPE);
        }

        /// <summary>
        /// Two hundred collections share one shape, and all of them are written before any is read.
        /// If pooled storage lost or mixed up values written earlier while later collections were
        /// added, the second loop would fail. For example, record 150 must still read "T150" and
        /// 150 after 49 more records were created.
        /// </summary>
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
            // Position 1 is defined as an integer, so reading it as a long is expected to throw a
            // shape mismatch rather than widen the value.
            Assert.Throws<DataStorageShapeMismatchException>(() => records[0].getLong(1));
        }

        [Fact]
        public void CollectionsTrackChangesCopyAndCompareByContent()
        {
            // Runs the same steps through the shared interface against the sparse and then the
            // pooled strategy. Both strategies must therefore agree on change tracking, text
            // conversion, copying and content equality.
            foreach (IOrderedDataCollection c in new IOrderedDataCollection[] { NewSparse(), NewPooled() })
            {
                c.setString(0, "");
                // The string is written and then the change info is reset, so the checks below see
                // only what happens after this point.
                c.resetChangeInfo();
                c.setInteger(1, 0);
                // Writing 0 to an integer position not yet written leaves hasChanged false.
                Assert.False(c.hasChanged());
                c.setInteger(1, 7);
                // After 7 is written, position 1 reports a change. Position 0 was written only
                // before the reset, so it does not.
                Assert.True(c.hasValueChanged(1));
                Assert.False(c.hasValueChanged(0));
                // fromString parses the text into the double at position 2, and toString renders
                // it back. The round trip is compared without regard to letter case.
                c.fromString(2, "2.5");
                Assert.Equal("2.5", c.toString(2), ignoreCase: true);
                var copy = c.copy();
                Assert.True(copy.hasSameContentsAs(c));
                // The copy starts with equal contents. Changing one value in the copy makes the
                // two differ, which shows that this value is not shared with the original.
                copy.setInteger(1, 8);
                Assert.False(copy.hasSameContentsAs(c));
            }
        }

        /// <summary>
        /// Builds a fresh three-slot collection with the sparse strategy. NewPooled below does the
        /// same with the pool strategy, so the two can be compared step for step.
        /// </summary>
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
        public void NamedShapesPlaceNamesCombineAndRefuseWhenFullOrVoid()
        {
            // As a graph vertex builds its data: a shape from the factory, then a collection of it.
            IOrderedNamedDataCollectionShape shape = OrderedNamedDataCollectionShapeFactory.createOrderedNamedDataCollectionShape(2);
            // The shape was created with room for two names. Once "name" and "size" are defined,
            // it is full.
            shape.defineShape("name", IOrderedDataCollection_Fields.STRING_DATA_TYPE);
            shape.defineShape("size", IOrderedDataCollection_Fields.INTEGER_DATA_TYPE);
            // A third definition overflows the two-name surface and throws a full-shape exception
            // instead of growing the shape.
            Assert.Throws<DataStorageShapeFullException>(() => shape.defineShape("scale", IOrderedDataCollection_Fields.INTEGER_DATA_TYPE));
            IOrderedNamedDataCollection data = new ShapedOrderedNamedDataCollectionFactory(shape).createShapedOrderedNamedDataCollection();
            data.setString("name", "ORDERS");
            data.setInteger("size", 20);
            // The position that the shape gives for "name" reaches the same slot that setString
            // wrote by name.
            Assert.Equal("ORDERS", data.getString(shape.getPosition("name")));
            // Change tracking also works by name, not only by position.
            Assert.True(data.hasValueChanged("size"));
            // A name never defined in the shape throws when it is read.
            Assert.Throws<DataStorageInvalidPositionNameException>(() => data.getInteger("scale"));

            // This second shape shares "size" and adds "scale". The combined shape is expected to
            // carry names from both, with "name" from the first and "scale" from the second.
            var other = OrderedNamedDataCollectionShapeFactory.createOrderedNamedDataCollectionShape(2);
            other.defineShape("size", IOrderedDataCollection_Fields.INTEGER_DATA_TYPE);
            other.defineShape("scale", IOrderedDataCollection_Fields.INTEGER_DATA_TYPE);
            var combined = shape.getCombinedShape(other);
            Assert.Equal(IOrderedDataCollection_Fields.STRING_DATA_TYPE, combined.queryShape("name"));
            Assert.Equal(IOrderedDataCollection_Fields.INTEGER_DATA_TYPE, combined.queryShape("scale"));

            // A void shape accepts no definitions and yields collections of surface size 0.
            // Combined with a full shape, it takes that shape's names.
            IOrderedNamedDataCollectionVoidShape voidShape = OrderedNamedDataCollectionShapeFactory.createOrderedNamedDataCollectionVoidShape();
            Assert.Throws<DataStorageShapeFullException>(() => voidShape.defineShape("name", IOrderedDataCollection_Fields.STRING_DATA_TYPE));
            Assert.Equal(0, new ShapedOrderedNamedDataCollectionFactory(voidShape).createShapedOrderedNamedDataCollection().ShapeSurfaceSize);
            Assert.Equal(IOrderedDataCollection_Fields.STRING_DATA_TYPE, voidShape.getCombinedShape(shape).queryShape("name"));
        }

        [Fact]
        public void IdentifiersFollowTheTargetDatabaseLengthAndShareTheCounter()
        {
            // Both identifier services draw on one counter. The ORACLE service takes 0 for T_0, so
            // the default service gets 1 for T_1.
            var counter = new IdentifierCounter();
            IIdentifierService oracle = IdentifierDefinitionFactory.createIdentifierDefinition(IdentifierDefinitionFactory.DatabaseCategory.ORACLE, counter);
            IIdentifierService sql92 = IdentifierDefinitionFactory.createDefaultIdentifierDefinition(counter);
            Assert.Equal("T_0", oracle.createTableIdentifier());
            Assert.Equal("T_1", sql92.createTableIdentifier());
            // The 32-character table name is cut so that the key fits the ORACLE maximum of 30, as
            // asserted in DatabaseDefinitionsHoldTheRulesOfTheirDatabase. The PK_ prefix is kept
            // at the front.
            string pk = oracle.createPrimaryKeyIdentifier("CUSTOMER_ORDER_LINE_ITEM_HISTORY");
            Assert.True(pk.Length <= oracle.MaxIdentifierLength);
            Assert.StartsWith("PK_CUSTOMER_ORDER", pk);
            // The key ends in 0 even though two table identifiers were already drawn, so the
            // counter keeps a separate count for each kind of identifier.
            Assert.EndsWith("0", pk);
            // The 24-character name is refused by the default service and accepted by the ORACLE
            // service.
            Assert.False(sql92.validateIdentifier("CUSTOMER_ORDER_LINE_ITEM"));
            Assert.True(oracle.validateIdentifier("CUSTOMER_ORDER_LINE_ITEM"));
            // After resetCounters, the first column identifier drawn through either service is
            // COL_0.
            counter.resetCounters();
            Assert.Equal("COL_0", sql92.createColumnIdentifier());
        }

        [Fact]
        public void UniqueIdentitiesAreEqualByIdentifierAndEmptyMeansNone()
        {
            // Unique identities compare by their identifier string: equal strings give equal
            // identities, and different strings give different ones.
            Assert.Equal(UniqueIdentityFactory.createUniqueIdentity("3C1F"), UniqueIdentityFactory.createUniqueIdentity("3C1F"));
            Assert.NotEqual(UniqueIdentityFactory.createUniqueIdentity("3C1F"), UniqueIdentityFactory.createUniqueIdentity("3C20"));
            // An empty string and the parameterless factory both give an identity with no
            // identifier, and those two identities are equal.
            Assert.True(UniqueIdentityFactory.createUniqueIdentity("").hasNoIdentifier());
            Assert.True(UniqueIdentityFactory.createUniqueIdentity().hasNoIdentifier());
            Assert.Equal(UniqueIdentityFactory.createUniqueIdentity(), UniqueIdentityFactory.createUniqueIdentity(""));
        }
        [Fact]
        public void LanguageTypesConvertToTheTypesOfTheTargetDatabase()
        {
            var java = DataTypeResolverFactory.createLanguageDataTypeResolver(DataTypeResolverFactory_Fields.JAVA);
            var oracle = DataTypeResolverFactory.createDatabaseDataTypeResolver(DataTypeResolverFactory.DatabaseCategory.ORACLE);
            var sqlServer = DataTypeResolverFactory.createDatabaseDataTypeResolver(DataTypeResolverFactory.DatabaseCategory.SQLSERVER);
            // Each converter targets the types of one database resolver. It accepts native types
            // from any resolver, whether language or database.
            var toOracle = NativeDataTypeConverterFactory.createNativeDataTypeConverter(oracle);
            var toSqlServer = NativeDataTypeConverterFactory.createNativeDataTypeConverter(sqlServer);
            // The same language int becomes NUMBER(10,0) for ORACLE and INT for SQLSERVER.
            Assert.Equal("NUMBER(10,0)", toOracle.convert(java.createNativeDataType("int")).ToString());
            Assert.Equal("INT", toSqlServer.convert(java.createNativeDataType("int")).ToString());
            Assert.Equal("VARCHAR2(255)", toOracle.convert(java.createNativeDataType("String")).ToString());
            Assert.Equal("BIT", toSqlServer.convert(java.createNativeDataType("boolean")).ToString());
            // A boolean becomes BIT where that type exists, and a one-digit NUMBER(1,0) for
            // ORACLE.
            Assert.Equal("NUMBER(1,0)", toOracle.convert(java.createNativeDataType("boolean")).ToString());
            // Too long for VARCHAR2 and CHAR, so the large text type.
            Assert.Equal("CLOB", toOracle.convert(sqlServer.createNativeDataType("VARCHAR(8000)")).ToString());
            // Conversion also works between two databases: an ORACLE DATE becomes a SQLSERVER
            // DATETIME.
            Assert.Equal("DATETIME", toSqlServer.convert(oracle.createNativeDataType("DATE")).ToString());
            // A language type with no mapping, such as a user class name, throws a conversion
            // exception rather than yielding a type.
            Assert.Throws<NativeDataTypeConversionException>(() => toOracle.convert(java.createNativeDataType("MyClass")));
        }

        [Fact]
        public void NativeTypesParseAndRenderTheirSizePrecisionAndScale()
        {
            var db2 = DataTypeResolverFactory.createDatabaseDataTypeResolver(DataTypeResolverFactory.DatabaseCategory.DB2);
            // Parsing accepts lower case and spaces around the name, parentheses and comma. The
            // rendering is normalised to upper case with no spaces, as the ToString check below
            // shows.
            var decimalType = db2.parseRenderedNativeDataType(" decimal( 10 , 2 )");
            Assert.Equal("DECIMAL", db2.getIdentity(decimalType));
            Assert.Equal(10, db2.getPrecision(decimalType));
            Assert.Equal(2, db2.getScale(decimalType));
            // DECIMAL carries a precision and a scale, but no size.
            Assert.False(db2.hasSize(decimalType));
            Assert.Equal("DECIMAL(10,2)", decimalType.ToString());
            // Runs of spaces inside a two-word type name collapse to a single space, and the name
            // is upper-cased.
            var longVarchar = db2.createNativeDataType("long   varchar");
            Assert.Equal("LONG VARCHAR", longVarchar.ToString());
            // Native types compare equal regardless of the letter case they were created with.
            Assert.Equal(db2.createNativeDataType("VARCHAR(20)"), db2.createNativeDataType("varchar(20)"));
            // resolve maps the native type to a generic numeric type. Its scale representation of
            // 2 matches the DECIMAL scale, and it is defined by digits.
            var generic = (IGenericNumericDataType) db2.createNativeDataType("DECIMAL(10,2)").resolve();
            Assert.True(generic.DefinedByDigits);
            Assert.Equal(2, generic.ScaleRepresentationSize);
        }

        /// <summary>
        /// Builds CUSTOMERS and ORDERS through the package wrapper over the host's root category,
        /// then reads everything back through fresh wrappers and the host's own class collection.
        /// </summary>
        [Fact]
        public void ATableWithColumnsAndKeysIsKeptInTheHostModel()
        {
            var application = new RoseApplicationClass();
            var factory = new DublinFactory(new PersistentModelStoreSeed(application));
            var schema = new DMPackage(new DublinPackage(application.CurrentModel.RootCategory), factory);
            IDMTable customers = schema.addTable("CUSTOMERS");
            IDMColumn customerId = customers.addColumn("ID");
            customerId.Type = "INTEGER";
            IDMConstraint customerKey = customers.addPKConstraint("PK_CUSTOMERS");
            // Keys refer to columns by the column's unique identity, not by name.
            customerKey.addKey(customerId.UniqueId, 1);
            IDMTable orders = schema.addTable("ORDERS");
            IDMColumn orderId = orders.addColumn("ID");
            IDMColumn orderCustomer = orders.addColumn("CUSTOMER_ID");
            IDMConstraint orderKey = orders.addPKConstraint("PK_ORDERS");
            orderKey.addKey(orderId.UniqueId, 1);
            IDMConstraint orderForeignKey = orders.addFKConstraint("FK_ORDERS_CUSTOMERS");
            orderForeignKey.addKey(orderCustomer.UniqueId, 1);
            IDMRelationship placed = customers.addRelationship(orders);
            // The foreign key is never given its referenced constraint directly. The link comes
            // from the relationship's parent and child roles, and ReferencedUniqueConstraint below
            // follows it back to PK_CUSTOMERS.
            placed.ParentRole.setConstraintUniqueIdentity(customerKey.UniqueId);
            placed.ChildRole.setConstraintUniqueIdentity(orderForeignKey.UniqueId);

            // Read back through new wrappers of the host's elements.
            RoseClass ordersClass = application.CurrentModel.RootCategory.Classes.GetFirst("ORDERS");
            // A table is kept in the host as a class with the Table stereotype.
            Assert.Equal("Table", ordersClass.Stereotype);
            IDMTable reread = schema.getTable("ORDERS");
            // Columns come back in the order they were added.
            Assert.Equal(new[] { "ID", "CUSTOMER_ID" }, System.Array.ConvertAll(reread.Columns, c => c.Name));
            IDMConstraint[] keys = reread.PrimaryKeyConstraints;
            Assert.Single(keys);
            Assert.Equal("PK_ORDERS", keys[0].Name);
            Assert.Equal(orderId.UniqueId, keys[0].KeyListUniqueIdentities[0]);
            // The column type set through the wrapper is read back from the host through a new
            // table wrapper.
            Assert.Equal("INTEGER", schema.getTable("CUSTOMERS").getColumn("ID").Type);
            IDMConstraint foreignKey = reread.getConstraint("FK_ORDERS_CUSTOMERS");
            Assert.True(foreignKey.ForeignKeyConstraint);
            Assert.Equal("PK_CUSTOMERS", foreignKey.ReferencedUniqueConstraint.Name);
            Assert.Equal("CUSTOMERS", foreignKey.ReferencedUniqueConstraint.Table.Name);
        }

        /// <summary>
        /// Builds database DB of type MSSQLServer2000_X, with schema SALES and table ORDERS. ID is
        /// the primary key, and NAME has the given native type. The compare test calls this twice,
        /// so the two models differ only in these two arguments and in whatever the caller adds to
        /// the returned table.
        /// </summary>
        static ITable AddOrders(IDataModel dataModel, string nameType, string keyName)
        {
            IDatabase database = dataModel.addDatabase("DB");
            database.DatabaseType = IDatabaseDefinition_Fields.MSSQLServer2000_X;
            ITable orders = database.addSchema("SALES").addTable("ORDERS");
            IColumn id = orders.addColumn("ID");
            // NAME's native type is created by this database's own resolver after the database
            // type has been set.
            orders.addColumn("NAME").NativeDataType = database.getDatabaseDataTypeResolver().createNativeDataType(nameType);
            orders.addPrimaryKeyConstraint(keyName, new[] { id });
            return orders;
        }

        [Fact]
        public void ComparingTheModelWithTheDatabaseListsTheDifferencesToSynchronize()
        {
            IDataModel model = new DataModelFactory().createDataModel();
            IDataModel read = new DataModelFactory().createDataModel();
            AddOrders(model, "VARCHAR(20)", "PK_ORDERS");
            AddOrders(read, "VARCHAR(30)", "PK_ORD").addColumn("NOTE");
            var wizard = new CompareWizardInteraction(null);
            // The model database is the first argument and the read database the second. As the
            // assertions below show, DMValue reports the first side and DBValue the second.
            var compare = new CompareModel(model.getDatabase("DB"), read.getDatabase("DB"), wizard);
            compare.compareDatabase();
            Assert.False(compare.getNothingToCompare());
            ISyncItem[] items = compare.CompareResult;

            // NAME exists on both sides with different types, so a single data type item carries
            // both values.
            ISyncItem type = System.Array.Find(items, i => i.AttributeType == ISynchItemTypeEnumeration_Fields.SYNCITEM_COLUMN_DATATYPE);
            Assert.Equal("NAME", type.Name);
            Assert.Equal("VARCHAR(20)", type.DMValue);
            Assert.Equal("VARCHAR(30)", type.DBValue);
            // Only in the database: the model side stays empty.
            ISyncItem note = System.Array.Find(items, i => i.AttributeType == ISynchItemTypeEnumeration_Fields.SYNCITEM_COLUMN_NAME && i.Name == "NOTE");
            Assert.Null(note.DMValue);
            Assert.Equal("NOTE", note.DBValue);
            // ID is defined alike on both sides, so it yields no name item.
            Assert.DoesNotContain(items, i => i.AttributeType == ISynchItemTypeEnumeration_Fields.SYNCITEM_COLUMN_NAME && i.Name == "ID");
            // The same key under another name is a rename, marked for the synchronization.
            ISyncItem key = System.Array.Find(items, i => i.AttributeType == ISynchItemTypeEnumeration_Fields.SYNCITEM_PRIMARYKEY_CONSTRAINT_NAME);
            Assert.Equal("PK_ORDERS", key.DMValue);
            Assert.Equal("PK_ORD", key.DBValue);
            Assert.Contains(items, i => i.AttributeType == ISynchItemTypeEnumeration_Fields.SYNCITEM_UNDEFINED && i.Name == "PK_ORDERS");

            // A database holding only an unrelated schema, HR, shares nothing with the model's
            // SALES schema. The comparison therefore reports nothing to compare and an empty
            // result.
            IDataModel other = new DataModelFactory().createDataModel();
            other.addDatabase("DB").addSchema("HR");
            var unmatched = new CompareModel(model.getDatabase("DB"), other.getDatabase("DB"), wizard);
            unmatched.compareDatabase();
            Assert.True(unmatched.getNothingToCompare());
            Assert.Empty(unmatched.CompareResult);
        }

        [Fact]
        public void DatabaseDefinitionsHoldTheRulesOfTheirDatabase()
        {
            IDataModel dataModel = new DataModelFactory().createDataModel();
            IDatabase oracle = dataModel.addDatabase("ORA");
            oracle.DatabaseType = IDatabaseDefinition_Fields.ORACLE8_X;
            IDatabaseDefinition definition = oracle.getDatabaseDefinition();
            // The ORACLE8_X definition lists its parent delete rules as the codes 0, 1 and 4.
            Assert.Equal(new sbyte[] { 0, 1, 4 }, definition.enumerateParentDeleteDRIRules());
            // queryMaxLength gives the database's limit for the type, not the declared size:
            // VARCHAR2(10) yields 4000.
            Assert.Equal(4000, definition.queryMaxLength(oracle.getDatabaseDataTypeResolver().createNativeDataType("VARCHAR2(10)")));
            Assert.False(DatabaseDefinitionFactory.getDatabaseDefinition(IDatabaseDefinition_Fields.ORACLE7_X).supportsDeferrableConstraints());
            IDatabaseDefinition db2 = DatabaseDefinitionFactory.getDatabaseDefinition(IDatabaseDefinition_Fields.DB2_7_X);
            var db2Types = DataTypeResolverFactory.createDatabaseDataTypeResolver(DataTypeResolverFactory.DatabaseCategory.DB2);
            // On DB2_7_X a DECIMAL with scale 0 may be an identity column, but one with scale 2
            // may not.
            Assert.True(db2.canBeIdentity(db2Types.createNativeDataType("DECIMAL(10,0)")));
            Assert.False(db2.canBeIdentity(db2Types.createNativeDataType("DECIMAL(10,2)")));
            Assert.False(DatabaseDefinitionFactory.getDatabaseDefinition(IDatabaseDefinition_Fields.DB2_6_X).supportsIdentityColumns());
            Assert.False(DatabaseDefinitionFactory.getDatabaseDefinition(IDatabaseDefinition_Fields.ANSISQL92).supportsTablespaces());
            // The ORACLE identifier limit is 30, the limit that the primary key and relocation
            // tests rely on.
            Assert.Equal(30, IdentifierDefinitionFactory.createIdentifierDefinition(IdentifierDefinitionFactory.DatabaseCategory.ORACLE, new IdentifierCounter()).MaxIdentifierLength);
        }

        /// <summary>
        /// Records the id of each message passed to the status and drops its parameters, so a test
        /// can assert which messages were reported.
        /// </summary>
        class Messages : IStatus
        {
            public readonly System.Collections.Generic.List<int> Ids = new System.Collections.Generic.List<int>();
            public void putMessage(int messageID, string[] logMessageParameters) { Ids.Add(messageID); }
        }

        [Fact]
        public void ASchemaRelocatedToAnotherDatabaseTakesItsTypesAndNameLengths()
        {
            IDataModel dataModel = new DataModelFactory().createDataModel();
            IDatabase sqlServer = dataModel.addDatabase("SS");
            sqlServer.DatabaseType = IDatabaseDefinition_Fields.MSSQLServer2000_X;
            IDatabase oracle = dataModel.addDatabase("ORA");
            oracle.DatabaseType = IDatabaseDefinition_Fields.ORACLE8_X;
            ISchema sales = sqlServer.addSchema("SALES");
            // This table name is 40 characters long, which is too long for the ORACLE limit of 30.
            ITable history = sales.addTable("CUSTOMER_ORDER_LINE_ITEM_HISTORY_ARCHIVE");
            history.addColumn("NOTES").NativeDataType = sqlServer.getDatabaseDataTypeResolver().createNativeDataType("TEXT");
            history.addColumn("CODE").NativeDataType = sqlServer.getDatabaseDataTypeResolver().createNativeDataType("VARCHAR(12)");
            var messages = new Messages();
            // Relocation moves the schema object itself, so it keeps its identity while its owning
            // database becomes the ORACLE one.
            sales.relocateTo(oracle, messages);
            Assert.Same(oracle, sales.OwningDatabase);
            // The table is found under its name cut to the first 30 characters,
            // CUSTOMER_ORDER_LINE_ITEM_HISTO.
            ITable moved = oracle.getSchema("SALES").getTable("CUSTOMER_ORDER_LINE_ITEM_HISTO");
            Assert.NotNull(moved);
            // Column types are converted to the new database: TEXT becomes CLOB, and VARCHAR(12)
            // becomes VARCHAR2(12).
            Assert.Equal("CLOB", moved.getColumn("NOTES").DataType);
            Assert.Equal("VARCHAR2(12)", moved.getColumn("CODE").DataType);
            // The truncation of the table name is reported through the status as a message id.
            Assert.Contains(com.rational.rose.dm.core.user.messageID.EditingMessageID_Fields.TRUNCATE_TABLE_NAME, messages.Ids);
        }
    }
}
