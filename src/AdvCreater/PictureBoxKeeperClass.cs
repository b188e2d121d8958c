/*
 * A serializable record of PictureBox settings that keeps each value in a plain field rather than
 * in a live control. Most properties simply read and write their backing field. Color and Font
 * cannot be written by XmlSerializer, so they are held in the public struct fields of type
 * XMLForeColor and XmlFont, and the Color and Font properties are marked XmlIgnore and convert to
 * and from those structs. BackgroundImage is XmlIgnore as well, so it lives only in memory.
 * CreateControl supplies an empty PictureBox, and PostCopyProcedure adds no step after copying.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;

namespace AdvCreater
{ 
    [Serializable]
    public class PictureBoxKeeperClass : ControlKeeperClass
{
    private bool _AllowDrop;
    private BorderStyle _BorderStyle;
    private bool _CausesValidation;
    /// <summary>
    /// Public so that XmlSerializer writes the four channels. Until ForeColor is set or the object
    /// is deserialized, every channel is zero and ForeColor reads back as fully transparent black.
    /// </summary>
    public XMLForeColor _xmlForeColor;
    /// <summary>
    /// Public so that XmlSerializer writes the family name, unit, size and style. Read Font only
    /// after this struct is filled, through the Font setter or deserialization: its default has no
    /// family name and a Size of zero, which the Font constructor rejects.
    /// </summary>
    public XmlFont _xmlFont;
    private string _ImageLocation;
    private ImeMode _ImeMode;
    private RightToLeft _RightToLeft;
    private PictureBoxSizeMode _SizeMode;
    private bool _TabStop;
    private int _TabIndex;
    private string _Text;
    private bool _WaitOnLoad;
    private string _AccessibleDefaultActionDescription;
    private string _AccessibleDescription;
    private string _AccessibleName;
    private AccessibleRole _AccessibleRole;
    private AnchorStyles _Anchor;
    private bool _AutoSize;
    private Point _AutoScrollOffset;
    /// <summary>
    /// Holds BackColor in the same four-channel form as _xmlForeColor. It shares that struct type
    /// even though it stores the background color.
    /// </summary>
    public XMLForeColor _xmlBackColor;
    /// <summary>
    /// Never reaches the XML output, because its property is XmlIgnore.
    /// </summary>
    private Image _BackgroundImage;
    private ImageLayout _BackgroundImageLayout;
    /// <summary>
    /// Bounds, Location, Size, Left, Top, Width, Height and ClientSize are stored separately.
    /// Setting one here does not update the others, so a caller has to keep them consistent.
    /// </summary>
    private Rectangle _Bounds;
    private bool _Capture;
    private Size _ClientSize;
    private DockStyle _Dock;
    private bool _Enabled;
    private int _Height;
    private bool _IsAccessible;
    private int _Left;
    private Point _Location;
    private System.Windows.Forms.Padding _Margin;
    private Size _MaximumSize;
    private Size _MinimumSize;
    private Size _Size;
    private object _Tag;
    private int _Top;
    private bool _UseWaitCursor;
    private bool _Visible;
    private int _Width;
    private System.Windows.Forms.Padding _Padding;
    public PictureBoxKeeperClass()
    {
    }

    /// <summary>
    /// Returns a new PictureBox with default settings. None of the stored values are applied here.
    /// </summary>
    public override Control CreateControl()
    {
        return new PictureBox();
    }

        /// <summary>
        /// Intentionally empty, so a PictureBox needs no extra step after its values are copied.
        /// </summary>
        public override void PostCopyProcedure(Control ControlToCopyTo) { 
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
    /// <summary>
    /// Rebuilt from the stored channels on every read. Setting Color.FromArgb(255, 10, 20, 30)
    /// stores Alpha 255, Red 10, Green 20 and Blue 30. A named color such as Color.Red comes back
    /// with the same ARGB value but as an unnamed Color, so Color equality with the original is
    /// false.
    /// </summary>
    [XmlIgnore]
    public Color ForeColor
    {
        get
        {
            // Color.FromArgb throws if any channel is outside 0 to 255. Because the channels are
            // plain ints, an out-of-range value in the XML only fails here.
            return Color.FromArgb(this._xmlForeColor.Alpha, this._xmlForeColor.Red, this._xmlForeColor.Green, this._xmlForeColor.Blue);
        }
        set
        {
            this._xmlForeColor.Alpha = value.A;
            this._xmlForeColor.Red = value.R;
            this._xmlForeColor.Green = value.G;
            this._xmlForeColor.Blue = value.B;
        }
    }
    /// <summary>
    /// Every read builds a new Font, which the caller must dispose. The setter keeps only the
    /// family name, unit, size and style, so any other detail of the assigned Font is lost.
    /// </summary>
    [XmlIgnore]
    public Font Font
    {
        get
        {
            return new Font(this._xmlFont.FontFamily, this._xmlFont.Size, this._xmlFont.Style, this._xmlFont.GraphicsUnit);
        }
        set
        {
            // Stores just the family name, and the getter looks the family up again by that name.
            this._xmlFont.FontFamily = value.FontFamily.Name;
            this._xmlFont.GraphicsUnit = value.Unit;
            this._xmlFont.Size = value.Size;
            this._xmlFont.Style = value.Style;
        }
    }
    public string ImageLocation
    {
        get
        {
            return this._ImageLocation;
        }
        set
        {
            this._ImageLocation = value;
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
    public PictureBoxSizeMode SizeMode
    {
        get
        {
            return this._SizeMode;
        }
        set
        {
            this._SizeMode = value;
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
    public bool WaitOnLoad
    {
        get
        {
            return this._WaitOnLoad;
        }
        set
        {
            this._WaitOnLoad = value;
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
            AccessibleRole result = this._AccessibleRole;
            return result;
        }
        set
        {
            this._AccessibleRole = value;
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
    /// Works like ForeColor but on _xmlBackColor. Before it is set, it also reads back as
    /// transparent black.
    /// </summary>
    [XmlIgnore]
    public Color BackColor
    {
        get
        {
            return Color.FromArgb(this._xmlBackColor.Alpha, this._xmlBackColor.Red, this._xmlBackColor.Green, this._xmlBackColor.Blue);
        }
        set
        {
            this._xmlBackColor.Alpha = value.A;
            this._xmlBackColor.Red = value.R;
            this._xmlBackColor.Green = value.G;
            this._xmlBackColor.Blue = value.B;
        }
    }
    /// <summary>
    /// Excluded from XML, so this value is lost after serializing and deserializing.
    /// </summary>
    [XmlIgnore]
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
    public System.Windows.Forms.Padding Margin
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
    /// <summary>
    /// Typed as object, so XmlSerializer can only write a value whose runtime type it knows.
    /// </summary>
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
    public System.Windows.Forms.Padding Padding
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
}
}
