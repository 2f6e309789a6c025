using com.rational.rose.dm.core.collaboration.model.core.data.types.conversion;
using com.rational.rose.dm.core.collaboration.model.core.data.types.definition;
using com.rational.rose.dm.core.collaboration.model.core.data.types.resolution;
using com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.database;
using com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.language;
using Xunit;

namespace DataModeler.Tests
{
    /// <summary>
    /// Feature services: the type conversions the transformations and the compare rest on.
    /// </summary>
    public class ServicesTests
    {
        private static string toDatabase(int language, string languageType, int databaseCategory)
        {
            ILanguageDataTypeResolver languageResolver = DataTypeResolverFactory.createLanguageDataTypeResolver(language);
            IDatabaseDataTypeResolver databaseResolver = DataTypeResolverFactory.createDatabaseDataTypeResolver(databaseCategory);
            INativeDataType converted = NativeDataTypeConverterFactory.createNativeDataTypeConverter(databaseResolver).convert(languageResolver.createNativeDataType(languageType));
            return databaseResolver.renderNativeDataType(converted);
        }

        private static string toLanguage(IDatabaseDataTypeResolver databaseResolver, INativeDataType columnType, int language)
        {
            ILanguageDataTypeResolver languageResolver = DataTypeResolverFactory.createLanguageDataTypeResolver(language);
            return NativeDataTypeConverterFactory.createNativeDataTypeConverter(languageResolver).convert(columnType).ToString();
        }

        [Fact]
        public void AttributeTypesOfAJavaClassBecomeColumnTypesOfTheTargetDatabase()
        {
            int sqlServer = DataTypeResolverFactory.DatabaseCategory.SQLSERVER;
            Assert.Equal("INT", toDatabase(DataTypeResolverFactory_Fields.JAVA, "int", sqlServer));
            Assert.Equal("BIGINT", toDatabase(DataTypeResolverFactory_Fields.JAVA, "long", sqlServer));
            Assert.Equal("VARCHAR(255)", toDatabase(DataTypeResolverFactory_Fields.JAVA, "String", sqlServer));
            Assert.Equal("BIT", toDatabase(DataTypeResolverFactory_Fields.JAVA, "boolean", sqlServer));
            Assert.Equal("DATETIME", toDatabase(DataTypeResolverFactory_Fields.JAVA, "java.util.Date", sqlServer));
            // SQL Server 6.x has no 64 bit integer: a long takes a decimal of 20 digits there.
            Assert.Equal("DECIMAL(20,0)", toDatabase(DataTypeResolverFactory_Fields.JAVA, "long", DataTypeResolverFactory.DatabaseCategory.SQLSERVER6));
            int oracle = DataTypeResolverFactory.DatabaseCategory.ORACLE;
            Assert.Equal("NUMBER(10,0)", toDatabase(DataTypeResolverFactory_Fields.JAVA, "int", oracle));
            Assert.Equal("VARCHAR2(255)", toDatabase(DataTypeResolverFactory_Fields.JAVA, "String", oracle));
            Assert.Equal("SMALLINT", toDatabase(DataTypeResolverFactory_Fields.VISUAL_BASIC, "Integer", DataTypeResolverFactory.DatabaseCategory.DB2));
        }

        [Fact]
        public void ColumnTypesBecomeAttributeTypesOfTheClassLanguage()
        {
            IDatabaseDataTypeResolver sqlServer = DataTypeResolverFactory.createDatabaseDataTypeResolver(DataTypeResolverFactory.DatabaseCategory.SQLSERVER);
            Assert.Equal("String", toLanguage(sqlServer, sqlServer.createNativeDataType("varchar", 20), DataTypeResolverFactory_Fields.JAVA));
            Assert.Equal("short", toLanguage(sqlServer, sqlServer.createNativeDataType("SMALLINT"), DataTypeResolverFactory_Fields.JAVA));
            Assert.Equal("java.math.BigDecimal", toLanguage(sqlServer, sqlServer.createNativeDataType("DECIMAL", 10, 2), DataTypeResolverFactory_Fields.JAVA));
            Assert.Equal("Integer", toLanguage(sqlServer, sqlServer.createNativeDataType("SMALLINT"), DataTypeResolverFactory_Fields.VISUAL_BASIC));
            Assert.Equal("Currency", toLanguage(sqlServer, sqlServer.createNativeDataType("MONEY"), DataTypeResolverFactory_Fields.VISUAL_BASIC));
            // TINYINT is 8 bits: the 8 bit C++ type.
            Assert.Equal("BYTE", toLanguage(sqlServer, sqlServer.createNativeDataType("TINYINT"), DataTypeResolverFactory_Fields.CPLUSPLUS));
        }

        [Fact]
        public void StringsLongerThanTheDatabaseAllowsBecomeLongText()
        {
            IDatabaseDataTypeResolver oracle = DataTypeResolverFactory.createDatabaseDataTypeResolver(DataTypeResolverFactory.DatabaseCategory.ORACLE);
            Assert.Equal("VARCHAR2(4000)", oracle.renderNativeDataType(GenericDataTypeFactory.createGenericVariableSizeStringDataType(4000).resolve(oracle)));
            Assert.Equal("CLOB", oracle.renderNativeDataType(GenericDataTypeFactory.createGenericVariableSizeStringDataType(4001).resolve(oracle)));
            IDatabaseDataTypeResolver sqlServer6 = DataTypeResolverFactory.createDatabaseDataTypeResolver(DataTypeResolverFactory.DatabaseCategory.SQLSERVER6);
            Assert.Equal("TEXT", sqlServer6.renderNativeDataType(GenericDataTypeFactory.createGenericVariableSizeStringDataType(300).resolve(sqlServer6)));
        }

        [Fact]
        public void UnknownTypesFailTheConversionAndTheDefaultColumnTypeIsASmallInteger()
        {
            IDatabaseDataTypeResolver sqlServer = DataTypeResolverFactory.createDatabaseDataTypeResolver(DataTypeResolverFactory.DatabaseCategory.SQLSERVER);
            ILanguageDataTypeResolver java = DataTypeResolverFactory.createLanguageDataTypeResolver(DataTypeResolverFactory_Fields.JAVA);
            INativeDataTypeConverter converter = NativeDataTypeConverterFactory.createNativeDataTypeConverter(sqlServer);
            Assert.Throws<NativeDataTypeConversionException>(() => converter.convert(java.createNativeDataType("Customer")));
            // A new column starts as the 16 bit numeric type of its database.
            INativeDataType columnDefault = GenericDataTypeFactory.createGenericBitDefinedNumericDataType(16).resolve(sqlServer);
            Assert.Equal("SMALLINT", columnDefault.getString(IDatabaseDataTypeResolver_Fields.IDENTITY));
        }

        [Fact]
        public void RenderedTypesParseBackToNameSizePrecisionAndScale()
        {
            IDatabaseDataTypeResolver db2 = DataTypeResolverFactory.createDatabaseDataTypeResolver(DataTypeResolverFactory.DatabaseCategory.DB2);
            INativeDataType dec = db2.parseRenderedNativeDataType("decimal(10, 2)");
            Assert.Equal("DECIMAL", db2.getIdentity(dec));
            Assert.Equal(10, db2.getPrecision(dec));
            Assert.Equal(2, db2.getScale(dec));
            Assert.False(db2.hasSize(dec));
            Assert.Equal("DECIMAL(10,2)", db2.renderNativeDataType(dec));
            INativeDataType chars = db2.parseRenderedNativeDataType("CHAR(8)");
            Assert.Equal(8, db2.getSize(chars));
            INativeDataType copy = chars.cloneNativeDataType();
            db2.setSize(copy, 9);
            Assert.Equal("CHAR(8)", db2.renderNativeDataType(chars));
        }
    }
}
