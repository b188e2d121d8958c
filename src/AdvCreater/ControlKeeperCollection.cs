using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using System.Drawing;
using System.Net;

namespace AdvCreater
{
    /// <summary>
    /// Base collection container for ControlKeeper.
    /// </summary>
    [XmlInclude(typeof(Bitmap))]
    [XmlInclude(typeof(ControlKeeperClass))]
    [XmlInclude(typeof(LabelKeeperClass))]
    [XmlInclude(typeof(MemoryStream))]
    [XmlInclude(typeof(PictureBoxKeeperClass))]
    [XmlInclude(typeof(ButtonKeeperClass))]
    [XmlInclude(typeof(XmlFont))]
    [XmlInclude(typeof(XMLForeColor))]
    public class ControlKeeperCollection
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public ControlKeeperCollection()
        {
            _controlCollection = new List<ControlKeeperClass>();
        }

        /// <summary>
        /// Collection of base controls.
        /// </summary>
        private List<ControlKeeperClass> _controlCollection;

        /// <summary>
        /// Collection of base controls.
        /// </summary>
        public List<ControlKeeperClass> ControlCollection
        {
            get { return _controlCollection; }
            set { _controlCollection = value; }
        }

        /// <summary>
        /// Container width.
        /// </summary>
        public int _controlContainerWidth;

        /// <summary>
        /// Container height.
        /// </summary>
        public int _controlContainerHeight;

        /// <summary>
        /// Color for control container.
        /// </summary>
        public XMLForeColor _backgroundColor;

        /// <summary>
        /// Serializes base control collection.
        /// </summary>
        /// <param name="Path">Path to serialize to.</param>
        public void SerializeCollection(string Path)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(ControlKeeperCollection));
            // StreamWriter replaces any existing file at Path. Errors are thrown to the caller,
            // unlike the Deserialize methods, which return null; the finally block still releases
            // the file.
            TextWriter textWriter = new StreamWriter(Path);
            try
            {
                serializer.Serialize(textWriter, this);
            }
            finally
            {
                textWriter.Close();
            }
        }

        /// <summary>
        /// Deserializes ControlKeeperCollection from local file.
        /// </summary>
        /// <param name="Path">Path to deserialize from.</param>
        /// <returns>Returns an object of class ControlKeeperCollection or NULL if failed to deserialize.</returns>
        public static ControlKeeperCollection DeserializeFromLocalFile(string Path)
        {
            // Callers must expect null for a missing or unreadable file and for malformed XML.
            try
            {
                TextReader textReader = new StreamReader(Path);
                ControlKeeperCollection ControlKeeperCollectionToReturn = DeserializeFromTextReader(textReader);
                textReader.Close();
                
                return ControlKeeperCollectionToReturn;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Deserializes ControlKeeperCollection from external URL.
        /// </summary>
        /// <param name="URL">Path to deserialize from.</param>
        /// <returns>Returns an object of class ControlKeeperCollection or NULL if failed to deserialize.</returns>
        public static ControlKeeperCollection DeserializeFromURL(string URL)
        {
            try
            {
                //Create the web request  
                Uri remoteUri = new Uri(URL);
                // The cast yields null for non-HTTP schemes, so ftp or file addresses fail on
                // GetResponse and end as null. HTTP error statuses raise WebException and also
                // give null.
                HttpWebRequest request = WebRequest.Create(remoteUri) as HttpWebRequest;

                //Get response from URL  
                using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
                {
                    //Convert response to text reader
                    StreamReader sr = new StreamReader(response.GetResponseStream());
                    // Deserialization finishes before the using block disposes the response.
                    return DeserializeFromTextReader(sr);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Deserializes control collection from a string.
        /// </summary>
        /// <param name="FromText">String to deserialize from.</param>
        /// <returns>Returns an object of class ControlKeeperCollection or NULL if failed to deserialize.</returns>
        private static ControlKeeperCollection DeserializeFromTextReader(TextReader FromText)
        {
            // This type list must match the XmlInclude list on the class. A new keeper type also
            // has to go into the switch in GetControlsCollectionFromContainer; otherwise it cannot
            // be read, written or captured.
            XmlSerializer ser = new XmlSerializer(typeof(ControlKeeperCollection), new Type[] {
                typeof(LabelKeeperClass),
                typeof(PictureBoxKeeperClass),
                typeof(ButtonKeeperClass),
                typeof(XmlFont),
                typeof(ControlKeeperClass),
                typeof(Bitmap),
                typeof(MemoryStream),
                typeof(XMLForeColor)});
            try
            {
                // XmlSerializer reports bad XML as InvalidOperationException, which becomes null
                // here.
                return (ControlKeeperCollection)ser.Deserialize(FromText);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Constructs control collection from container.
        /// </summary>
        /// <param name="ControlsContainer">Container to take controls from.</param>
        public void GetControlsCollectionFromContainer(Control ControlsContainer, Dictionary<string, string> ClickLinks)
        {
            // Cleared first so that repeated captures do not pile up duplicates.
            _controlCollection.Clear();

            _controlContainerWidth = ControlsContainer.Width;
            _controlContainerHeight = ControlsContainer.Height;

            //Taking backcolor
            _backgroundColor.Alpha = ControlsContainer.BackColor.A;
            _backgroundColor.Red = ControlsContainer.BackColor.R;
            _backgroundColor.Green = ControlsContainer.BackColor.G;
            _backgroundColor.Blue = ControlsContainer.BackColor.B;

            ControlKeeperClass keeper;

            // Only direct children are captured; controls nested inside panels or group boxes are
            // not reached.
            foreach (Control Control in ControlsContainer.Controls)
            {
                // Matching is by exact type name. A subclass of Button with another name is
                // skipped, and any type named Label, PictureBox or Button is taken regardless of
                // namespace. Other types are dropped without notice.
                switch (Control.GetType().Name)
                {
                    case "Label":
                        keeper = new LabelKeeperClass();
                        keeper.CopyPropertiesFromControl(Control, ClickLinks);
                        _controlCollection.Add(keeper);
                        break;
                    case "PictureBox":
                        keeper = new PictureBoxKeeperClass();
                        keeper.CopyPropertiesFromControl(Control, ClickLinks);
                        _controlCollection.Add(keeper);
                        break;
                    case "Button":
                        keeper = new ButtonKeeperClass();
                        keeper.CopyPropertiesFromControl(Control, ClickLinks);
                        _controlCollection.Add(keeper);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Imports control collection to container.
        /// </summary>
        /// <param name="ControlContainer">Container to put controls in.</param>
        public void SetControlsCollectionToContainer(Control ControlContainer)
        {
            ControlContainer.Controls.Clear();

            // The container is sized before children are added, so anchored children take their
            // distances from the restored size.
            ControlContainer.Width = this._controlContainerWidth;

            ControlContainer.Height = this._controlContainerHeight;
            
            ControlContainer.BackColor = Color.FromArgb(_backgroundColor.Alpha, _backgroundColor.Red,
                _backgroundColor.Green, _backgroundColor.Blue);

            // Keepers are added in saved order, so each control returns to its captured index, and
            // with it its z-order, in Controls.
            foreach (ControlKeeperClass keeper in _controlCollection)
            {
                ControlContainer.Controls.Add(keeper.GetControl());
            }
        }

        /// <summary>
        /// Adds click URL to single control in collection.
        /// </summary>
        /// <param name="ControlName">Control name to add to.</param>
        /// <param name="ClickLink">Click link to add.</param>
        /// <returns>Returns true if success.</returns>
        public bool AddClickLink(string ControlName, string ClickLink)
        {
            // The first keeper with this name wins, compared case-sensitively. The link only
            // affects controls built by later GetControl calls.
            foreach (ControlKeeperClass keeper in this.ControlCollection)
            {
                if (keeper.Name == ControlName)
                {
                    keeper.ClickURL = ClickLink;
                    return true;
                }
            }

            // No keeper had the name, which includes an empty collection.
            return false;
        }

        /// <summary>
        /// Gets the stream reader to remote address.
        /// </summary>
        /// <param name="URL">URL for the stream reader.</param>
        /// <returns>Stream object of type StreamReader.</returns>
        private StreamReader GetStream(string URL)
        {
            //Create the web request  
            Uri remoteUri = new Uri(URL);
            HttpWebRequest request = WebRequest.Create(remoteUri) as HttpWebRequest;

            //Get response from URL  
            HttpWebResponse response = request.GetResponse() as HttpWebResponse;

            //Convert response to text reader
            return new StreamReader(response.GetResponseStream());
        }
    }
}
