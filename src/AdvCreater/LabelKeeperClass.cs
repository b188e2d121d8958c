/*
 * Holds a Windows Forms label's settings in fields so that a layout containing labels can be saved
 * to XML and rebuilt. The base class copies values between this object and a Label by matching
 * public property names through TypeDescriptor. CreateControl supplies the empty Label that
 * GetControl fills, and PostCopyProcedure runs last with nothing to add. Font, ForeColor and
 * BackColor travel through the public _xmlFont, _xmlForeColor and _xmlBackColor fields, while the
 * serializer skips Image and BackgroundImage.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;
using System.Drawing.Design;
namespace AdvCreater
{
    /// <summary>
    /// Keeper class.
    /// </summary>
    [Serializable()]
    public class LabelKeeperClass : ControlKeeperClass
    {

        /// <summary>
        /// Each field holds only what its property was last given. There is no validation or change
        /// notification.
        /// </summary>
        private bool _AutoSize;

        private bool _AutoEllipsis;

        private Image _BackgroundImage;

        private ImageLayout _BackgroundImageLayout;

        /// <summary>
        /// BorderStyle exists on Label and not on Button, so it appears only in this keeper. The
        /// copier finds it by name on the Label.
        /// </summary>
        private BorderStyle _BorderStyle;

        private FlatStyle _FlatStyle;

        /// <summary>
        /// Keeps whatever Image object the copier passes in. Its property is XmlIgnore, so it is
        /// lost in a save.
        /// </summary>
        private Image _Image;

        private int _ImageIndex;

        private string _ImageKey;

        private ContentAlignment _ImageAlign;

        private ImeMode _ImeMode;

        private bool _TabStop;

        private ContentAlignment _TextAlign;

        private string _Text;

        private bool _UseCompatibleTextRendering;

        private bool _UseMnemonic;

        private string _AccessibleDefaultActionDescription;

        private string _AccessibleDescription;

        private string _AccessibleName;

        private AccessibleRole _AccessibleRole;

        private bool _AllowDrop;

        private AnchorStyles _Anchor;

        private Point _AutoScrollOffset;

        /// <summary>
        /// Public so that XmlSerializer writes it. The BackColor property further down reads and
        /// writes only its channel members.
        /// </summary>
        public XMLForeColor _xmlBackColor; //This property will be serialized

        private Rectangle _Bounds;

        private bool _Capture;

        private bool _CausesValidation;

        private Size _ClientSize;

        private DockStyle _Dock;

        private bool _Enabled;

        /// <summary>
        /// Carries family name, size, style and unit for the XML, because the Font property is
        /// ignored by the serializer.
        /// </summary>
        public XmlFont _xmlFont; //This property will be serialized

        /// <summary>
        /// No conversion happens between units. Setting a 12-unit font in Pixel stores Size 12 and
        /// GraphicsUnit Pixel, and the getter returns a new Font with exactly those values rather
        /// than points.
        /// </summary>
        [XmlIgnore()]
        public Font Font
        {
            get
            {
                // A new Font object is made on every read.
                return new Font(this._xmlFont.FontFamily, this._xmlFont.Size,
                    this._xmlFont.Style, this._xmlFont.GraphicsUnit);
            }
            set
            {
                // Only the family's name is kept, so the family is resolved again by name when the
                // font is rebuilt.
                _xmlFont.FontFamily = value.FontFamily.Name;
                _xmlFont.GraphicsUnit = value.Unit;
                _xmlFont.Size = value.Size;
                _xmlFont.Style = value.Style;
            }
        }

        /// <summary>
        /// Public so that XmlSerializer writes it. ForeColor below splits into and rebuilds from
        /// its channels.
        /// </summary>
        public XMLForeColor _xmlForeColor; //This property will be serialized

        /// <summary>
        /// A named color loses its name on the way through, since only the four channels are kept.
        /// </summary>
        [XmlIgnore()]
        public Color ForeColor
        {
            get
            {
                return Color.FromArgb(this._xmlForeColor.Alpha, this._xmlForeColor.Red,
                    this._xmlForeColor.Green, this._xmlForeColor.Blue);
            }
            set
            {
                // A fully opaque red stores Alpha 255, Red 255, Green 0 and Blue 0, and the getter
                // rebuilds Color.FromArgb(255, 255, 0, 0).
                this._xmlForeColor.Alpha = value.A;
                this._xmlForeColor.Red = value.R;
                this._xmlForeColor.Green = value.G;
                this._xmlForeColor.Blue = value.B;
            }
        }

        /// <summary>
        /// The position and size fields overlap on a real Label. When they are copied back one by
        /// one, the last assigned wins.
        /// </summary>
        private int _Height;

        private bool _IsAccessible;

        private int _Left;

        private Point _Location;

        private Padding _Margin;

        private Size _MaximumSize;

        private Size _MinimumSize;

        private RightToLeft _RightToLeft;

        private Size _Size;

        private int _TabIndex;

        /// <summary>
        /// Typed as object, so it takes whatever the source label's Tag held.
        /// </summary>
        private object _Tag;

        private int _Top;

        private bool _UseWaitCursor;

        private bool _Visible;

        private int _Width;

        private Padding _Padding;
        /// <summary>
        /// Parameterless public constructor, as XmlSerializer requires. Fields start at their
        /// defaults, so Visible and Enabled read false and Text reads null until filled.
        /// </summary>
        public LabelKeeperClass()
        {

        }

        /// <summary>
        /// Creates the label control.
        /// </summary>
        /// <returns>Returns turbo-constructed control. Keeper properties are null.</returns>
        public override Control CreateControl()
        {
            // Returns a Label with default settings. The stored values are applied afterwards by
            // the base copier inside GetControl.
            return new Label();
        }

        /// <summary>
        /// Post-copy method.
        /// </summary>
        /// <param name="ControlToCopyTo">Control to copy to.</param>
        public override void PostCopyProcedure(Control ControlToCopyTo)
        {
            
        }

        #region Properties
        /// <summary>
        /// Property names and types must match Label's own properties exactly, since the copier
        /// looks them up case-sensitively and skips mismatches without error. On a Label, AutoSize
        /// true makes the control fit its text, so a copied Size, Width or Height may be replaced
        /// by the fitted size.
        /// </summary>
        public bool AutoSize
        {
            get
            {
                return this._AutoSize;
            }
            set
            {
                this._AutoSize = value;
            }
        }
        public bool AutoEllipsis
        {
            get
            {
                return this._AutoEllipsis;
            }
            set
            {
                this._AutoEllipsis = value;
            }
        }
        /// <summary>
        /// Skipped by the serializer. Only the layout value below it is saved.
        /// </summary>
        [XmlIgnore()]
        public Image BackgroundImage
        {
            get
            {
                return this._BackgroundImage;
            }
            set
            {
                this._BackgroundImage = value;
            }
        }
        public ImageLayout BackgroundImageLayout
        {
            get
            {
                return this._BackgroundImageLayout;
            }
            set
            {
                this._BackgroundImageLayout = value;
            }
        }
        public BorderStyle BorderStyle
        {
            get
            {
                return this._BorderStyle;
            }
            set
            {
                this._BorderStyle = value;
            }
        }
        public FlatStyle FlatStyle
        {
            get
            {
                return this._FlatStyle;
            }
            set
            {
                this._FlatStyle = value;
            }
        }
        /// <summary>
        /// Skipped by the serializer, with no field carrying the picture into XML.
        /// </summary>
        [XmlIgnore()]
        public Image Image
        {
            get
            {
                return this._Image;
            }
            set
            {
                this._Image = value;
            }
        }
        /// <summary>
        /// Kept as a plain number together with ImageKey. This keeper stores no image list for them
        /// to point into.
        /// </summary>
        public int ImageIndex
        {
            get
            {
                return this._ImageIndex;
            }
            set
            {
                this._ImageIndex = value;
            }
        }
        public string ImageKey
        {
            get
            {
                return this._ImageKey;
            }
            set
            {
                this._ImageKey = value;
            }
        }
        public ContentAlignment ImageAlign
        {
            get
            {
                return this._ImageAlign;
            }
            set
            {
                this._ImageAlign = value;
            }
        }
        public ImeMode ImeMode
        {
            get
            {
                return this._ImeMode;
            }
            set
            {
                this._ImeMode = value;
            }
        }
        public bool TabStop
        {
            get
            {
                return this._TabStop;
            }
            set
            {
                this._TabStop = value;
            }
        }
        public ContentAlignment TextAlign
        {
            get
            {
                return this._TextAlign;
            }
            set
            {
                this._TextAlign = value;
            }
        }
        /// <summary>
        /// Caption as read from the label. With UseMnemonic true, an ampersand in it marks an
        /// access key on the rebuilt label.
        /// </summary>
        public string Text
        {
            get
            {
                return this._Text;
            }
            set
            {
                this._Text = value;
            }
        }
        public bool UseCompatibleTextRendering
        {
            get
            {
                return this._UseCompatibleTextRendering;
            }
            set
            {
                this._UseCompatibleTextRendering = value;
            }
        }
        public bool UseMnemonic
        {
            get
            {
                return this._UseMnemonic;
            }
            set
            {
                this._UseMnemonic = value;
            }
        }
        public string AccessibleDefaultActionDescription
        {
            get
            {
                return this._AccessibleDefaultActionDescription;
            }
            set
            {
                this._AccessibleDefaultActionDescription = value;
            }
        }
        public string AccessibleDescription
        {
            get
            {
                return this._AccessibleDescription;
            }
            set
            {
                this._AccessibleDescription = value;
            }
        }
        public string AccessibleName
        {
            get
            {
                return this._AccessibleName;
            }
            set
            {
                this._AccessibleName = value;
            }
        }
        public AccessibleRole AccessibleRole
        {
            get
            {
                return this._AccessibleRole;
            }
            set
            {
                this._AccessibleRole = value;
            }
        }
        public bool AllowDrop
        {
            get
            {
                return this._AllowDrop;
            }
            set
            {
                this._AllowDrop = value;
            }
        }
        public AnchorStyles Anchor
        {
            get
            {
                return this._Anchor;
            }
            set
            {
                this._Anchor = value;
            }
        }
        public Point AutoScrollOffset
        {
            get
            {
                return this._AutoScrollOffset;
            }
            set
            {
                this._AutoScrollOffset = value;
            }
        }
        /// <summary>
        /// A Label without its own back color reports its parent's. That inherited value is what
        /// gets stored here and later set explicitly on the rebuilt label.
        /// </summary>
        [XmlIgnore()]
        public Color BackColor
        {
            get
            {
                return Color.FromArgb(this._xmlBackColor.Alpha, this._xmlBackColor.Red,
                    this._xmlBackColor.Green, this._xmlBackColor.Blue);
            }
            set
            {
                this._xmlBackColor.Alpha = value.A;
                this._xmlBackColor.Red = value.R;
                this._xmlBackColor.Green = value.G;
                this._xmlBackColor.Blue = value.B;
            }
        }
        public Rectangle Bounds
        {
            get
            {
                return this._Bounds;
            }
            set
            {
                this._Bounds = value;
            }
        }
        public bool Capture
        {
            get
            {
                return this._Capture;
            }
            set
            {
                this._Capture = value;
            }
        }
        public bool CausesValidation
        {
            get
            {
                return this._CausesValidation;
            }
            set
            {
                this._CausesValidation = value;
            }
        }
        public Size ClientSize
        {
            get
            {
                return this._ClientSize;
            }
            set
            {
                this._ClientSize = value;
            }
        }
        public DockStyle Dock
        {
            get
            {
                return this._Dock;
            }
            set
            {
                this._Dock = value;
            }
        }
        public bool Enabled
        {
            get
            {
                return this._Enabled;
            }
            set
            {
                this._Enabled = value;
            }
        }
        public int Height
        {
            get
            {
                return this._Height;
            }
            set
            {
                this._Height = value;
            }
        }
        public bool IsAccessible
        {
            get
            {
                return this._IsAccessible;
            }
            set
            {
                this._IsAccessible = value;
            }
        }
        public int Left
        {
            get
            {
                return this._Left;
            }
            set
            {
                this._Left = value;
            }
        }
        /// <summary>
        /// Holds Left and Top together. A label copied while at (8, 40) stores Left 8, Top 40 and
        /// Location (8, 40).
        /// </summary>
        public Point Location
        {
            get
            {
                return this._Location;
            }
            set
            {
                this._Location = value;
            }
        }
        public Padding Margin
        {
            get
            {
                return this._Margin;
            }
            set
            {
                this._Margin = value;
            }
        }
        public Size MaximumSize
        {
            get
            {
                return this._MaximumSize;
            }
            set
            {
                this._MaximumSize = value;
            }
        }
        public Size MinimumSize
        {
            get
            {
                return this._MinimumSize;
            }
            set
            {
                this._MinimumSize = value;
            }
        }
        public RightToLeft RightToLeft
        {
            get
            {
                return this._RightToLeft;
            }
            set
            {
                this._RightToLeft = value;
            }
        }
        /// <summary>
        /// Pairs with Width and Height. A 100 by 15 label stores Size (100, 15), Width 100 and
        /// Height 15.
        /// </summary>
        public Size Size
        {
            get
            {
                return this._Size;
            }
            set
            {
                this._Size = value;
            }
        }
        public int TabIndex
        {
            get
            {
                return this._TabIndex;
            }
            set
            {
                this._TabIndex = value;
            }
        }
        public object Tag
        {
            get
            {
                return this._Tag;
            }
            set
            {
                this._Tag = value;
            }
        }
        public int Top
        {
            get
            {
                return this._Top;
            }
            set
            {
                this._Top = value;
            }
        }
        public bool UseWaitCursor
        {
            get
            {
                return this._UseWaitCursor;
            }
            set
            {
                this._UseWaitCursor = value;
            }
        }
        /// <summary>
        /// Control.Visible reports whether the label is actually shown, so a label on a form not
        /// yet displayed can be stored as false.
        /// </summary>
        public bool Visible
        {
            get
            {
                return this._Visible;
            }
            set
            {
                this._Visible = value;
            }
        }
        public int Width
        {
            get
            {
                return this._Width;
            }
            set
            {
                this._Width = value;
            }
        }
        /// <summary>
        /// Padding spaces the text inside the label, while Margin above spaces the label from its
        /// neighbours in layout containers.
        /// </summary>
        public Padding Padding
        {
            get
            {
                return this._Padding;
            }
            set
            {
                this._Padding = value;
            }
        }
        #endregion
    }
}
