/*
 * Provides a tabbed dialog for adding or editing one rename condition in a ListView owned by the
 * caller. The constructor receives a ConditionValue and the target list. A ConditionType of -1
 * opens the dialog in add mode; any other value selects the matching tab and copies Value1–Value3
 * into that tab's controls through one of the Fill methods. Each tab's button checks its text
 * input through ConstFunction and then hands the values, plus the add-or-edit flag, to the
 * matching ConstFunction Add method, which writes into the shared list.
 */
namespace FilesRename
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FM_Condition : Form
    {
        private Button btnAttach;
        private Button btnContent;
        private Button btnExtension;
        private Button btnGlobal;
        private Button btnPosition;
        private System.ComponentModel.IContainer components = null;
        private CheckBox ckbCase;
        private CheckBox ckbIsPreFix;
        private ComboBox cbGlobal;
        private Label label1;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        /// <summary>
        /// Starts true for add mode and is cleared only by the constructor's edit branch. It is
        /// passed to every Add call so that ConstFunction knows whether to add a new row or change
        /// an existing one.
        /// </summary>
        private bool NewConditonFlag = true;
        /// <summary>
        /// The designer never creates this list. The constructor stores the caller's ListView here,
        /// so every button click changes the caller's list directly.
        /// </summary>
        private ListView lvCondition;
        private TabControl tabCondition;
        private TextBox txtFixContent;
        private TextBox txtNewC;
        private TextBox txtNewExt;
        private TextBox txtOrgC;
        private TextBox txtOrgExt;
        private TextBox txtPosC;
        private NumericUpDown udEndIndex;
        private NumericUpDown udFixNumber;
        private NumericUpDown udStartIndex;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private TabPage tabPage5;
        private ToolTip tTipCondition;

        public FM_Condition(ConditionValue cv, ListView lv)
        {
            this.InitializeComponent();
            this.lvCondition = lv;
            int index = 0;
            // TabPages is ordered content, position, extension, prefix/suffix, global, which is
            // the order the designer adds the pages. ConstValue.CfgTab needs at least five entries
            // in that order, or indexing throws.
            foreach (TabPage tp in this.tabCondition.TabPages)
            {
                tp.Text = ConstValue.CfgTab[index];
                index++;
            }
            this.cbGlobal.Items.Clear();
            foreach (string s in ConstValue.CfgGlobal)
            {
                this.cbGlobal.Items.Add(s);
            }
            // Setting SelectedIndex to 0 throws if ConstValue.CfgGlobal is empty.
            this.cbGlobal.SelectedIndex = 0;
            if (cv.ConditionType == -1)
            {
                this.tabCondition.TabPages[0].Show();
                this.btnContent.Text = ConstValue.CfgAdd;
                this.btnExtension.Text = ConstValue.CfgAdd;
                this.btnPosition.Text = ConstValue.CfgAdd;
                this.btnGlobal.Text = ConstValue.CfgAdd;
                this.btnAttach.Text = ConstValue.CfgAdd;
            }
            else
            {
                this.btnContent.Text = ConstValue.CfgEdt;
                this.btnExtension.Text = ConstValue.CfgEdt;
                this.btnPosition.Text = ConstValue.CfgEdt;
                this.btnGlobal.Text = ConstValue.CfgEdt;
                this.btnAttach.Text = ConstValue.CfgEdt;
                this.NewConditonFlag = false;
                // ConditionType doubles as the tab index, so values 0–4 map to the five tab pages
                // in their added order. For example, a type of 3 opens the prefix/suffix page and
                // runs FillAttach. A value outside 0–4 makes the SelectedIndex setter throw.
                this.tabCondition.SelectedIndex = cv.ConditionType;
                switch (this.tabCondition.SelectedIndex)
                {
                    case 0:
                        this.FillContent(cv);
                        break;

                    case 1:
                        this.FillPos(cv);
                        break;

                    case 2:
                        this.FillExt(cv);
                        break;

                    case 3:
                        this.FillAttach(cv);
                        break;

                    case 4:
                        this.FillGlobal(cv);
                        break;
                }
            }
        }

        private void btnAttach_Click(object sender, EventArgs e)
        {
            if (ConstFunction.CheckFileNamePass(this.txtFixContent.Text, true, false))
            {
                ConstFunction.AddFixContent(this.lvCondition, this.txtFixContent.Text, Convert.ToInt32(this.udFixNumber.Value), this.ckbIsPreFix.Checked, this.NewConditonFlag);
            }
        }

        private void btnContent_Click(object sender, EventArgs e)
        {
            // The original text goes through the four-argument overload while the replacement uses
            // the three-argument one. As a result, the two boxes can accept different characters,
            // which matches the wildcard note in the original-content tooltip.
            if (ConstFunction.CheckFileNamePass(this.txtOrgC.Text, true, false, false) && ConstFunction.CheckFileNamePass(this.txtNewC.Text, true, false))
            {
                ConstFunction.AddContent(this.lvCondition, this.txtOrgC.Text, this.txtNewC.Text, this.ckbCase.Checked, this.NewConditonFlag);
            }
        }

        private void btnExtension_Click(object sender, EventArgs e)
        {
            if (ConstFunction.CheckFileNamePass(this.txtOrgExt.Text, true, false) && ConstFunction.CheckFileNamePass(this.txtNewExt.Text, true, false))
            {
                ConstFunction.AddExt(this.lvCondition, this.txtOrgExt.Text, this.txtNewExt.Text, this.NewConditonFlag);
            }
        }

        private void btnGlobal_Click(object sender, EventArgs e)
        {
            // Unlike the other buttons, this one does no validation. It passes the selected item's
            // display text, while FillGlobal restores the selection from an index held in Value1.
            ConstFunction.AddGlobal(this.lvCondition, this.cbGlobal.Text, this.NewConditonFlag);
        }

        private void btnPosition_Click(object sender, EventArgs e)
        {
            if (ConstFunction.CheckFileNamePass(this.txtPosC.Text, true, false))
            {
                // udEndIndex is used as a length here, not as an end position. Its control allows
                // 0–255, while the start position is limited to 1–255.
                ConstFunction.AddPos(this.lvCondition, Convert.ToInt32(this.udStartIndex.Value), Convert.ToInt32(this.udEndIndex.Value), this.txtPosC.Text, this.NewConditonFlag);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        public void FillAttach(ConditionValue cv)
        {
            this.txtFixContent.Text = cv.Value1.ToString();
            // NumericUpDown throws ArgumentOutOfRangeException if the stored value is outside the
            // control's range. For udFixNumber that range is 0–10.
            this.udFixNumber.Value = Convert.ToUInt32(cv.Value2);
            this.ckbIsPreFix.Checked = Convert.ToBoolean(cv.Value3);
        }

        public void FillContent(ConditionValue cv)
        {
            this.txtOrgC.Text = cv.Value1.ToString();
            this.txtNewC.Text = cv.Value2.ToString();
            this.ckbCase.Checked = Convert.ToBoolean(cv.Value3);
        }

        public void FillExt(ConditionValue cv)
        {
            // The stored sentinel text stands for "no original extension". It is shown as an empty
            // box, so that an edit sends an empty string back to AddExt rather than the sentinel.
            if (cv.Value1.ToString() == "任何扩展名")
            {
                this.txtOrgExt.Text = "";
            }
            else
            {
                this.txtOrgExt.Text = cv.Value1.ToString();
            }
            this.txtNewExt.Text = cv.Value2.ToString();
        }

        public void FillGlobal(ConditionValue cv)
        {
            this.cbGlobal.SelectedIndex = Convert.ToInt32(cv.Value1);
        }

        public void FillPos(ConditionValue cv)
        {
            // Both setters throw if the stored numbers fall outside their controls' ranges: 1–255
            // for the start and 0–255 for the length.
            this.udStartIndex.Value = Convert.ToUInt32(cv.Value1);
            this.udEndIndex.Value = Convert.ToUInt32(cv.Value2);
            this.txtPosC.Text = cv.Value3.ToString();
        }

        /// <summary>
        /// The designer lays out a fixed 372×145 dialog. It adds tabPage5 before tabPage4, which is
        /// why the prefix/suffix page sits at index 3 and the global page at index 4.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabCondition = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.ckbCase = new System.Windows.Forms.CheckBox();
            this.txtOrgC = new System.Windows.Forms.TextBox();
            this.txtNewC = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.btnContent = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.txtPosC = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.udEndIndex = new System.Windows.Forms.NumericUpDown();
            this.udStartIndex = new System.Windows.Forms.NumericUpDown();
            this.btnPosition = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.txtNewExt = new System.Windows.Forms.TextBox();
            this.txtOrgExt = new System.Windows.Forms.TextBox();
            this.btnExtension = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.udFixNumber = new System.Windows.Forms.NumericUpDown();
            this.ckbIsPreFix = new System.Windows.Forms.CheckBox();
            this.txtFixContent = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.btnAttach = new System.Windows.Forms.Button();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.label9 = new System.Windows.Forms.Label();
            this.cbGlobal = new System.Windows.Forms.ComboBox();
            this.btnGlobal = new System.Windows.Forms.Button();
            this.tTipCondition = new System.Windows.Forms.ToolTip(this.components);
            this.tabCondition.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) this.udEndIndex).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.udStartIndex).BeginInit();
            this.tabPage3.SuspendLayout();
            this.tabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) this.udFixNumber).BeginInit();
            this.tabPage4.SuspendLayout();
            base.SuspendLayout();
            this.tabCondition.Controls.Add(this.tabPage1);
            this.tabCondition.Controls.Add(this.tabPage2);
            this.tabCondition.Controls.Add(this.tabPage3);
            this.tabCondition.Controls.Add(this.tabPage5);
            this.tabCondition.Controls.Add(this.tabPage4);
            this.tabCondition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCondition.HotTrack = true;
            this.tabCondition.Location = new System.Drawing.Point(0, 0);
            this.tabCondition.Name = "tabCondition";
            this.tabCondition.SelectedIndex = 0;
            this.tabCondition.Size = new System.Drawing.Size(0x174, 0x91);
            this.tabCondition.TabIndex = 0;
            this.tabPage1.Controls.Add(this.ckbCase);
            this.tabPage1.Controls.Add(this.txtOrgC);
            this.tabPage1.Controls.Add(this.txtNewC);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.btnContent);
            this.tabPage1.Location = new System.Drawing.Point(4, 0x15);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(0x16c, 0x78);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "[替换指定内容]";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.ckbCase.AutoSize = true;
            this.ckbCase.Location = new System.Drawing.Point(0x75, 13);
            this.ckbCase.Name = "ckbCase";
            this.ckbCase.Size = new System.Drawing.Size(0x54, 0x10);
            this.ckbCase.TabIndex = 1;
            this.ckbCase.Text = "区分大小写";
            this.tTipCondition.SetToolTip(this.ckbCase, "是否区分字符的大小写");
            this.ckbCase.UseVisualStyleBackColor = true;
            this.txtOrgC.Location = new System.Drawing.Point(0x75, 0x23);
            this.txtOrgC.Name = "txtOrgC";
            this.txtOrgC.Size = new System.Drawing.Size(0xc7, 0x15);
            this.txtOrgC.TabIndex = 2;
            this.tTipCondition.SetToolTip(this.txtOrgC, "在文件名中搜索的内容（可以使用*匹配若干个字符，使用?匹配一个字符，使用:匹配零个或一个字符，不能包含“/ \\ \" | > 〈”");
            this.txtNewC.Location = new System.Drawing.Point(0x75, 0x3e);
            this.txtNewC.Name = "txtNewC";
            this.txtNewC.Size = new System.Drawing.Size(0xc7, 0x15);
            this.txtNewC.TabIndex = 3;
            this.tTipCondition.SetToolTip(this.txtNewC, "替换成的内容（不能包含“/ \\ : * ? \" | > 〈”）");
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(0x2e, 0x41);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(0x41, 12);
            this.label8.TabIndex = 0x15;
            this.label8.Text = "替换内容：";
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(0x2e, 0x25);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(0x41, 12);
            this.label10.TabIndex = 0x13;
            this.label10.Text = "原有内容：";
            this.btnContent.Location = new System.Drawing.Point(0xf1, 0x59);
            this.btnContent.Name = "btnContent";
            this.btnContent.Size = new System.Drawing.Size(0x4b, 0x17);
            this.btnContent.TabIndex = 4;
            this.btnContent.Text = "添加";
            this.btnContent.UseVisualStyleBackColor = true;
            this.btnContent.Click += new System.EventHandler(this.btnContent_Click);
            this.tabPage2.Controls.Add(this.txtPosC);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.udEndIndex);
            this.tabPage2.Controls.Add(this.udStartIndex);
            this.tabPage2.Controls.Add(this.btnPosition);
            this.tabPage2.Location = new System.Drawing.Point(4, 0x15);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(0x16c, 0x78);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "[替换指定位置]";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.txtPosC.Location = new System.Drawing.Point(0x75, 0x3e);
            this.txtPosC.Name = "txtPosC";
            this.txtPosC.Size = new System.Drawing.Size(0xc7, 0x15);
            this.txtPosC.TabIndex = 7;
            this.tTipCondition.SetToolTip(this.txtPosC, "替换成的内容（不能包含“/ \\ : * ? \" | > 〈”）");
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(0x2e, 0x41);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(0x41, 12);
            this.label7.TabIndex = 15;
            this.label7.Text = "替换内容：";
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(0xb9, 0x25);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(0x41, 12);
            this.label6.TabIndex = 14;
            this.label6.Text = "截取长度：";
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(0x2e, 0x25);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(0x41, 12);
            this.label5.TabIndex = 13;
            this.label5.Text = "起始位置：";
            this.udEndIndex.Location = new System.Drawing.Point(0x100, 0x23);
            this.udEndIndex.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.udEndIndex.Name = "udEndIndex";
            this.udEndIndex.Size = new System.Drawing.Size(60, 0x15);
            this.udEndIndex.TabIndex = 6;
            this.tTipCondition.SetToolTip(this.udEndIndex, "文件名中获取内容的长度");
            this.udStartIndex.Location = new System.Drawing.Point(0x75, 0x23);
            this.udStartIndex.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.udStartIndex.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.udStartIndex.Name = "udStartIndex";
            this.udStartIndex.Size = new System.Drawing.Size(60, 0x15);
            this.udStartIndex.TabIndex = 5;
            this.tTipCondition.SetToolTip(this.udStartIndex, "文件名中获取内容的启始的位置");
            this.udStartIndex.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.btnPosition.Location = new System.Drawing.Point(0xf1, 0x59);
            this.btnPosition.Name = "btnPosition";
            this.btnPosition.Size = new System.Drawing.Size(0x4b, 0x17);
            this.btnPosition.TabIndex = 8;
            this.btnPosition.Text = "添加";
            this.btnPosition.UseVisualStyleBackColor = true;
            this.btnPosition.Click += new System.EventHandler(this.btnPosition_Click);
            this.tabPage3.Controls.Add(this.txtNewExt);
            this.tabPage3.Controls.Add(this.txtOrgExt);
            this.tabPage3.Controls.Add(this.btnExtension);
            this.tabPage3.Controls.Add(this.label4);
            this.tabPage3.Controls.Add(this.label3);
            this.tabPage3.Controls.Add(this.label1);
            this.tabPage3.Controls.Add(this.label2);
            this.tabPage3.Location = new System.Drawing.Point(4, 0x15);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(0x16c, 0x78);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "[替换扩展名]";
            this.tabPage3.UseVisualStyleBackColor = true;
            this.txtNewExt.Location = new System.Drawing.Point(0x75, 0x3e);
            this.txtNewExt.Name = "txtNewExt";
            this.txtNewExt.Size = new System.Drawing.Size(0x53, 0x15);
            this.txtNewExt.TabIndex = 10;
            this.tTipCondition.SetToolTip(this.txtNewExt, "替换为的扩展名（不能包含“/ \\ : * ? \" | > 〈”）");
            this.txtOrgExt.Location = new System.Drawing.Point(0x75, 0x23);
            this.txtOrgExt.Name = "txtOrgExt";
            this.txtOrgExt.Size = new System.Drawing.Size(0x53, 0x15);
            this.txtOrgExt.TabIndex = 9;
            this.tTipCondition.SetToolTip(this.txtOrgExt, "原扩展名（不区分大小写，不能包含“/ \\ : * ? \" | > 〈”）");
            this.btnExtension.Location = new System.Drawing.Point(0xf1, 0x59);
            this.btnExtension.Name = "btnExtension";
            this.btnExtension.Size = new System.Drawing.Size(0x4b, 0x17);
            this.btnExtension.TabIndex = 11;
            this.btnExtension.Text = "添加";
            this.btnExtension.UseVisualStyleBackColor = true;
            this.btnExtension.Click += new System.EventHandler(this.btnExtension_Click);
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(0xce, 0x26);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0x71, 12);
            this.label4.TabIndex = 5;
            this.label4.Text = "（不填则匹配所有）";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(0x2e, 0x41);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0x41, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "新扩展名：";
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(3);
            this.label1.Size = new System.Drawing.Size(0x16c, 0x1b);
            this.label1.TabIndex = 0;
            this.label1.Text = "修改扩展名可能会导致文件无法使用！请确认。";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(0x2e, 0x26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0x41, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "原扩展名：";
            this.tabPage5.Controls.Add(this.udFixNumber);
            this.tabPage5.Controls.Add(this.ckbIsPreFix);
            this.tabPage5.Controls.Add(this.txtFixContent);
            this.tabPage5.Controls.Add(this.label12);
            this.tabPage5.Controls.Add(this.label11);
            this.tabPage5.Controls.Add(this.btnAttach);
            this.tabPage5.Location = new System.Drawing.Point(4, 0x15);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(0x16c, 0x78);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "[前后缀设置]";
            this.tabPage5.UseVisualStyleBackColor = true;
            this.udFixNumber.Location = new System.Drawing.Point(0x75, 0x3e);
            this.udFixNumber.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.udFixNumber.Name = "udFixNumber";
            this.udFixNumber.Size = new System.Drawing.Size(100, 0x15);
            this.udFixNumber.TabIndex = 4;
            this.tTipCondition.SetToolTip(this.udFixNumber, "如果需要自动编号，那么编号的位数（0不添加编号）");
            this.ckbIsPreFix.AutoSize = true;
            this.ckbIsPreFix.Location = new System.Drawing.Point(0x75, 13);
            this.ckbIsPreFix.Name = "ckbIsPreFix";
            this.ckbIsPreFix.Size = new System.Drawing.Size(0x48, 0x10);
            this.ckbIsPreFix.TabIndex = 0;
            this.ckbIsPreFix.Text = "添加前缀";
            this.tTipCondition.SetToolTip(this.ckbIsPreFix, "指定添加前缀还是后缀");
            this.ckbIsPreFix.UseVisualStyleBackColor = true;
            this.txtFixContent.Location = new System.Drawing.Point(0x75, 0x23);
            this.txtFixContent.Name = "txtFixContent";
            this.txtFixContent.Size = new System.Drawing.Size(100, 0x15);
            this.txtFixContent.TabIndex = 2;
            this.tTipCondition.SetToolTip(this.txtFixContent, "将要添加的内容（不能包含“/ \\ : * ? \" | > 〈”）");
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(0x2e, 0x40);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(0x41, 12);
            this.label12.TabIndex = 3;
            this.label12.Text = "编号长度：";
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(0x2e, 0x26);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(0x41, 12);
            this.label11.TabIndex = 1;
            this.label11.Text = "添加内容：";
            this.btnAttach.Location = new System.Drawing.Point(0xf1, 0x59);
            this.btnAttach.Name = "btnAttach";
            this.btnAttach.Size = new System.Drawing.Size(0x4b, 0x17);
            this.btnAttach.TabIndex = 5;
            this.btnAttach.Text = "添加";
            this.btnAttach.UseVisualStyleBackColor = true;
            this.btnAttach.Click += new System.EventHandler(this.btnAttach_Click);
            this.tabPage4.Controls.Add(this.label9);
            this.tabPage4.Controls.Add(this.cbGlobal);
            this.tabPage4.Controls.Add(this.btnGlobal);
            this.tabPage4.Location = new System.Drawing.Point(4, 0x15);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(0x16c, 0x78);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "[全局设置]";
            this.tabPage4.UseVisualStyleBackColor = true;
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(0x2e, 0x26);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(0x35, 12);
            this.label9.TabIndex = 12;
            this.label9.Text = "请选择：";
            this.cbGlobal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGlobal.FormattingEnabled = true;
            this.cbGlobal.Location = new System.Drawing.Point(0x69, 0x23);
            this.cbGlobal.Name = "cbGlobal";
            this.cbGlobal.Size = new System.Drawing.Size(0xd3, 20);
            this.cbGlobal.TabIndex = 12;
            this.tTipCondition.SetToolTip(this.cbGlobal, "对文件名其他的一些特殊操作");
            this.btnGlobal.Location = new System.Drawing.Point(0xf1, 0x59);
            this.btnGlobal.Name = "btnGlobal";
            this.btnGlobal.Size = new System.Drawing.Size(0x4b, 0x17);
            this.btnGlobal.TabIndex = 13;
            this.btnGlobal.Text = "添加";
            this.btnGlobal.UseVisualStyleBackColor = true;
            this.btnGlobal.Click += new System.EventHandler(this.btnGlobal_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(0x174, 0x91);
            base.Controls.Add(this.tabCondition);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            base.Name = "FM_Condition";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "条件对话框";
            this.tabCondition.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) this.udEndIndex).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.udStartIndex).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) this.udFixNumber).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
