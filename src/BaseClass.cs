/*
 * Base form for the game's screens. It gives them the application folder, a settings object stored
 * in an XML file beside the executable, screen-size checks and an LED pulse on close. MyConfig
 * loads the file lazily on first read, while vibrateMe and ProductKey reload it on every call and
 * replace the cached settings. OnClosing runs vibrateMe before the base close handling, so every
 * derived form pulses the LED as it closes whenever the settings enable it. The display checks
 * refresh the working-area fields from the primary screen each time they are read.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Xml;

namespace SinkMyShips
{
    public class BaseClass : Form
    {

        #region Public Properties

        public string CurrentApplicationPath
            {
            // Takes the executing assembly's CodeBase URI, converts it to a local file path and
            // returns its directory. Both the configuration file and the Data folder are resolved
            // against this path.
            get { return System.IO.Path.GetDirectoryName(new Uri(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath); }
            }
        public Configuration MyConfig
            {
            get
                {
                // LoadConfiguration assigns a new Configuration through the setter before it reads
                // the file. If the read then throws, that partly filled object stays cached, and
                // later reads return it without retrying.
                if (_myConfig == null)
                    {
                    LoadConfiguration();
                    }
                return _myConfig;
                }
            set
                {
                _myConfig = value;
                }
            }

        public bool NewDisplay
            {
            get
                {
                GetWorkingSpace();
                // True only for a working area of exactly 480 by 588. Any other size is false,
                // including the same area turned sideways.
                return (MyWorkingSpaceWidth == 480 && MyWorkingSpaceHeight == 588);
                }
            }

        public bool OldDisplay
            {
            get
                {
                GetWorkingSpace();
                // Requires exactly 240 by 294, so NewDisplay and OldDisplay can never both be
                // true. A screen of any other size makes IsSupportedDisplay false.
                return (MyWorkingSpaceWidth == 240 && MyWorkingSpaceHeight == 294);
                }
            }

        public bool IsSupportedDisplay
            {
            get
                {
                GetWorkingSpace();
                return (NewDisplay || OldDisplay);
                }
            }

        private int _myWorkingSpaceHeight = 0;
        public int MyWorkingSpaceHeight
            {
            get
                {
                return _myWorkingSpaceHeight;
                }
            set
                {
                _myWorkingSpaceHeight = value;
                }
            }

        private int _myWorkingSpaceWidth = 0;
        public int MyWorkingSpaceWidth
            {
            get
                {
                return _myWorkingSpaceWidth;
                }
            set
                {
                _myWorkingSpaceWidth = value;
                }
            }

        /// <summary>
        /// Copies the primary screen's working area into the two size properties. The display
        /// checks call it first so they never compare a stale size.
        /// </summary>
        public void GetWorkingSpace()
            {
            Screen scrn = Screen.PrimaryScreen;
            Rectangle sz = scrn.WorkingArea;
            this.MyWorkingSpaceHeight = sz.Height;
            this.MyWorkingSpaceWidth = sz.Width;
            }
        #endregion

        #region Public Functions

        public void vibrateMe()
            {
            // Reloads the settings from disk on every call, so any exception from
            // LoadConfiguration surfaces here, including while a form is closing.
            LoadConfiguration();
            if (MyConfig != null && MyConfig.Vibrate)
                {
                OpenNETCF.WindowsCE.Notification.Led notificationLED;
                notificationLED = new OpenNETCF.WindowsCE.Notification.Led();
                // Turns LED 1 on, blocks the calling thread for VibrateTime milliseconds, then
                // turns it off. On the UI thread, a VibrateTime of 500 freezes the form for half a
                // second.
                notificationLED.SetLedStatus(1, OpenNETCF.WindowsCE.Notification.Led.LedState.On);
                Thread.Sleep(MyConfig.VibrateTime);
                notificationLED.SetLedStatus(1, OpenNETCF.WindowsCE.Notification.Led.LedState.Off);
                }
            }

        public bool ProductKey(System.Guid gNewKey)
            {
            LoadConfiguration();
            System.Guid gKey = new System.Guid("70789989-591a-474b-9c28-ac8e9541d94b");
            // Returns true only when the given value equals this fixed GUID. Guid equality
            // compares all 16 bytes.
            return gNewKey == gKey;
            }

        #endregion

        #region Private Functions

        /// <summary>
        /// File name that both WriteConfiguration and LoadConfiguration join to
        /// CurrentApplicationPath.
        /// </summary>
        private string configFile = "Configuration.xml";

        public void WriteConfiguration(Configuration config)
            {
            // Builds a Configuration root with one child element per setting and overwrites the
            // file. Booleans are written as 1 or 0, which is the form LoadConfiguration reads
            // back, since only an exact 1 counts as true.
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement xmlElement = xmlDoc.CreateElement("Configuration");
            xmlDoc.AppendChild(xmlElement);

            xmlElement = xmlDoc.CreateElement("LastSaved");
            // Written in the current culture's date format and read back with DateTime.Parse. The
            // file therefore round-trips only under a culture that can parse what was written.
            xmlElement.InnerText = config.LastSaved.ToString();
            xmlDoc.DocumentElement.AppendChild(xmlElement);

            xmlElement = xmlDoc.CreateElement("Vibrate");
            if (config.Vibrate)
                {
                xmlElement.InnerText = "1";
                }
            else
                {
                xmlElement.InnerText = "0";
                }
            xmlDoc.DocumentElement.AppendChild(xmlElement);

            xmlElement = xmlDoc.CreateElement("VibrateTime");
            xmlElement.InnerText = MyConfig.VibrateTime.ToString();
            xmlDoc.DocumentElement.AppendChild(xmlElement);

            xmlElement = xmlDoc.CreateElement("Sound");
            if (config.Sound)
                {
                xmlElement.InnerText = "1";
                }
            else
                {
                xmlElement.InnerText = "0";
                }
            xmlDoc.DocumentElement.AppendChild(xmlElement);

            xmlElement = xmlDoc.CreateElement("Key");
            xmlElement.InnerText = MyConfig.Key.ToString();
            xmlDoc.DocumentElement.AppendChild(xmlElement);

            xmlDoc.Save(CurrentApplicationPath + @"\" + configFile);

            }
        /// <summary>
        /// Throws if the file is missing, if an element is absent, if LastSaved is not a date, if
        /// VibrateTime is not a number, or if Key is not a GUID.
        /// </summary>
        public void LoadConfiguration()
            {
            MyConfig = new Configuration();

            XmlDocument xmlDoc = new XmlDocument();
            // A null resolver stops the loader from fetching any external DTD or entity that the
            // file refers to.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(CurrentApplicationPath + @"\" + configFile);

            XmlNode xmlNode;

            //Load LastSaved
            xmlNode = xmlDoc.SelectSingleNode("Configuration/LastSaved");
            // LastSaved is found by its full path under the root. The remaining settings use //
            // and take the first matching element anywhere in the document.
            MyConfig.LastSaved = DateTime.Parse(xmlNode.InnerText);

            //Load Vibrate
            xmlNode = xmlDoc.SelectSingleNode("//Vibrate");
            // Any text other than exactly 1 reads as false, including "true" or a 1 padded with
            // whitespace.
            MyConfig.Vibrate = (xmlNode.InnerText == "1");

            //Load VibrateTime
            xmlNode = xmlDoc.SelectSingleNode("//VibrateTime");
            MyConfig.VibrateTime = Convert.ToInt32(xmlNode.InnerText);

            //Load Sound
            xmlNode = xmlDoc.SelectSingleNode("//Sound");
            MyConfig.Sound = (xmlNode.InnerText == "1");

            //Load Key
            xmlNode = xmlDoc.SelectSingleNode("//Key");
            Guid gKey = new Guid(xmlNode.InnerText);
            MyConfig.Key = gKey;
            }

        protected void CreateDataDirectory()
            {
            // Directory.CreateDirectory does nothing if the folder already exists.
            System.IO.Directory.CreateDirectory(CurrentApplicationPath + "\\Data");
            }

        /// <summary>
        /// Creates the Data folder when it is missing and returns false for that call, so a second
        /// call returns true. False means the folder was just created, not that it is still absent.
        /// </summary>
        protected bool DoesDataDirectoryExists()
            {
            if (!System.IO.Directory.Exists(CurrentApplicationPath + "\\Data"))
                {
                CreateDataDirectory();
                return false;
                }
            else
                return true;
            }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
            {
            // Pulses the LED before the base close handling. Any exception from reloading the
            // settings escapes from the closing path.
            vibrateMe();
            base.OnClosing(e);
            }

        protected override void OnDeactivate(EventArgs e)
            {
            base.OnDeactivate(e);
            }
        #endregion

        #region Private Variables
        private Configuration _myConfig = null;
        #endregion

        }
    }
