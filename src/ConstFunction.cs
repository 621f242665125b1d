/*
 * Holds the shared helpers behind the rename rules. Each rule is a ConditionValue whose
 * ConditionType, from 0 to 4, picks one of five kinds: content replace, position replace,
 * extension change, prefix or suffix, or case change. Value1 to Value3 hold that kind's fields.
 * The Add methods build a ConditionValue and pass it to AddCondition, which writes it as text into
 * column 1 of a list row through UpdateListCondition. GetConditionValue parses that text back, so
 * the two must agree on field order and count. ChangeFileName applies one parsed rule to one name,
 * while the list helpers keep row numbers and alternating colours in step with row indexes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

/// <summary>
/// 公共函数：条件的文本与值、列表的行、文件名的变换。
/// </summary>
public static class ConstFunction
{
    #region 程序信息
    /// <summary>
    /// 产品名称（窗口标题与注册表键名）。
    /// </summary>
    public static string AssemblyProduct()
    {
        // Only the executing assembly is searched, without inherited attributes; with no product
        // attribute the result is an empty string.
        object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
        return attributes.Length == 0 ? "" : ((AssemblyProductAttribute)attributes[0]).Product;
    }
    #endregion

    #region 输入检查
    /// <summary>
    /// 检查文本能否用作文件名：不能包含 \ / : * ? " &lt; &gt; |。
    /// </summary>
    public static bool CheckFileNamePass(string text, bool showMessage, bool refuseEmpty)
    {
        // Delegates with isFileName true, so the stricter file-name character set applies.
        return CheckFileNamePass(text, showMessage, refuseEmpty, true);
    }

    /// <summary>
    /// isFileName 为 false 时是搜索内容，* ? : 是通配符，可以使用。
    /// </summary>
    public static bool CheckFileNamePass(string text, bool showMessage, bool refuseEmpty, bool isFileName)
    {
        // An empty text is refused only when refuseEmpty is set, and then without a message;
        // otherwise it passes, as it holds no forbidden character. text must not be null, since
        // both Length and IndexOfAny dereference it.
        if (refuseEmpty && text.Length == 0)
        {
            return false;
        }
        // Search text keeps * ? and : because ChangeFileName reads them as wildcards; \ / " < > |
        // stay forbidden in both modes, and a | inside a value would also change the field count
        // GetConditionValue checks.
        char[] invalid = isFileName ? new char[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' } : new char[] { '\\', '/', '"', '<', '>', '|' };
        if (text.IndexOfAny(invalid) < 0)
        {
            return true;
        }
        if (showMessage)
        {
            // The message text differs by mode, and false is still returned after the box is
            // dismissed.
            MessageBox.Show(isFileName ? ConstValue.MsgTextNoFilename : ConstValue.MsgTextNoFilenameB, ConstValue.MsgTitalErr, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        return false;
    }
    #endregion

    #region 条件
    /// <summary>
    /// Content rule: Value1 is the search text, Value2 the replacement, Value3 true for
    /// case-sensitive matching.
    /// </summary>
    public static void AddContent(ListView lv, string orgText, string newText, bool caseSensitive, bool isNew)
    {
        AddCondition(lv, new ConditionValue { ConditionType = 0, Value1 = orgText, Value2 = newText, Value3 = caseSensitive }, isNew);
    }

    /// <summary>
    /// Position rule: Value1 is the 1-based start, Value2 the number of characters removed, Value3
    /// the inserted text.
    /// </summary>
    public static void AddPos(ListView lv, int start, int length, string text, bool isNew)
    {
        AddCondition(lv, new ConditionValue { ConditionType = 1, Value1 = start, Value2 = length, Value3 = text }, isNew);
    }

    public static void AddExt(ListView lv, string orgExt, string newExt, bool isNew)
    {
        // An empty original extension is stored as 任何扩展名, which ChangeFileName treats as matching
        // every extension.
        AddCondition(lv, new ConditionValue { ConditionType = 2, Value1 = orgExt == "" ? "任何扩展名" : orgExt, Value2 = newExt }, isNew);
    }

    public static void AddFixContent(ListView lv, string text, int digits, bool isPrefix, bool isNew)
    {
        // Prefix/suffix rule: Value2 is the width of the row number (0 for no number) and Value3
        // true for a prefix.
        AddCondition(lv, new ConditionValue { ConditionType = 3, Value1 = text, Value2 = digits, Value3 = isPrefix }, isNew);
    }

    public static void AddGlobal(ListView lv, string optionText, bool isNew)
    {
        // Stores the option's index in CfgGlobal rather than its text; Value2 and Value3 stay
        // null, so the row text has only two fields.
        AddCondition(lv, new ConditionValue { ConditionType = 4, Value1 = Array.IndexOf(ConstValue.CfgGlobal, optionText) }, isNew);
    }

    /// <summary>
    /// isNew 为 true 时添加一行，否则改写选中的行。
    /// </summary>
    private static void AddCondition(ListView lv, ConditionValue cv, bool isNew)
    {
        // Editing rewrites the first selected row in place, keeping its number and colour, so at
        // least one row must be selected.
        if (!isNew)
        {
            UpdateListCondition(lv.SelectedItems[0], cv);
            return;
        }
        // The serial is the next 1-based number, and the empty sub-item creates column 1 for
        // UpdateListCondition to write into.
        ListViewItem item = new ListViewItem(Convert.ToString(lv.Items.Count + 1));
        item.SubItems.Add("");
        UpdateListCondition(item, cv);
        lv.Items.Add(item);
        // Only the new row is coloured, since a row's colour depends on its own index alone.
        ColorLine(lv, item.Index, item.Index);
    }

    /// <summary>
    /// 条件的文本：配置项名称，再以 | 分隔各个值，例如 替换指定位置|1|3|new。
    /// </summary>
    public static void UpdateListCondition(ListViewItem item, ConditionValue cv)
    {
        // Type 4 holds an index, so its option name is looked up again for display. Booleans print
        // as True or False, which bool.TryParse reads back.
        string text = ConstValue.CfgTab[cv.ConditionType] + "|" + (cv.ConditionType == 4 ? ConstValue.CfgGlobal[Convert.ToInt32(cv.Value1)] : cv.Value1);
        // Null values are left out rather than written empty, giving the per-type field counts 4,
        // 4, 3, 4 and 2 that GetConditionValue expects.
        if (cv.Value2 != null)
        {
            text += "|" + cv.Value2;
        }
        if (cv.Value3 != null)
        {
            text += "|" + cv.Value3;
        }
        item.SubItems[1].Text = text;
    }

    /// <summary>
    /// 解析条件的文本。无法解析，或者值超出条件对话框的范围时返回 false。
    /// </summary>
    public static bool GetConditionValue(string text, ref ConditionValue cv, bool silent)
    {
        string[] values = text.Split('|');
        // Expected number of fields per ConditionType, counting the leading rule name.
        int[] counts = { 4, 4, 3, 4, 2 };
        ConditionValue value = new ConditionValue();
        value.ConditionType = Array.IndexOf(ConstValue.CfgTab, values[0]);
        // The && short-circuits, so an unknown name (index -1) never indexes counts. A value
        // holding | adds a field and fails here.
        bool pass = value.ConditionType >= 0 && values.Length == counts[value.ConditionType];
        int number1 = 0, number2 = 0;
        bool flag = false;
        if (pass)
        {
            switch (value.ConditionType)
            {
                case 0:
                    // bool.TryParse accepts True or False in any letter case; anything else, such
                    // as maybe, fails.
                    pass = bool.TryParse(values[3], out flag);
                    value.Value1 = values[1]; value.Value2 = values[2]; value.Value3 = flag;
                    break;
                case 1:
                    // Start must be 1 to 255 and the removed length 0 to 255, so a text such as
                    // 替换指定位置|0|1|x fails on its start of 0.
                    pass = int.TryParse(values[1], out number1) && int.TryParse(values[2], out number2)
                        && number1 >= 1 && number1 <= 255 && number2 >= 0 && number2 <= 255;
                    value.Value1 = number1; value.Value2 = number2; value.Value3 = values[3];
                    break;
                case 2:
                    // Extension fields are taken as they are, without any check.
                    value.Value1 = values[1]; value.Value2 = values[2];
                    break;
                case 3:
                    // The number width must be 0 to 10, so 11 fails, and the prefix flag must
                    // parse as a boolean.
                    pass = int.TryParse(values[2], out number2) && number2 >= 0 && number2 <= 10 && bool.TryParse(values[3], out flag);
                    value.Value1 = values[1]; value.Value2 = number2; value.Value3 = flag;
                    break;
                case 4:
                    // The option text must be one of CfgGlobal; its position becomes Value1.
                    number1 = Array.IndexOf(ConstValue.CfgGlobal, values[1]);
                    pass = number1 >= 0;
                    value.Value1 = number1;
                    break;
            }
        }
        // On failure cv keeps whatever the caller passed in, and the partly filled value is
        // dropped.
        if (!pass)
        {
            if (!silent)
            {
                MessageBox.Show(ConstValue.MsgTextCFGErr, ConstValue.MsgTitalErr, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return false;
        }
        cv = value;
        return true;
    }
    #endregion

    #region 列表
    /// <summary>
    /// 按行号给 from 到 to 的行交替两种背景色。
    /// </summary>
    public static void ColorLine(ListView lv, int from, int to)
    {
        // from and to are both inclusive and must be valid row indexes. Even indexes get White and
        // odd get Azure, so rows after an insert or removal change colour with their index.
        for (int i = from; i <= to; i++)
        {
            lv.Items[i].BackColor = i % 2 == 0 ? Color.White : Color.Azure;
        }
    }

    /// <summary>
    /// 移除所有选中的行，返回第一个被移除的行号。
    /// </summary>
    public static int RemoveList(ListView lv)
    {
        try
        {
            // The selection is copied first because removing a row also drops it from
            // SelectedItems, which would change the collection under the loop.
            ListViewItem[] items = new ListViewItem[lv.SelectedItems.Count];
            lv.SelectedItems.CopyTo(items, 0);
            // Starting at Count means an empty selection returns Count; otherwise the result is
            // the index of the first selected row, from which later rows have shifted up.
            int first = lv.Items.Count;
            lv.BeginUpdate();
            foreach (ListViewItem item in items)
            {
                first = Math.Min(first, item.Index);
                lv.Items.Remove(item);
            }
            lv.EndUpdate();
            return first;
        }
        catch
        {
            // Any exception during removal shows the removal error and returns 0.
            MessageBox.Show(ConstValue.ErrRemove, ConstValue.MsgTitalErr, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return 0;
        }
    }

    /// <summary>
    /// 按列表顺序重排序号 1..n。
    /// </summary>
    public static void SortListViewSN(ListView lv)
    {
        foreach (ListViewItem item in lv.Items)
        {
            // Every row is renumbered, since a removal or move shifts all later indexes.
            item.Text = Convert.ToString(item.Index + 1);
        }
    }
    #endregion

    #region 文件名
    private static readonly char[] Separators = { '\\', '/' };

    /// <summary>
    /// 路径的最后一部分（文件名或文件夹名）。
    /// </summary>
    public static string GetFileName(string path)
    {
        // Trailing slashes are trimmed first, so C:\a\b\ gives b. With no separator,
        // LastIndexOfAny returns -1 and the whole text is returned.
        path = path.TrimEnd(Separators);
        return path.Substring(path.LastIndexOfAny(Separators) + 1);
    }

    /// <summary>
    /// 路径所在的文件夹。
    /// </summary>
    public static string GetDirectoryName(string path)
    {
        // Either slash counts as a separator: C:\a\b\ gives C:\a, and a text without any separator
        // gives an empty string.
        path = path.TrimEnd(Separators);
        int index = path.LastIndexOfAny(Separators);
        return index < 0 ? "" : path.Substring(0, index);
    }

    /// <summary>
    /// 对一个文件名执行一个条件，index 是文件在列表中的行号。
    /// </summary>
    public static string ChangeFileName(string fileName, ConditionValue cv, int index)
    {
        // The rule works on name and extension separately; only type 2 and the extension options
        // of type 4 touch ext.
        string name = Path.GetFileNameWithoutExtension(fileName);
        string ext = Path.GetExtension(fileName);
        switch (cv.ConditionType)
        {
            case 0:
                // * 匹配若干个字符，? 匹配一个字符，: 匹配零个或一个字符。
                string pattern = Regex.Escape(cv.Value1.ToString()).Replace(@"\*", ".*").Replace(@"\?", ".").Replace(":", ".?");
                // Regex.Escape turns * and ? into \* and \?, which become .* and . in turn; : is
                // not escaped and becomes .?. An empty search text gives an empty pattern, which
                // would match at every position, so it is skipped.
                if (pattern != "")
                {
                    // The evaluator inserts Value2 literally, so $0 is not a substitution, and
                    // zero-length matches insert nothing. Because .* is greedy, a*c on xabcbcx
                    // matches abcbc and gives x-x. Value3 true means case-sensitive.
                    name = Regex.Replace(name, pattern, m => m.Length > 0 ? cv.Value2.ToString() : "", Convert.ToBoolean(cv.Value3) ? RegexOptions.None : RegexOptions.IgnoreCase);
                }
                break;
            case 1:
                // The 1-based start is clamped to the name length, and the removed count to what
                // is left. For abcd, 2|1|XY gives aXYcd, 9|2|XY appends to give abcdXY, and 3|9|XY
                // gives abXY.
                int start = Math.Min(Convert.ToInt32(cv.Value1) - 1, name.Length);
                name = name.Remove(start, Math.Min(Convert.ToInt32(cv.Value2), name.Length - start)).Insert(start, cv.Value3.ToString());
                break;
            case 2:
                // Leading dots are ignored on both sides and the compare ignores case, so .JPG
                // matches a.jpg.
                string orgExt = cv.Value1.ToString().TrimStart('.');
                if (orgExt == "任何扩展名" || string.Compare(orgExt, ext.TrimStart('.'), true) == 0)
                {
                    string newExt = cv.Value2.ToString().TrimStart('.');
                    // An empty new extension drops both the extension and its dot.
                    ext = newExt == "" ? "" : "." + newExt;
                }
                break;
            case 3:
                int digits = Convert.ToInt32(cv.Value2);
                // The number is the 1-based row padded to the width, so row index 4 with width 3
                // gives 005. PadLeft never shortens, so row 1000 with width 3 stays 1000.
                string fix = cv.Value1 + (digits > 0 ? Convert.ToString(index + 1).PadLeft(digits, '0') : "");
                name = Convert.ToBoolean(cv.Value3) ? fix + name : name + fix;
                break;
            case 4:
                // Options 0 and 1 change the case of the name and 2 and 3 that of the extension;
                // any other index leaves both as they are.
                switch (Convert.ToInt32(cv.Value1))
                {
                    case 0: name = name.ToUpper(); break;
                    case 1: name = name.ToLower(); break;
                    case 2: ext = ext.ToUpper(); break;
                    case 3: ext = ext.ToLower(); break;
                }
                break;
        }
        return name + ext;
    }
    #endregion
}
