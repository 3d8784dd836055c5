namespace LabEdit
{
    /// <summary>
    /// 下载给秤的标签元素（命令149/405）
    /// </summary>
    public class labStyleModel
    {
        // 标签号
        public short labNo = 0;
        // 元素类别
        public byte labType = 0;
        // 坐标X
        public byte xPoint = 0;
        // 坐标Y
        public byte yPoint = 0;
        // 宽度
        public byte iWidth = 0;
        // 高度
        public byte iHeight = 0;
        // 旋转（0-3，每档90度）
        public byte rotate = 0;
        // 字号，0x10加粗
        public byte fontsize = 0;
        // 对齐方式
        public byte iAlign = 0;
        // 内容
        public string txtValue = string.Empty;
    }
}
