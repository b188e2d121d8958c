/*
 * Declares delegate signatures for callbacks that receive text, a pair of strings, a status
 * string, an Item, a SKYPE4COMLib call, or an attachment status.
 */
using System.Windows.Forms;
using System.Xml.Serialization;

//delegates
public delegate void TextHandler(string text);
public delegate void TextPairHandler(string first, string second);
public delegate void StatusTextHandler(string status);
public delegate void TextPairNotifier(string first, string second);
public delegate void ItemHandler(Item item);
public delegate void CallHandler(SKYPE4COMLib.Call call);
public delegate void AttachmentStatusHandler(SKYPE4COMLib.TAttachmentStatus status);
