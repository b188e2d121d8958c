using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

namespace AdvCreater
{
    /// <summary>
    /// Parental keeper class for serialization of controls.
    /// </summary>
    public abstract class ControlKeeperClass
    {
        /// <summary>
        /// Name is copied like any other property. It is also the key for click links, both in
        /// CopyPropertiesFromControl and in ControlKeeperCollection.AddClickLink.
        /// </summary>
        private string _name;

        /// <summary>
        /// Name of the control.
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        /// <summary>
        /// URL for OnClick event.
        /// </summary>
        public string _clickUrl;

        /// <summary>
        /// URL for OnClick event.
        /// </summary>
        public string ClickURL
        {
            get
            {
                return _clickUrl;
            }
            set
            {
                _clickUrl = value;
            }
        }
        /// <summary>
        /// Opens the click URL.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgument.</param>
        public void OnClick(object sender, EventArgs e)
        {
            // An empty or missing link means the click does nothing.
            if (_clickUrl != String.Empty
                && _clickUrl != null)
            {
                Uri clickUri;
                // Only absolute http or https addresses are launched. Relative paths, file
                // addresses and other schemes are ignored without notice.
                if (Uri.TryCreate(_clickUrl, UriKind.Absolute, out clickUri)
                    && (clickUri.Scheme == Uri.UriSchemeHttp || clickUri.Scheme == Uri.UriSchemeHttps))
                {
                    // On Unix the URL is handed to xdg-open; elsewhere the URL string itself goes
                    // to Process.Start.
                    if (Environment.OSVersion.Platform == PlatformID.Unix)
                    {
                        System.Diagnostics.Process.Start("xdg-open", _clickUrl);
                    }
                    else
                    {
                        System.Diagnostics.Process.Start(_clickUrl);
                    }
                }
            }
        }

        /// <summary>
        /// Abstract method, must be realized in heir class.
        /// </summary>
        /// <returns>Returns turbo-constructed control. Keeper properties are null.</returns>
        public abstract Control CreateControl();

        /// <summary>
        /// Abstract method, must be realized in heir class.
        /// </summary>
        /// <param name="ControlToCopyTo">Control to copy to.</param>
        public abstract void PostCopyProcedure(Control ControlToCopyTo);

        /// <summary>
        /// Copies control properties to keeper object properties.
        /// </summary>
        /// <param name="ControlToKeep">Control to keep.</param>
        public void CopyPropertiesFromControl(Control ControlToKeep, Dictionary<string, string> ClickLinks)
        {
            // A control whose name is not in ClickLinks ends with a null click URL, because
            // TryGetValue writes null on a miss. A null ClickLinks throws inside the try and
            // leaves the earlier URL in place.
            try
            {
                PropertyDescriptorCollection _sourceProps = TypeDescriptor.GetProperties(ControlToKeep);
                PropertyDescriptorCollection _copyToProps = TypeDescriptor.GetProperties(this);
                PropertyDescriptor foundProperty;

                foreach (PropertyDescriptor propertyToCopy in _copyToProps)
                {
                    // Names are compared case-sensitively. Keeper properties with no match on the
                    // control, such as ClickURL, are skipped.
                    foundProperty = _sourceProps.Find(propertyToCopy.Name, false);

                    if (foundProperty != null)
                    {
                        // Failed assignments are skipped one at a time, so one bad property does
                        // not stop the rest.
                        try
                        {
                            propertyToCopy.SetValue(this, foundProperty.GetValue(ControlToKeep));
                        }
                        catch (Exception)
                        {
                            //Skip unreal assignment
                        }
                    }
                }

                //Taking click link
                ClickLinks.TryGetValue(ControlToKeep.Name, out this._clickUrl);
            }
            catch (Exception)
            {
                //Skip unreal assignment
            }
        }
        /// <summary>
        /// Copies keeper properties to control properties.
        /// </summary>
        /// <param name="Control">Control to copy to.</param>
        private void CopyPropertiesToControl(Control Control)
        {
            // PostCopyProcedure runs last so a derived keeper can override copied values. Any
            // exception from it is swallowed like the rest.
            try
            {
                PropertyDescriptorCollection _copyToProps = TypeDescriptor.GetProperties(Control);
                PropertyDescriptorCollection _sourceProps = TypeDescriptor.GetProperties(this);
                PropertyDescriptor foundProperty;

                // Font, ForeColor and BackColor are copied here too, since XmlIgnore does not hide
                // them from TypeDescriptor.
                foreach (PropertyDescriptor propertyToCopy in _sourceProps)
                {
                    foundProperty = _copyToProps.Find(propertyToCopy.Name, false);

                    if (foundProperty != null)
                    {
                        try
                        {
                            foundProperty.SetValue(Control, propertyToCopy.GetValue(this));
                        }
                        catch (Exception)
                        {
                            //Skip unreal assignment
                        }
                    }
                }

                //if it also has assigned click link.
                if (_clickUrl != String.Empty
                    && _clickUrl != null)
                {
                    // The handler and the hand cursor are added only when a link exists, once for
                    // each control built.
                    Control.Click += new EventHandler(OnClick);
                    Control.Cursor = Cursors.Hand;
                }

                //Perform finalizing procedure.
                PostCopyProcedure(Control);
            }
            catch (Exception)
            {
                //Skip unreal assignment
            }
        }

        /// <summary>
        /// Returns the control with copied parameters from Keeper class to new control.
        /// </summary>
        /// <returns>Returns the constructed control.</returns>
        public Control GetControl()
        {
            // The control is returned even if copying failed partway.
            Control ControlToReturn = this.CreateControl();
            CopyPropertiesToControl(ControlToReturn);
            return ControlToReturn;
        }
    }
}
