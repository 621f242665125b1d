/*
 * Builds a fixed About dialog in code, showing the product name from ConstFunction.AssemblyProduct
 * and the executing assembly's version. It holds no state beyond its controls and opens centred on
 * its parent.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace FilesRename
{
    /// <summary>
    /// 关于：产品名称、版本与确定按钮。
    /// </summary>
    public class AboutBox : Form
    {
        private Label lblProduct;
        private Label lblVersion;
        private Button btnOK;

        public AboutBox()
        {
            this.lblProduct = new Label();
            this.lblVersion = new Label();
            this.btnOK = new Button();
            this.lblProduct.Location = new System.Drawing.Point(20, 20);
            this.lblProduct.Size = new System.Drawing.Size(240, 16);
            // An empty product name leaves this label blank and the title as 关于 followed by a
            // space.
            this.lblProduct.Text = ConstFunction.AssemblyProduct();
            this.lblVersion.Location = new System.Drawing.Point(20, 44);
            this.lblVersion.Size = new System.Drawing.Size(240, 16);
            this.lblVersion.Text = "版本 " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
            // With DialogResult set, a click closes the dialog when it is shown modally; as
            // AcceptButton it also answers Enter.
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(185, 72);
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "确定";
            this.AcceptButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(280, 108);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "关于 " + ConstFunction.AssemblyProduct();
        }
    }
}
