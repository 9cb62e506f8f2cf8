/*
 * Builds URL-encoded form strings and posts them through a visible Internet Explorer window,
 * either to a hosted payment button page or to an activation form and then a mail link.
 * SendPayment posts the string from ToString, which joins the fixed button fields with the Seed
 * and EMail values set beforehand. ActivateByEmail builds one Seed/Date parameter list and hands
 * it first to activateByHTML and then to SendActivationConfirmation. Each navigation catches
 * exceptions and writes only their message to the console.
 */
using System;
using SHDocVw;
using HelperTools;

namespace PayPalHelper
{
    public class PayPalBuyNow
    {
        string seed = string.Empty;
        string email = string.Empty;
        private enum requestTypeEnum {Activate, Register}

        private string Url { get { return "https://www.paypal.com/us/cgi-bin/webscr"; } }
        private string Button { get { return "cmd=_s-xclick"; } }
        private string ButtonID { get { return "&hosted_button_id=YOUR_HOSTED_BUTTON_ID"; } }
        /// <summary>
        /// The getter returns the stored value already prefixed as the first custom option pair, so
        /// ToString can concatenate without adding separators; setting "ABC" makes it return
        /// "&amp;on0=Seed&amp;os0=ABC".
        /// </summary>
        public string Seed
        {
            get { return "&on0=Seed&os0=" + this.seed; }
            set { this.seed = value; }
        }
        public string EMail
        {
            get { return "&on1=e-Mail&os1=" + this.email; }
            set { this.email = value; }
        }
        /// <summary>
        /// Button must come first because it is the only part without a leading '&amp;'. Values are
        /// concatenated raw, with no URL encoding.
        /// </summary>
        public override string ToString() { return this.Button + this.ButtonID + this.Seed + this.EMail; }

        public void SendPayment() 
        {
            InternetExplorer oIExplorer = null;
            try
            {
                object oPostData = null;
                object oData = null;
                object Url = this.Url;
                string sData = this.ToString();
                // The header line ends with char 10 followed by char 13.
                object psHeaders = "Content-Type: application/x-www-form-urlencoded" + Convert.ToChar(10) + Convert.ToChar(13);
                object obzPostData = System.Text.Encoding.ASCII.GetBytes(sData);
                oIExplorer = new InternetExplorerClass();
                oIExplorer.Visible = true;
                // Passing a byte array as the post data argument makes Navigate2 send a POST; the
                // two nulls fill the flags and target frame arguments.
                oIExplorer.Navigate2(ref Url, ref oPostData, ref oData, ref obzPostData, ref psHeaders);
            }
            catch (System.Exception InternetExplorerEx) { Console.WriteLine(InternetExplorerEx.Message); }
        }
        public static void ActivateByEmail(string sUserMail, string sSupportMail)
        {
            Param Seed;
            Seed.Name = "Seed";
            Seed.Value = CompTools.GetCPUId();

            Param Date;
            Date.Name = "Date";
            Date.Value = DateTime.Now.ToShortDateString();
            Param[] oParams = { Seed, Date };
            // Any error from the form post is swallowed so that the confirmation step below still
            // runs.
            try { activateByHTML(sUserMail, oParams, requestTypeEnum.Activate); }
            catch { } //quiet
            SendActivationConfirmation(sSupportMail, oParams);
             
        }
        /// <summary>
        /// Sends the same parameter string as post data to a mailto: address for the support
        /// mailbox, then hides the window in finally.
        /// </summary>
        private static void SendActivationConfirmation(string sSupportMail, Param[] oParams)
        {
            string Url = "mailto:" + sSupportMail;
            InternetExplorer oIExplorer = null;
            try
            {
                object oPostData = null;
                object oData = null;
                object sUrl = Url;
                string sData = paramsToString(oParams);
                object psHeaders = "Content-Type: application/x-www-form-urlencoded" + Convert.ToChar(10) + Convert.ToChar(13);
                object obzPostData = System.Text.Encoding.ASCII.GetBytes(sData);
                oIExplorer = new InternetExplorerClass();
                oIExplorer.Visible = true;
                oIExplorer.Navigate2(ref sUrl, ref oPostData, ref oData, ref obzPostData, ref psHeaders);
            }
            catch (System.Exception InternetExplorerEx) { Console.WriteLine(InternetExplorerEx.Message); }
            finally { oIExplorer.Visible = false; oIExplorer = null; }
        }
        /// <summary>
        /// Joins pairs as name=value with '&amp;' only between them, so {Seed=X, Date=Y} gives
        /// "Seed=X&amp;Date=Y" and an empty array gives an empty string.
        /// </summary>
        private static string paramsToString(Param[] oParams)
        {
            string sResult = string.Empty;
            foreach (Param oParam in oParams)
            {
                if (sResult.Length > 0) sResult += "&";
                sResult += oParam.Name + "=" + oParam.Value;
            }
            return sResult;
        }
        private static void activateByHTML(string sUserMail, Param[] oParams, requestTypeEnum requestType)
        {
            InternetExplorer oIExplorer = null;
            try
            {
                object oPostData = null;
                object oData = null;
                object Url = "http://wapp.verizon.net/scripts/guestbook.exe";
                // paramsToString adds no leading separator, so the literal '&' before its result
                // is required.
                string sData = "FILENAME=ftpfriendActivation.html" + "&FORMAT=CUSTOM&" + "RequestType=" + requestType.ToString() + "&email=" + sUserMail + "&" + paramsToString(oParams);
                object psHeaders = "Content-Type: application/x-www-form-urlencoded" + Convert.ToChar(10) + Convert.ToChar(13);
                object obzPostData = System.Text.Encoding.ASCII.GetBytes(sData);
                oIExplorer = new InternetExplorerClass();
                oIExplorer.Visible = true;
                oIExplorer.Navigate2(ref Url, ref oPostData, ref oData, ref obzPostData, ref psHeaders);
            }
            catch (System.Exception InternetExplorerEx) { Console.WriteLine(InternetExplorerEx.Message); }
            finally { oIExplorer.Visible = false; oIExplorer = null; }
        }
    }

    /// <summary>
    /// Name/value pair used for form fields; both fields must be assigned before a local copy is
    /// used, as ActivateByEmail does.
    /// </summary>
    public struct Param
    {
        public string Name;
        public string Value;
    }
}
