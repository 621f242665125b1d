/*
 * Asks one question in lblMessage, which the caller fills, and records the choice in TheAnswer
 * before closing with DialogResult.OK. The check box is shown only when showAllBtn is true,
 * letting the choice carry over to later paths.
 */
using System;
using System.Windows.Forms;

namespace FilesRename
{
    /// <summary>
    /// 添加的路径不是文件时询问：添加文件夹下的文件（0），还是该文件夹（1）；
    /// 选中“以后都是按照本操作吗？”时为 2 和 3；其他方式关闭为 -1。
    /// </summary>
    public class myMessageBox : Form
    {
        public Label lblMessage;
        /// <summary>
        /// Stays -1 unless one of the two buttons is clicked.
        /// </summary>
        public int TheAnswer = -1;
        private CheckBox ckbSameType;
        private Button btnYes;
        private Button btnNo;

        public myMessageBox(bool showAllBtn)
        {
            this.lblMessage = new Label();
            this.ckbSameType = new CheckBox();
            this.btnYes = new Button();
            this.btnNo = new Button();
            this.lblMessage.Location = new System.Drawing.Point(12, 12);
            this.lblMessage.Size = new System.Drawing.Size(376, 84);
            this.ckbSameType.Location = new System.Drawing.Point(12, 102);
            this.ckbSameType.Size = new System.Drawing.Size(200, 20);
            this.ckbSameType.Text = ConstValue.MsgTextAddSameType;
            this.ckbSameType.Visible = showAllBtn;
            this.btnYes.Location = new System.Drawing.Point(232, 100);
            this.btnYes.Size = new System.Drawing.Size(75, 23);
            this.btnYes.Text = "是";
            // Both buttons share one handler, which tells them apart by sender.
            this.btnYes.Click += new EventHandler(this.btnAnswer_Click);
            this.btnNo.Location = new System.Drawing.Point(313, 100);
            this.btnNo.Size = new System.Drawing.Size(75, 23);
            this.btnNo.Text = "否";
            this.btnNo.Click += new EventHandler(this.btnAnswer_Click);
            this.ClientSize = new System.Drawing.Size(400, 135);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.ckbSameType);
            this.Controls.Add(this.btnYes);
            this.Controls.Add(this.btnNo);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        private void btnAnswer_Click(object sender, EventArgs e)
        {
            // Yes gives 0 and No gives 1, and a checked box adds 2, so No with the box checked
            // gives 3. A hidden box cannot be clicked, so it then yields 0 or 1.
            this.TheAnswer = (sender == this.btnYes ? 0 : 1) + (this.ckbSameType.Checked ? 2 : 0);
            // Setting DialogResult closes the form when it is shown modally.
            this.DialogResult = DialogResult.OK;
        }
    }
}
