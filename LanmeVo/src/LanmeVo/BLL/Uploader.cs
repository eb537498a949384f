/*
 * Builds a multipart/form-data POST by hand: the querystring pairs become a URL query, then a
 * header, the whole file and a trailer are written to the request stream in that order. The
 * response body is read back as text. A failing request or response throws to the caller.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;

namespace LanmeVo.BLL
{
    /// <summary>
    /// Sends a file to a web server as a multipart/form-data POST.
    /// </summary>
    public class Uploader
    {
        /// <summary>
        /// Posts the file under the form field fileFormName, with querystring added to the url;
        /// returns the server's answer and throws when the upload fails.
        /// </summary>
        public static string UploadFileEx(string uploadfile, string url, string fileFormName, string contenttype, NameValueCollection querystring, CookieContainer cookies)
        {
            string query = "";
            foreach (string name in querystring.Keys)
            {
                // The first pair gets "?" and later ones "&", so {a=1, b=2} yields "?a=1&b=2". An
                // empty collection leaves the url unchanged.
                query += (query == "" ? "?" : "&") + Uri.EscapeDataString(name) + "=" + Uri.EscapeDataString(querystring[name]);
            }
            // The same boundary opens the file part in the header and closes it in the trailer,
            // where the extra "--" marks the body's end.
            string boundary = "----------" + DateTime.Now.Ticks.ToString("x");
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url + query);
            request.Method = "POST";
            request.CookieContainer = cookies;
            request.ContentType = "multipart/form-data; boundary=" + boundary;
            byte[] header = Encoding.UTF8.GetBytes("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + fileFormName
                + "\"; filename=\"" + Path.GetFileName(uploadfile) + "\"\r\nContent-Type: " + contenttype + "\r\n\r\n");
            byte[] file = File.ReadAllBytes(uploadfile);
            byte[] trailer = Encoding.ASCII.GetBytes("\r\n--" + boundary + "--\r\n");
            // ContentLength must equal the bytes written, so all three arrays are built before the
            // request stream is opened.
            request.ContentLength = header.Length + file.Length + trailer.Length;
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(header, 0, header.Length);
                stream.Write(file, 0, file.Length);
                stream.Write(trailer, 0, trailer.Length);
            }
            // GetResponse throws a WebException on an error status, so only a successful answer is
            // returned.
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
