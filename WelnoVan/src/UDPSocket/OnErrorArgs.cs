// The EventArgs type that OnErrorDelegate names.
using System;

namespace UDPSocket
{
    /// <summary>
    /// Arguments of an error raised through OnErrorDelegate.
    /// </summary>
    public class OnErrorArgs : EventArgs
    {
    }
}
