    /// <summary>
    /// 变量。
    /// </summary>
    public struct ConstValue
    {
        #region 菜单对应值
        /// <summary>
        /// 菜单值。
        /// </summary>
        public const int NewCDT = 1000;
        /// <summary>
        /// 菜单值。
        /// </summary>
        public const int ModifyCDT = 1001;
        /// <summary>
        /// 菜单值。
        /// </summary>
        public const int DelCDT = 1002;

        /// <summary>
        /// 菜单值。
        /// </summary>
        public const int AddFiles = 2000;
        /// <summary>
        /// 菜单值。
        /// </summary>
        public const int AddDirec = 2001;
        /// <summary>
        /// 菜单值。
        /// </summary>
        public const int DelFiles = 2002;
        /// <summary>
        /// 菜单值。
        /// </summary>
        public const int ClearFiles = 2003;

        /// <summary>
        /// 菜单值。
        /// </summary>
        public const int ExportCDT = 3000;
        /// <summary>
        /// 菜单值。
        /// </summary>
        public const int ImportCDT = 3001;

        /// <summary>
        /// 菜单值。
        /// </summary>
        public const int Preview = 4000;
        /// <summary>
        /// 菜单值。
        /// </summary>
        public const int Rename = 4001;

        /// <summary>
        /// 菜单值。
        /// </summary>
        public const int About = 8000;
        /// <summary>
        /// 菜单值。
        /// </summary>
        public const int Exit = 9000;
        #endregion

        #region 结果状态
        /// <summary>
        /// 成功。
        /// </summary>
        public const string OprSucess = "成功";
        /// <summary>
        /// 原文件名为空。
        /// </summary>
        public const string OprNoFile = "无原文件";
        /// <summary>
        /// 新文件名为空。
        /// </summary>
        public const string OprNoNewName = "无新名称";
        /// <summary>
        /// 更名失败。
        /// </summary>
        public const string OprLose = "失败";
        /// <summary>
        /// 找不到文件路径。
        /// </summary>
        public const string OprLosePath = "丢失路径";
        /// <summary>
        /// 更名后的文件名已存在。
        /// </summary>
        public const string OprhasFile = "文件已存在";
        /// <summary>
        /// 操作之后的文件名与原文件名一致。
        /// </summary>
        public const string OprNoChange = "未更改";
        #endregion

        #region 配置功能区
        /// <summary>
        /// 添加
        /// </summary>
        public const string CfgAdd = "添加";
        /// <summary>
        /// 保存
        /// </summary>
        public const string CfgEdt = "保存";
        /// <summary>
        /// 配置项
        /// </summary>
        public static string[] CfgTab
        {
            // A new array is built on every read, so a caller that changes an element or sorts the
            // result never affects another caller or a later read. The cost is one allocation per
            // access, so cache the result locally when reading it in a loop.
            get
            {
                // Each title is reached only by its position in this array. Inserting, removing or
                // reordering an entry shifts the index of every later title, and any code that
                // pairs a tab with an index would then show a different title. The global settings
                // tab is the last entry, at index 4.
                return new string[] { "替换指定内容", "替换指定位置", "替换扩展名"
                                    , "前后缀设置", "全局配置" };
            }
        }
        /// <summary>
        /// 全局配置区
        /// </summary>
        public static string[] CfgGlobal
        {
            // Like CfgTab, this returns a fresh array on each read, so changes made by one caller
            // are never seen by another.
            get
            {
                // There are four entries in two pairs: indices 0 and 1 are upper and lower case
                // for the file name, and indices 2 and 3 are upper and lower case for the
                // extension. Keep the name pair before the extension pair, and upper before lower
                // within each pair, because the position is the only thing that links a text to
                // its option.
                return new string[] { "文件名大写", "文件名小写", "扩展名大写", "扩展名小写" };
            }
        }
        #endregion

        #region 错误信息
        /// <summary>
        /// 配置文件标头。
        /// </summary>
        public const string TitleCFG = "[FilesRename Config]";
        /// <summary>
        /// 读取的文件不是配置文件。
        /// </summary>
        public const string ErrCFG = "读取的文件不是配置文件！";
        /// <summary>
        /// 读取配置文件失败。
        /// </summary>
        public const string ErrReadCFG = "读取配置文件失败！";
        /// <summary>
        /// 移除条目失败。
        /// </summary>
        public const string ErrRemove = "移除条目失败！";
        /// <summary>
        /// 空的执行动作
        /// </summary>
        public const string ErrEmpty = "没有选中要移除的条目！";
        #endregion

        #region 提示信息
        // 标题
        /// <summary>
        /// 提示信息
        /// </summary>
        public const string MsgTitalInfo = "提示";
        /// <summary>
        /// 错误信息
        /// </summary>
        public const string MsgTitalErr = "错误";
        /// <summary>
        /// 确认信息
        /// </summary>
        public const string MsgTitalCnfm = "请确认";

        // 内容
        /// <summary>
        /// 选择了多条的确认
        /// </summary>
        public const string MsgTextDelCnfmMulti = "请确认是否要移除选定的条目？";
        /// <summary>
        /// 选择了全部的确认
        /// </summary>
        public const string MsgTextDelCnfmAll = "请确认是否要清空文件列表？";
        /// <summary>
        /// 缺失预览
        /// </summary>
        public const string MsgTextPrvCnfm = "还没有执行预览，为了安全考虑，请先执行预览。现在执行预览吗？";
        /// <summary>
        /// 重命名确认。
        /// </summary>
        public const string MsgTextRenameCnfm = "确定现在要进行重命名吗？";
        /// <summary>
        /// 只选了一条。
        /// </summary>
        public const string MsgTextSelectOne = "请确定选中‘一条’记录！";

        /// <summary>
        /// 配置条目错误。
        /// </summary>
        public const string MsgTextCFGErr = "配置条目错误。无法完成配置条目的解析，请删除该条目。";
        /// <summary>
        /// 配置条目无内容。
        /// </summary>
        public const string MsgTextCFGZero = "没有配置条件，请填写配置条件。";
        /// <summary>
        /// 输入的文件名不合法。
        /// </summary>
        public const string MsgTextNoFilename = "包含非法字符（\\ / : * ? \" < > |）请修改。";
        /// <summary>
        /// 输入的文件名不合法。
        /// </summary>
        public const string MsgTextNoFilenameB = "包含非法字符（\\ / \" < > |）请修改。";

        /// <summary>
        /// 添加文件操作时，可能出现文件夹，有些任性就是添加文件夹而不改变扩展名
        /// </summary>
        public const string MsgTextAddType = "{0}\r\n添加文件夹下的文件还是该文件夹？\r\n\r\n" +
            "选择“是”添加文件，选择“否”添加文件夹。";
        /// <summary>
        /// 询问该次确认是否为后续操作的方式。
        /// </summary>
        public const string MsgTextAddSameType = "以后都是按照本操作吗？";
        #endregion

        #region 对话框

        /// <summary>
        /// 导出配置文件对话框标题。
        /// </summary>
        public const string DlgTitalSave = "保存配置";
        /// <summary>
        /// 导入配置文件对话框标题。
        /// </summary>
        public const string DlgTitalOpen = "打开配置文件";
        /// <summary>
        /// 批量添加文件时文件对话框标题。
        /// </summary>
        public const string DlgTitalFileOpen = "添加更名文件";
        /// <summary>
        /// 批量添加时文件对话框过滤器。
        /// </summary>
        public const string DlgTitalFileOpenType = "添加文件|文件夹";

        #endregion
    }
