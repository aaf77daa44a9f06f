/*
 * Checks for a newer release in the background. DoVerCheck loads an XML notice from the configured
 * URL, IsUpdate compares its version with the stored one, and ShowDialog offers to open the
 * download link. Exceptions are swallowed, so a failure shows nothing.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;

namespace RenameMe
{
    public class Notification
    {
        public struct MsgPair
        {
            public string jp;
            public string en;
        }

        public string Name { get; private set; }
        public string Ver { get; private set; }
        public string URL { get; private set; }
        public MsgPair Message { get; private set; }

        public static async void DoVerCheck()
        {
            try
            {
                if (!Properties.Settings.Default.DoVerUpCheck) return;

                var notification = new Notification();
                string url = Properties.Settings.Default.NotificationURL;

                // The XML load runs on a thread-pool thread so the caller is not held up.
                await Task.Run(() => notification.DoWork(url));

                if (notification.IsUpdate())
                    notification.ShowDialog();
            }
            catch
            {
            }
        }

        private void DoWork(string url)
        {
            try
            {
                // Expects a root element with name and ver attributes, plus downloadSite and
                // message children, with jp and en under message. A failure stops the filling
                // there and leaves the later properties null. A null URL then makes IsUpdate
                // return false.
                XmlDocument xml = new XmlDocument();
                xml.Load(url);
                XmlElement root = xml.DocumentElement;
                Name = root.GetAttribute("name");
                Ver = root.GetAttribute("ver");
                XmlElement downloadSite = (XmlElement)root.SelectSingleNode("downloadSite");
                URL = downloadSite.InnerText;
                XmlElement message = (XmlElement)root.SelectSingleNode("message");
                Message = new MsgPair
                {
                    jp = ((XmlElement)message.SelectSingleNode("jp")).InnerText,
                    en = ((XmlElement)message.SelectSingleNode("en")).InnerText,
                };
            }
            catch (Exception)
            {
            }
        }

        private bool IsUpdate()
        {
            if (URL == null || URL.Length == 0) return false;
            if (!IsWebLink(URL)) return false;
            string ver = Properties.Settings.Default.Ver;
            // A stored version of 0 turns the notice off.
            if (ver == "0") return false;
            try
            {
                string[] currVerText = Ver.Split('.');
                string[] propVerText = ver.Split('.');

                // Compares the dotted parts numerically, and a missing part counts as 0. Fetched
                // 1.2.10 beats stored 1.2.9, while 1.2 against 1.2.0 is equal and gives false. A
                // non-numeric part or a null Ver throws and also ends in false.
                for (int i = 0; i < currVerText.Length || i < propVerText.Length; ++i)
                {
                    int currVer = i < currVerText.Length ? int.Parse(currVerText[i]) : 0;
                    int propVer = i < propVerText.Length ? int.Parse(propVerText[i]) : 0;
                    if (currVer > propVer) return true;
                    if (currVer < propVer) return false;
                }
            }
            catch
            {
            }
            return false;
        }

        private static bool IsWebLink(string url)
        {
            Uri uri;
            // Only absolute http or https links pass. The check runs before the version comparison
            // and again before the link is opened.
            return Uri.TryCreate(url, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }

        private void ShowDialog()
        {
            if (!IsWebLink(URL)) return;
            if (MessageBox.Show(Properties.Resources.UpdateNotice,
                                Properties.Resources.Confirm,
                                MessageBoxButtons.OKCancel) == DialogResult.Cancel) return;

            Process.Start(URL);
        }
    }

    /// <summary>
    /// GetValue only tests for II, which takes the first byte as least significant. Any other value
    /// reads the most significant byte first.
    /// </summary>
    public enum ByteOrder
    {
        II = 0x49492A00,
        MM = 0x4D4D002A
    }

    public enum ChunkType
    {
        undef,
        // 共通
        ftyp = 0x66747970, qt = 0x71742020, MSNV = 0x4D534E56, wide = 0x77696465,
        mdat = 0x6D646174,
        moov = 0x6D6F6F76, mvhd = 0x6D766864,
        // for MP4
        uuid = 0x75756964, trak = 0x7472616B, tkhd = 0x746B6864, meta = 0x6D657461, hdlr = 0x68646C72, pict = 0x70696374,
        // for HEIF/HEIC
        dinf = 0x64696E66, pitm = 0x7069746D, iinf = 0x69696E66, infe = 0x696E6665, hvc1 = 0x68766331,
        grid = 0x67726964, Exif = 0x45786966, iref = 0x69726566, mime = 0x6D696D65, uri = 0x75726920,
        dimg = 0x64696D67, thmb = 0x74686D62, cdsc = 0x63647363, iloc = 0x696C6F63,
        idat = 0x69646174
    };
}
