/*
 * Sends one HTTP request to the server described by ServerSettings and returns the response body
 * as a string, with the status reported through an out parameter. Errors are folded into the
 * return value instead of thrown. An HTTP error yields the server's error body, a transport
 * failure yields the WebException status name, and any other exception yields an empty string.
 */
using System;
using System.IO;
using System.Net;
using System.Text;

namespace OneXAdapterSample
{
    public class RESTRequest
    {
        public RESTRequest()
        {
            // ServicePointManager is process-wide, so this certificate check applies to every
            // later HttpWebRequest in the process, not just this instance.
            ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(Utilities.CertificateValidationCallback);
        }

        public string Send(ServerSettings settings, string uri, string postData, HTTPMethod method, string sessionId, out HttpStatusCode HTTPStatusCode)
        {
            // Continue remains the reported code only when no HTTP response, success or error, was
            // received.
            HTTPStatusCode = HttpStatusCode.Continue;
            try
            {
                ServicePointManager.Expect100Continue = false;
                HttpWebResponse response = null;

                string prefix = "http:";

                if (settings.Secure)
                {
                    prefix = "https:";
                }
                else
                {
                    prefix = "http:";
                }

                string url = prefix + "//" + settings.Server + ":" + settings.Port + uri;

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);

                WebHeaderCollection headers = new WebHeaderCollection();
                headers.Add("ClientSessionId", sessionId);

                request.Headers = headers;

                request.ProtocolVersion = HttpVersion.Version10;

                // The enum member name is sent as the HTTP verb, so the members must spell verbs
                // exactly.
                request.Method = method.ToString();

                // GET sends no body, while the other three verbs always encode postData; a null
                // postData makes GetBytes throw, which ends in the empty-string return below.
                if ((method == HTTPMethod.POST) || (method == HTTPMethod.PUT) || (method == HTTPMethod.DELETE))
                {
                    string data = postData;

                    byte[] dataBytes = Encoding.UTF8.GetBytes(data);
                    request.ContentType = "text/xml";
                    request.UserAgent = "AvayaIPOfficePlugin";
                    request.ContentLength = dataBytes.Length;

                    Stream dataStream = request.GetRequestStream();
                    dataStream.Write(dataBytes, 0, dataBytes.Length);
                    dataStream.Close();
                }

                response = (HttpWebResponse)request.GetResponse();
                HTTPStatusCode = response.StatusCode;

                Stream responseStream = response.GetResponseStream();
                StreamReader responseStreamReader = null;
                string strOut = string.Empty;

                // ContentLength is -1 when the server sends no length, and that case is still
                // read; only an explicit zero skips reading and returns an empty string.
                if (response.ContentLength != 0)
                {
                    responseStreamReader = new StreamReader(responseStream, Encoding.UTF8, false, 368640);
                    strOut = responseStreamReader.ReadToEnd();
                    responseStreamReader.Close();
                }
                responseStream.Close();
                response.Close();
                return strOut;
            }
            catch (WebException e)
            {
                string s = string.Empty;

                if (e.Response != null)
                {
                    HTTPStatusCode = ((HttpWebResponse)e.Response).StatusCode;
                    Stream webexceptResponseStream = e.Response.GetResponseStream();
                    StreamReader ResStreamReader = new StreamReader(webexceptResponseStream, Encoding.UTF8, false, 368640);
                    s = ResStreamReader.ReadToEnd();
                    ResStreamReader.Close();
                    webexceptResponseStream.Close();
                    e.Response.Close();
                }
                else
                {
                    // With no HTTP response, such as a timeout or refused connection, the
                    // WebExceptionStatus name (for example "Timeout") is returned and the code
                    // stays Continue.
                    s = e.Status.ToString();
                }
                return s;
            }
            catch (Exception)
            {
                return "";
            }
        }
    }
}
