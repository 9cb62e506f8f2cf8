/*
 * Builds the About dialog from attributes of the running assembly, and separately offers a modal
 * dialog, built entirely in code, that asks for an e-mail address. The constructor must call
 * InitializeComponent before it sets any label text, because the labels are created there. Every
 * text then comes from getAttribute, which reads one custom attribute of the executing assembly.
 * getUserMail hands the typed text back through its ref parameter only when the user confirms.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace FtpFriend
{
    public partial class frmAbout : Form
    {
        public frmAbout()
        {
            InitializeComponent();
            // AssemblyTitle feeds both the window caption and the title label, so for a title X
            // the caption reads "About X".
            this.Text = "About " + AssemblyTitle;
            this.lblTitle.Text = AssemblyTitle;
            this.lblVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
            this.lblCopyright.Text = getAttribute<AssemblyCopyrightAttribute>().Copyright;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private static T getAttribute<T>() where T : Attribute
        {
            // Gives null when the assembly carries no attribute of type T, and both callers read a
            // member of the result straight away.
            return (T)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(T));
        }

        /// <summary>
        /// It is public and static, so other code can use the title without opening an About form;
        /// the tests build the application's registry key path from it.
        /// </summary>
        public static string AssemblyTitle
        {
            get
            {
                return getAttribute<AssemblyTitleAttribute>().Title;
            }
        }

        /// <summary>
        /// Asks the user for the e-mail address: true with the address on OK, false on Cancel.
        /// </summary>
        public static bool getUserMail(string sCaption, ref string sEmail)
        {
            // The using block disposes the form and the controls added to it once the dialog
            // returns, on either return path.
            using (Form frmMail = new Form())
            {
                Label lblMail = new Label();
                TextBox txtMail = new TextBox();
                Button btnOK = new Button();
                Button btnCancel = new Button();

                frmMail.Text = sCaption;
                frmMail.FormBorderStyle = FormBorderStyle.FixedDialog;
                frmMail.StartPosition = FormStartPosition.CenterParent;
                frmMail.MaximizeBox = false;
                frmMail.MinimizeBox = false;
                frmMail.ClientSize = new Size(300, 90);
                lblMail.Text = "Please enter your e-mail:";
                lblMail.SetBounds(12, 10, 276, 16);
                // The box is prefilled with the value passed in, so pressing OK at once keeps the
                // caller's earlier address.
                txtMail.Text = sEmail;
                txtMail.SetBounds(12, 30, 276, 20);
                btnOK.Text = "OK";
                btnOK.DialogResult = DialogResult.OK;
                btnOK.SetBounds(132, 58, 75, 23);
                btnCancel.Text = "Cancel";
                btnCancel.DialogResult = DialogResult.Cancel;
                btnCancel.SetBounds(213, 58, 75, 23);
                frmMail.Controls.AddRange(new Control[] { lblMail, txtMail, btnOK, btnCancel });
                // Enter presses OK and Escape presses Cancel. Each button's DialogResult closes
                // the dialog and becomes the return value of ShowDialog.
                frmMail.AcceptButton = btnOK;
                frmMail.CancelButton = btnCancel;

                // Closing the window by its title bar also gives a result other than OK, so sEmail
                // changes only on OK.
                if (frmMail.ShowDialog() != DialogResult.OK) { return false; }
                sEmail = txtMail.Text;
                return true;
            }
        }
    }
}
