/*
 * Fetches an XML manifest over HTTP and, for each "update" or "info" element whose version range
 * includes the running assembly's version and whose "registered" condition matches this install,
 * asks the user yes/no and opens the element's web link. check reads the stored serial, turns it
 * into a registration flag, loads the document through GetXMLContent and hands each element to
 * processNode. Startup runs also show info elements and stay silent when nothing applies, while
 * manual runs always end with a message.
 */
using System;
using System.Reflection;
using Microsoft.Win32;
using System.Xml;
using System.Net;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using Logger;
using Restorer;
using Analyzers.LanmeVo.Utils;

namespace LanmeVo.BLL {
    public class VersionChecker {
        private static string url = "http://updates.example/autoupdate.xml";

        /// <summary>
        /// Returns a reader over the live response stream, or null after logging any failure; the
        /// caller disposes the reader.
        /// </summary>
        private static XmlReader GetXMLContent(string ContentURL) {
            try {

                // Create the request for the XML data
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(ContentURL);
                // Ten seconds, in milliseconds, for the whole request.
                request.Timeout = 10000;
                // Get the information (in XML format)
                WebResponse response = request.GetResponse();
                Stream stream = response.GetResponseStream();

                // Convert the information into an XmlReader instance
                XmlTextReader reader = new XmlTextReader(stream);
                // With no resolver, DTDs and external entities named in the manifest are not
                // fetched.
                reader.XmlResolver = null;
                return reader;

            } catch (Exception ex) {
                Logger.Logger.Log(ex);
                // On null the caller's doc.Load throws, so check lands in its catch block.
                return null;
            }
        }

        public static void check(bool startup) {
            RegistryKey key = RegistryUtil.GetKey(@"HKLM\SOFTWARE\LanmeVo");
            string serial = (string)key.GetValue("SerialKey");
            bool reg = global::LanmeVo.BLL.Log.check(serial);
            try {
                XmlDocument doc = new XmlDocument();
                using (XmlReader reader = GetXMLContent(url))
                    doc.Load(reader);
                XmlNodeList list = doc.GetElementsByTagName("update");
                XmlNodeList info_list = doc.GetElementsByTagName("info");
                bool upd_avail = false;
                foreach (XmlNode node in list) {
                    // The short-circuit stops calling processNode once one update was shown, so at
                    // most one update dialog appears per check; elements that don't apply return
                    // false and the scan goes on.
                    upd_avail = upd_avail || processNode(node, reg, "LanmeVo Update");
                }
                if (startup) {
                    foreach (XmlNode node in info_list) {
                        // Return values are ignored here, so every matching info element gets its
                        // own dialog.
                        processNode(node, reg, "Useful Information");
                    }
                }
                // A manual check with no matching update still tells the user something.
                if (!startup && !upd_avail) {
                    new RDMessageBox().show("LanmeVo Update", "You have the latest version");
                }
            } catch (Exception ex) {
                Logger.Logger.Log(ex);
                if (!startup) {
                    new RDMessageBox().show("LanmeVo Update", "No updates available at the moment");
                }
            }
        }

        /// <summary>
        /// Returns true only when the element applied and its dialog was shown. A missing attribute
        /// or an unparsable version throws, is logged, and gives false.
        /// </summary>
        private static bool processNode(XmlNode node, bool reg, string header) {
            bool avail = false;
            try {
                string from = node.Attributes["from"].Value;
                string to = node.Attributes["to"].Value;
                string text = node.Attributes["text"].Value;
                string link = node.Attributes["link"].Value;
                string r = node.Attributes["registered"].Value;
                Version vfrom = new Version(from);
                Version vto = new Version(to);
                Version current = Assembly.GetExecutingAssembly().GetName().Version;
                if (vfrom.CompareTo(current) > 0) {
                    return false;
                }
                if (vto.CompareTo(current) < 0) {
                    return false;
                }
                // "yes" limits the element to registered installs and "no" to unregistered ones;
                // any other value shows it to everyone.
                if (r == "yes" && reg == false) {
                    return false;
                }
                if (r == "no") {
                    if (reg == true) {
                        return false;
                    }
                }
                // Set before the dialog, so the element counts as shown even if the user declines
                // or the link isn't opened.
                avail = true;
                DialogResult dr = new YNDialog().show(header, text);
                // Only a web address is opened, so the manifest can't name a program to run.
                Uri uri;
                if (dr == DialogResult.Yes && Uri.TryCreate(link, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)) {
                    Process.Start(link);
                }
            } catch (Exception ex) {
                Logger.Logger.Log(ex);
            }
            return avail;
        }

    }
}
