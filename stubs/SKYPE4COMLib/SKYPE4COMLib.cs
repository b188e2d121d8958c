//Stand-in for the Skype4COM interop library (Interop.SKYPE4COMLib.dll),
//holding only the types that src/EventClass.cs names.
namespace SKYPE4COMLib
{
    /// <summary>
    /// Skype call.
    /// </summary>
    public interface Call
    {
    }

    /// <summary>
    /// Attachment status of the Skype client.
    /// </summary>
    public enum TAttachmentStatus
    {
    }
}
