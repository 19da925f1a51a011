/*
 * Defines seven error-code families, one enum per leading digit, whose member names spell out a
 * code path. The numbers inside the names are not the enum values: members are numbered by
 * position from zero, and the first member of each enum is the family's general code at 0.
 */
namespace LordeLor
{
    public enum _0_OtherError
    {
        _0_Other,
        _0_0_Unknown,
        _0_1_NullPointer,
        _0_2_Interrupt,
        _0_3_NotExecutable,
    }

    public enum _1_IOError
    {
        _1_IO,
        /// <summary>
        /// There is no _1_0 member, so value 1 belongs to _1_0_1_GeneralReadWrite and value 2 to
        /// _1_0_2_EOF.
        /// </summary>
        _1_0_1_GeneralReadWrite,
        _1_0_2_EOF,
        _1_1_FileSystem,
        _1_1_1_FileExist,
        _1_1_2_FileType,
        _1_1_3_FileCapacityOverflow,
        _1_1_4_FileSystemFormat,
    }

    public enum _2_ConnectionError
    {
        _2_Connection,
        _2_0_Undefined,
        _2_2_UnableToObtainResource,
        _2_5_OutOfNetwork,
        _2_7_Timeout,
        _2_8_UserCanceled,
        _2_9_SystemCanceled,
        _2_13_SelfMode,
        _2_14_SSLError,
        /// <summary>
        /// These entries come after _2_14_SSLError rather than in name order: _2_10_HTTP is 9, the
        /// suffixed members follow from 10, and _2_10_HTTP_404 holds 15, not 404, so casting a
        /// status number to this enum doesn't land on the member with that status in its name.
        /// </summary>
        _2_10_HTTP,
        _2_10_HTTP__1,
        _2_10_HTTP_100,
        _2_10_HTTP_400,
        _2_10_HTTP_401,
        _2_10_HTTP_403,
        _2_10_HTTP_404,
        _2_10_HTTP_405,
        _2_10_HTTP_406,
        _2_10_HTTP_407,
        _2_10_HTTP_408,
        _2_10_HTTP_409,
        _2_10_HTTP_410,
        _2_10_HTTP_411,
        _2_10_HTTP_412,
        _2_10_HTTP_413,
        _2_10_HTTP_414,
        _2_10_HTTP_415,
        _2_10_HTTP_500,
        _2_10_HTTP_501,
        _2_10_HTTP_502,
        _2_10_HTTP_503,
        _2_10_HTTP_504,
        _2_10_HTTP_505,
        _2_10_FeliCa_HTTP,
    }

    public enum _3_DataFormatError
    {
        _3_DataFormat,
        _3_1_VariableSet,
        _3_2_VariableSetList,
        _3_3_Contents,
        _3_3_1_ContentsSignature,
        _3_3_2_ContentsCommandNumber,
    }

    public enum _4_ArgumentError
    {
        _4_Argument,
        _4_1_ArgumentRange,
        _4_2_ArgumentFormat,
        _4_2_1_FormatVariable,
        _4_2_2_FormatURL,
        _4_2_3_FormatUUID,
        _4_2_4_FormatFileName,
        _4_3_ArrayRange,
    }

    public enum _5_RuntimeError
    {
        _5_Runtime,
        _5_1_Attribute,
        _5_1_1_AttributeVariableNotExist,
        _5_1_2_AttributeObjectNotExist,
        _5_2_Stack,
        _5_2_1_StackEmpty,
        _5_2_2_StackOverflow,
        _5_2_3_StackDataType,
        _5_3_List,
        _5_3_1_ListStatus,
        _5_3_2_ListRange,
        _5_4_StringToInt,
    }

    public enum _6_AuthorityError
    {
        _6_Authority,
        _6_1_DataAccess,
        _6_1_1_DataRegistration,
        _6_1_2_DataDelete,
        _6_1_3_DataRead,
        _6_1_4_DataWrite,
        _6_2_ScriptExecution,
    }
}
