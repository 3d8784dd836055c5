/*
 * Numeric command codes sent to and received from the scale, stored as short. Each upload code is
 * its download code plus 0x100 (256), so hot keys use 148 and 404.
 */
namespace labOriginalDLL
{
    /// <summary>
    /// 与秤通讯的命令字（下发，上传 = 下发 + 0x100）
    /// </summary>
    public enum CommandID : short
    {
        CMD_HOT_KEY_DATA = 148,
        CMD_MODIFY_ATTACH = 150,
        CMD_ADD_CLASS = 151,
        CMD_ADD_ITEM = 152,
        CMD_MODIFY_ITEM = 154,
        CMD_MODIFY_PARAMETER = 155,
        CMD_MODIFY_CODERULE = 156,
        CMD_MODIFY_COMBIN_CODE = 157,
        CMD_SHIFT_HOT_KEY_DATA = 404,
        CMD_SHIFT_ATTACH_DATA = 406,
        CMD_SHIFT_CLASS_DATA = 407,
        CMD_SHIFT_PLU_DATA = 408,
        CMD_SHIFT_RECORD_DATA = 409,
        CMD_SHIFT_CODERULE = 412,
        CMD_SHIFT_COMBIN_CODE = 413,
    }
}
