/*
 * Sends SMS messages and checks the SMS credit balance by posting form-encoded requests to an HTTP
 * gateway, and opens a WhatsApp API link through the shell. Each method builds its own request
 * from its arguments, the shared Statics values or the SmsGateway app setting, so the class keeps
 * no state and calls can come in any order. SendSms, SendSmsServerActivity and SmsBalance use
 * paths appended to that setting, while SendSmsTAG posts to a URL the caller passes. Errors are
 * shown in a message box rather than returned, and the SMS sending methods read the gateway's
 * reply and then drop it.
 */
using System;
using System.Text;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Diagnostics;


namespace CMS
{
    class ClsSmsHub
    {
        /// <summary>
        /// The mobile numbers, sender, key and unicode value go in as given. Only the message is
        /// URL-encoded, and HttpUtility.UrlEncode turns spaces into plus signs, so "Fee due" is
        /// sent as "Fee+due". The route is always 4.
        /// </summary>
        public void SendSms(string mobilenumber, string sms, string senderID, string authKey, string unicodeValue)
        {
            var encodedMessage = System.Web.HttpUtility.UrlEncode(sms);
            StringBuilder postData = new StringBuilder();
            postData.AppendFormat("authkey={0}", authKey);
            postData.AppendFormat("&mobiles={0}", mobilenumber);
            postData.AppendFormat("&message={0}", encodedMessage);
            postData.AppendFormat("&sender={0}", senderID);
            postData.AppendFormat("&route={0}", "4");
            postData.AppendFormat("&unicode={0}", unicodeValue);
            try
            {
                // The setting is joined by plain concatenation, so it must end with a slash for
                // the path to fall under it. A missing setting leaves a relative path that
                // WebRequest.Create rejects, and that exception is caught below like a network
                // failure.
                string Baseurl = System.Configuration.ConfigurationManager.AppSettings["SmsGateway"] + "api/sendhttp.php";
                System.Net.WebRequest req = (System.Net.HttpWebRequest)WebRequest.Create(Baseurl);
                UTF8Encoding encoding = new UTF8Encoding();
                byte[] data = encoding.GetBytes(postData.ToString());
                req.Method = "POST";
                req.ContentType = "application/x-www-form-urlencoded";
                // ContentLength is the byte count of the UTF-8 body and is set before
                // GetRequestStream opens it.
                req.ContentLength = data.Length;
                using (Stream stream = req.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }

                // Send the request to the server and read the response.
                System.Net.WebResponse resp = req.GetResponse();
                System.IO.StreamReader sr = new System.IO.StreamReader(resp.GetResponseStream());
                // The reply is read only to finish the exchange. A rejection reported in the body
                // therefore looks the same to the caller as a success.
                sr.ReadToEnd();
                sr.Close();

                resp.Close();
            }
            catch (SystemException ex)
            {
                // SystemException covers WebException and URI errors. The method still returns
                // normally, so the caller gets no signal beyond the box.
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Posts to a configurable URL with a template ID; only the message is URL-encoded (as UTF-8),
        /// the other fields go into the ASCII-encoded body as given.
        /// </summary>
        public void SendSmsTAG(string SMSURL, string SMSUserName, string SMSAuthKey, string SenderID, string mobilenumber, string SmsMessage, string SMSroute, string Templateid, string unicodeValue)
        {
            // Only the message is escaped, and Uri.EscapeDataString writes spaces as %20 rather
            // than the plus sign used in SendSms. An ampersand or equals sign in any other field
            // would split or shift the form fields.
            string postData = "username=" + SMSUserName + "&apikey=" + SMSAuthKey + "&apirequest=Text&route=" + SMSroute + "&sender=" + SenderID + "&mobile=" + mobilenumber + "&TemplateID=" + Templateid + "&message=" + Uri.EscapeDataString(SmsMessage);

            HttpWebRequest wr = (HttpWebRequest)HttpWebRequest.Create(SMSURL);
            wr.Method = "POST";
            ASCIIEncoding encoding = new ASCIIEncoding();
            Byte[] _post = encoding.GetBytes(postData);
            wr.ContentType = "application/x-www-form-urlencoded";
            wr.ContentLength = _post.Length;
            // The request is created and its body written outside the try. A bad SMSURL or a
            // failed connection therefore reaches the caller instead of the message box.
            using (Stream newStream = wr.GetRequestStream())
                newStream.Write(_post, 0, _post.Length);

            try
            {
                // Get the response
                using (HttpWebResponse wresp = (HttpWebResponse)wr.GetResponse())
                using (StreamReader sr = new StreamReader(wresp.GetResponseStream()))
                {
                    sr.ReadToEnd();
                }

            }

            catch (WebException webEx)
            {
                // GetResponse also raises WebException for non-success HTTP status codes, so those
                // are reported here too.
                MessageBox.Show("SOMETHING WENT WRONG! Status: " + webEx.Status.ToString() + "Message: " + webEx.Message);
            }
        }

        /// <summary>
        /// Sends the same request as SendSms, but the key, recipient and sender are fixed in the
        /// method and unicode is always 0. Only the message text changes from call to call.
        /// </summary>
        public void SendSmsServerActivity(string sms)
        {
            //Your authentication key
            string authkey = "YOUR_AUTH_KEY";
            //Multiple mobiles numbers separated by comma
            string mobilenos = "9000000000";
            //Sender ID,While using route4 sender id should be 6 characters long.
            string senderid = "SENDER";
            //Your message to send, Add URL encoding here.
            var encodedMessage = System.Web.HttpUtility.UrlEncode(sms);
            //Prepare you post parameters
            StringBuilder postData = new StringBuilder();
            postData.AppendFormat("authkey={0}", authkey);
            postData.AppendFormat("&mobiles={0}", mobilenos);
            postData.AppendFormat("&message={0}", encodedMessage);
            postData.AppendFormat("&sender={0}", senderid);
            postData.AppendFormat("&route={0}", "4");
            postData.AppendFormat("&unicode={0}", 0);
            try
            {
                string Baseurl = System.Configuration.ConfigurationManager.AppSettings["SmsGateway"] + "api/sendhttp.php";
                System.Net.WebRequest req = (System.Net.HttpWebRequest)WebRequest.Create(Baseurl);
                UTF8Encoding encoding = new UTF8Encoding();
                byte[] data = encoding.GetBytes(postData.ToString());
                req.Method = "POST";
                req.ContentType = "application/x-www-form-urlencoded";
                req.ContentLength = data.Length;
                using (Stream stream = req.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }

                // Send the request to the server and read the response.
                System.Net.WebResponse resp = req.GetResponse();
                System.IO.StreamReader sr = new System.IO.StreamReader(resp.GetResponseStream());
                sr.ReadToEnd();
                sr.Close();

                resp.Close();
            }
            catch (SystemException ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Posts the Statics auth key with type 4, shows the raw reply in a box and returns it
        /// unparsed. On failure the error is shown and balance keeps its initial value.
        /// </summary>
        public string SmsBalance()
        {
            string balance = "";
            string authkey = Statics.SMSAuthKey;
            //prepare you post parameters
            StringBuilder postData = new StringBuilder();
            postData.AppendFormat("authkey={0}", authkey);
            postData.AppendFormat("&type={0}", "4");

            try
            {
                string Baseurl = System.Configuration.ConfigurationManager.AppSettings["SmsGateway"] + "api/balance.php?";
                System.Net.WebRequest req = (System.Net.HttpWebRequest)WebRequest.Create(Baseurl);
                UTF8Encoding encoding = new UTF8Encoding();
                byte[] data = encoding.GetBytes(postData.ToString());
                req.Method = "POST";
                req.ContentType = "application/x-www-form-urlencoded";
                req.ContentLength = data.Length;
                using (Stream stream = req.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }

                System.Net.WebResponse resp = req.GetResponse();
                System.IO.StreamReader sr = new System.IO.StreamReader(resp.GetResponseStream());
                balance = sr.ReadToEnd();
                MessageBox.Show(balance);
                sr.Close();
                resp.Close();
            }
            catch (SystemException ex)
            {
                MessageBox.Show(ex.Message);
            }
            return balance;
        }

        /// <summary>
        /// Sends a GET whose query string carries the auth key and type 4, then parses the whole
        /// reply as an int. Convert.ToInt32 accepts surrounding whitespace but throws on an error
        /// text or a value such as 12.5. That FormatException is a SystemException, so it is shown
        /// and 0 is returned, which looks the same as a zero balance.
        /// </summary>
        public int SmsBalanceold()
        {
             int count=0;
            try
            {
                string Baseurl = System.Configuration.ConfigurationManager.AppSettings["SmsGateway"] + "api/balance.php?authkey=" + Statics.SMSAuthKey + "&type=4";
                System.Net.WebRequest req = (System.Net.HttpWebRequest)WebRequest.Create(Baseurl);
                System.Net.WebResponse resp = req.GetResponse();
                System.IO.StreamReader sr = new System.IO.StreamReader(resp.GetResponseStream());
                
                        count =Convert.ToInt32(sr.ReadToEnd());
                sr.Close();                
                resp.Close();
                return count;
            }
            catch (SystemException ex)
            {
                MessageBox.Show(ex.Message);
            }
            return count;
        }

        /// <summary>
        /// Builds the WhatsApp API link from Statics settings and hands it to the shell. The
        /// default handler opens the link, so that program makes the request rather than this code.
        /// </summary>
        public void SendWA(string MNumber, string waMessage)
        {
            // Every exception here, including a failed Process.Start or Kill, ends in the same
            // fixed message, and its detail is dropped.
            try
            {
                
                // The message is URL-encoded so that spaces or ampersands in it keep the link whole.
                string waCall = Statics.waURL + MNumber + "&type=" + Statics.waType + "&message=" + Uri.EscapeDataString(waMessage) + "&instance_id=" + Statics.waInstanceID + "&access_token=" + Statics.waAccessToken;
                Process WA = Process.Start(waCall);
                // Blocks the calling thread for 6000 ms so the handler has time to load the link
                // before its process is killed.
                System.Threading.Thread.Sleep(6000);
                // Process.Start returns null when an already-running handler takes the link.
                WA?.Kill();
            }
            catch (Exception ex)
            { MessageBox.Show("Error in WhatsApp Settings."); }
        }
    }
}
