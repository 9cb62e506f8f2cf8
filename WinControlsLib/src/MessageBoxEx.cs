/*
 * Builds a modal dialog in code: a fixed-size form with a message label and one row of four
 * buttons. Each button stores its result value and closes the form, and Show runs the form with
 * ShowDialog and returns that value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WinControlsLib
{
    /// <summary>
    /// Modal message box with the buttons Yes, No, Cancel and Yes always.
    /// </summary>
    public class MessageBoxEx : Form
    {
        public enum MessageBoxExButtons { YesNoCancelalway }

        public enum MessageBoxExResultEnum { Yes, no, Cancel, Yesalway }

        /// <summary>
        /// Stays Cancel when the dialog closes without a button click, for example through the
        /// title bar close box or Esc.
        /// </summary>
        private MessageBoxExResultEnum result = MessageBoxExResultEnum.Cancel;

        private MessageBoxEx(string sTitle, string sMessage)
        {
            this.Text = sTitle;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(360, 110);

            Label lblMessage = new Label();
            lblMessage.Text = sMessage;
            lblMessage.Location = new Point(12, 12);
            lblMessage.Size = new Size(336, 50);
            this.Controls.Add(lblMessage);

            addButton("&Yes", MessageBoxExResultEnum.Yes, 12);
            addButton("&No", MessageBoxExResultEnum.no, 98);
            addButton("&Cancel", MessageBoxExResultEnum.Cancel, 184);
            addButton("Yes &always", MessageBoxExResultEnum.Yesalway, 270);
        }

        private void addButton(string sText, MessageBoxExResultEnum buttonResult, int iLeft)
        {
            Button btn = new Button();
            btn.Text = sText;
            btn.Location = new Point(iLeft, 74);
            btn.Size = new Size(80, 24);
            // The anonymous method captures buttonResult, so each button reports its own value.
            btn.Click += delegate { result = buttonResult; this.Close(); };
            this.Controls.Add(btn);
            // Makes the Esc key click Cancel.
            if (buttonResult == MessageBoxExResultEnum.Cancel) { this.CancelButton = btn; }
        }

        public static MessageBoxExResultEnum Show(string sTitle, string sMessage, MessageBoxExButtons buttons)
        {
            using (MessageBoxEx box = new MessageBoxEx(sTitle, sMessage))
            {
                box.ShowDialog();
                // ShowDialog returns only after the form has closed, so result holds the clicked
                // button's value or the Cancel default.
                return box.result;
            }
        }
    }
}
