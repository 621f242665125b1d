/*
 * Checks ConstFunction without the main window. Rule texts are parsed with GetConditionValue and
 * applied with ChangeFileName, and malformed or out-of-range texts must be refused. The file-name
 * check must accept or reject text according to its mode.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace FilesRename.Tests
{
    public class ConstFunctionTests
    {
        [Theory]
        [InlineData("替换指定内容|img_|x|False", "IMG_01.img_", "x01.img_")]
        [InlineData("替换指定内容|img_|x|True", "IMG_01.jpg", "IMG_01.jpg")]
        [InlineData("替换指定内容|a*c|-|False", "xabcbcx.txt", "x-x.txt")]
        [InlineData("替换指定内容|a?c|-|False", "abc_ac.txt", "-_ac.txt")]
        [InlineData("替换指定内容|a:c|-|False", "abc_ac_abbc.txt", "-_-_abbc.txt")]
        [InlineData("替换指定内容|*|$0|False", "abc.txt", "$0.txt")]
        [InlineData("替换指定内容||-|False", "abc.txt", "abc.txt")]
        [InlineData("替换指定位置|2|1|XY", "abcd.txt", "aXYcd.txt")]
        [InlineData("替换指定位置|2|0|XY", "abcd.txt", "aXYbcd.txt")]
        [InlineData("替换指定位置|9|2|XY", "abcd.txt", "abcdXY.txt")]
        [InlineData("替换指定位置|3|9|XY", "abcd.txt", "abXY.txt")]
        [InlineData("替换扩展名|任何扩展名|.png", "a.jpg", "a.png")]
        [InlineData("替换扩展名|.JPG|png", "a.jpg", "a.png")]
        [InlineData("替换扩展名|gif|png", "a.jpg", "a.jpg")]
        [InlineData("替换扩展名|jpg|", "a.jpg", "a")]
        [InlineData("前后缀设置|p_|0|True", "a.jpg", "p_a.jpg")]
        [InlineData("前后缀设置|_s|3|False", "a.jpg", "a_s005.jpg")]
        [InlineData("全局配置|文件名大写", "ab.jpg", "AB.jpg")]
        [InlineData("全局配置|文件名小写", "AB.JPG", "ab.JPG")]
        [InlineData("全局配置|扩展名大写", "ab.jpg", "ab.JPG")]
        [InlineData("全局配置|扩展名小写", "AB.JPG", "AB.jpg")]
        public void RuleChangesTheName(string rule, string name, string expected)
        {
            // Row index 4 is passed, so numbered rules show 5, as in _s005.
            ConditionValue cv = new ConditionValue();
            Assert.True(ConstFunction.GetConditionValue(rule, ref cv, true));
            Assert.Equal(expected, ConstFunction.ChangeFileName(name, cv, 4));
        }

        [Theory]
        [InlineData("替换指定位置|0|1|x")]
        [InlineData("前后缀设置|p|11|True")]
        [InlineData("全局配置|全部大写")]
        [InlineData("替换指定内容|a|b")]
        [InlineData("替换指定内容|a|b|maybe")]
        [InlineData("其他|a|b|False")]
        public void RuleTheDialogCannotShowIsRefused(string text)
        {
            ConditionValue cv = new ConditionValue();
            // Each text breaks one rule of GetConditionValue: a start of 0, a width of 11, an
            // unknown option, three fields instead of four, a flag that is not a boolean, and an
            // unknown rule name.
            Assert.False(ConstFunction.GetConditionValue(text, ref cv, true));
        }

        /// <summary>
        /// a:b fails only as a file name, the wildcards pass as search text, &lt; fails in both
        /// modes, and an empty text passes because refuseEmpty is false.
        /// </summary>
        [Theory]
        [InlineData("a:b", true, false)]
        [InlineData("a*b?c:d", false, true)]
        [InlineData("a<b", false, false)]
        [InlineData("", true, true)]
        public void NameCheckRefusesWhatAFileNameCannotHold(string text, bool isFileName, bool pass)
        {
            Action check = () => Assert.Equal(pass, ConstFunction.CheckFileNamePass(text, true, false, isFileName));
            // A passing check returns before any message box, so it runs directly; a failing one
            // shows the mode's message, so it runs under Ui.Answer with a reply for that text.
            if (pass)
            {
                check();
            }
            else
            {
                Ui.Answer(check, Ui.Reply(isFileName ? ConstValue.MsgTextNoFilename : ConstValue.MsgTextNoFilenameB, DialogResult.OK));
            }
        }
    }
}
