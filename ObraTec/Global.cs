namespace ObraTec
{
    /// <summary>
    /// 自定义规则表
    /// </summary>
    public class coderuleModel
    {
        // 编号
        public string code = string.Empty;
        // 编码规则
        public string coderule = string.Empty;
    }

    /// <summary>
    /// 条码与编码映射表
    /// </summary>
    public class labcodeModel
    {
        // 条码
        public string label_no = string.Empty;
        // 编码
        public string code_no = string.Empty;
    }

    /// <summary>
    /// 商品
    /// </summary>
    public class pluModel
    {
        // 商品代码
        public string plu_code = string.Empty;
        // 子代码
        public string sub_code = string.Empty;
        // 类别编号
        public string group_no = string.Empty;
        // 商品名称
        public string plu_name = string.Empty;
        // 销售价格
        public decimal sale_price = 0;
        // 二级价
        public decimal second_price = 0;
        // 保质期
        public int sell_by_days = 0;
        // 处理次数
        public int by_count = 1;
        // 状态标记
        public byte status = 0;
        // 随机称去皮
        public decimal ini_tare = 0;
        // 打开价格
        public byte open_price = 0;
        // 打折标记
        public byte by_discount = 0;
        // 标签号
        public string lableNo = string.Empty;
        // 关联代码
        public string attach_no = string.Empty;
    }

    /// <summary>
    /// 类别
    /// </summary>
    public class classModel
    {
        // 类别代码
        public string class_no = string.Empty;
        // 类别说明
        public string class_name = string.Empty;
        // 父代码
        public string parent_code = string.Empty;
    }

    /// <summary>
    /// 附加信息
    /// </summary>
    public class attachModel
    {
        // 关键词
        public string keyID = string.Empty;
        // 说明1
        public string attach_field1 = string.Empty;
        // 说明2
        public string attach_field2 = string.Empty;
        // 说明3
        public string attach_field3 = string.Empty;
        // 说明4
        public string attach_field4 = string.Empty;
    }

    /// <summary>
    /// 直接键
    /// </summary>
    public class hotKeyModel
    {
        // 类别代码
        public string class_no = string.Empty;
        // 类别说明
        public string class_name = string.Empty;
        // 商品代码/子代码
        public string item_no = string.Empty;
        // 排序
        public string iIndex = string.Empty;
    }

    /// <summary>
    /// 交易明细记录
    /// </summary>
    public class weightNoteModel
    {
        // ID标识
        public int mID;               
        // 商品品目
        public string item_code = string.Empty;
        // 商品名称
        public string item_name = string.Empty;        
        // 商品单价
        public string sale_price = string.Empty;
        // 重量
        public string sale_weight = string.Empty;
        // 数量
        public string sale_count = string.Empty;
        // 金额
        public string sale_money = string.Empty;
        // 条码
        public string bar_code = string.Empty;
        // 操作员
        public string oper_code = string.Empty;  
        // 操作时间
        public string oper_time = string.Empty;
        // 初始重量
        public string ini_weight = string.Empty;
        // 皮重
        public string tare_weight = string.Empty;
        // AI识别编号
        public string ai_sid = string.Empty;
        // 0不识别，1识别算Ai是否正常
        public string is_recognize_ok = "0";
        //  是否显示置顶通知 0不显示 1显示
        public string is_top = "0";
        //  去皮
        public string item_tare = "0";
    }

    /// <summary>
    /// 系统参数
    /// </summary>
    public class parameterModel
    {
        // 参数代码
        public string keyID = string.Empty;
        // 参数值
        public string keyValue = string.Empty;
    }

    /// <summary>
    /// Command codes for exchanging data with the scale. Download codes are written in decimal and
    /// upload codes in hex, so they look unrelated, but each upload code equals its matching
    /// download code plus 0x100. For example, UP_PLU_CMD 0x198 is 408, which is 152 (DOWN_PLU_CMD)
    /// plus 256; the class, extra info, hotkey, custom rule and label code pairs follow the same
    /// offset. UP_WEIGHTNOTE_CMD 0x199 is 153 plus 256, and no download command uses 153, while
    /// DOWN_PLUSTATUS_CMD 154 and DOWN_PARAMETER_CMD 155 have no upload code. When adding a
    /// command, keep this offset and check that the new value is not already taken in either range.
    /// All values fit in a short; the largest is 0x19D, which is 413.
    /// </summary>
    public class Global
    {
        
        //下发库码上下限命令
        public const short DOWN_LABCODE_CMD = 157;

        // 下发自定义规则命令
        public const short DOWN_CODERULE_CMD = 156;

        // 下发系统参数命令
        public const short DOWN_PARAMETER_CMD = 155;

        // 下发商品变价命令
        public const short DOWN_PLUSTATUS_CMD = 154;

        // 下发商品命令
        public const short DOWN_PLU_CMD = 152;

        // 下发类别命令
        public const short DOWN_CLASS_CMD = 151;

        // 下发附加信息命令
        public const short DOWN_ATTACH_CMD = 150;

        // 下发快捷键命令
        public const short DOWN_HOTKEY_CMD = 148;

        // 测试连接
        public const short TEST_LINK_CMD = 0x06;

        // 上传销售记录命令
        public const short UP_WEIGHTNOTE_CMD = 0x199;

        // 上传PLU命令
        public const short UP_PLU_CMD = 0x198;

        // 上传类别命令
        public const short UP_CLASS_CMD = 0x197;

        // 上传附加信息命令
        public const short UP_ATTACH_CMD = 0x196;

        // 上传快捷键命令
        public const short UP_HOTKEY_CMD = 0x194;

        // 上传自定义规则命令
        public const short UP_CODERULE_CMD = 0x19C;

        // 上传库码命令
        public const short UP_LABCODE_CMD = 0x19D;
    }
}
