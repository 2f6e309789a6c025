// Stand-in for the ADODB COM interop assembly (ADO 2.x): the enumerations the add-in names, with
// ADO's own numbers.
namespace ADODB
{
    /// <summary>
    /// Only these members are declared; ADO's own enumerations, SchemaEnum and DataTypeEnum above
    /// all, have many more, which here exist only as unnamed numbers.
    /// </summary>
    public enum SchemaEnum
    {
        adSchemaCatalogs = 1,
        adSchemaColumns = 4,
        adSchemaTableConstraints = 10,
        adSchemaIndexes = 12,
        adSchemaSchemata = 17,
        adSchemaTables = 20,
        adSchemaViews = 23,
        adSchemaForeignKeys = 27,
        adSchemaPrimaryKeys = 28
    }

    public enum ObjectStateEnum
    {
        adStateClosed = 0,
        adStateOpen = 1
    }

    public enum CursorLocationEnum
    {
        adUseNone = 1,
        adUseServer = 2,
        adUseClient = 3
    }

    public enum ConnectModeEnum
    {
        adModeUnknown = 0,
        adModeRead = 1,
        adModeWrite = 2,
        adModeReadWrite = 3
    }

    public enum CommandTypeEnum
    {
        adCmdUnspecified = -1,
        adCmdText = 1,
        adCmdTable = 2,
        adCmdStoredProc = 4,
        adCmdUnknown = 8
    }

    public enum ExecuteOptionEnum
    {
        adOptionUnspecified = -1,
        adExecuteNoRecords = 128
    }

    public enum DataTypeEnum
    {
        adEmpty = 0,
        adSmallInt = 2,
        adInteger = 3,
        adSingle = 4,
        adDouble = 5,
        adBoolean = 11,
        adBigInt = 20,
        adBinary = 128,
        adChar = 129,
        adNumeric = 131,
        adDBDate = 133,
        adDBTime = 134,
        adDBTimeStamp = 135,
        adVarChar = 200,
        adVarWChar = 202
    }

    public enum ParameterAttributesEnum
    {
        adParamSigned = 16,
        adParamNullable = 64,
        adParamLong = 128
    }

    public enum ParameterDirectionEnum
    {
        adParamUnknown = 0,
        adParamInput = 1,
        adParamOutput = 2,
        adParamInputOutput = 3,
        adParamReturnValue = 4
    }
}
