// Stand-in for the ADODB interop assembly: the enumerations that the product's code passes (ADO's values).
namespace ADODB
{
	public enum CommandTypeEnum
	{
		adCmdText = 1
	}

	public enum ConnectModeEnum
	{
		adModeUnknown = 0,
		adModeRead = 1,
		adModeReadWrite = 3
	}

	public enum ConnectOptionEnum
	{
		adConnectUnspecified = -1
	}

	public enum CursorTypeEnum
	{
		adOpenUnspecified = -1,
		adOpenForwardOnly = 0,
		adOpenKeyset = 1
	}

	public enum DataTypeEnum
	{
		adInteger = 3,
		adDate = 7,
		adBSTR = 8,
		adVarWChar = 202
	}

	public enum FieldAttributeEnum
	{
		adFldUnspecified = -1
	}

	public enum LockTypeEnum
	{
		adLockUnspecified = -1,
		adLockOptimistic = 3
	}

	public enum ParameterDirectionEnum
	{
		adParamInput = 1
	}

	public enum RecordCreateOptionsEnum
	{
		adFailIfNotExists = -1,
		adCreateNonCollection = 0,
		adCreateCollection = 0x2000,
		adCreateOverwrite = 0x4000000
	}

	public enum RecordOpenOptionsEnum
	{
		adOpenRecordUnspecified = -1
	}

	public enum ResyncEnum
	{
		adResyncAllValues = 2
	}

	public enum SaveOptionsEnum
	{
		adSaveCreateOverWrite = 2
	}

	public enum StreamOpenOptionsEnum
	{
		adOpenStreamUnspecified = -1
	}

	public enum StreamTypeEnum
	{
		adTypeBinary = 1,
		adTypeText = 2
	}

	public enum StreamWriteEnum
	{
		adWriteChar = 0
	}
}
