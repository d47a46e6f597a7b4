using System;

namespace UDPSocket
{
    /// <summary>
    /// Delegate to handle the errors
    /// </summary>
    public delegate void OnErrorDelegate(object sender, OnErrorArgs Args);
}
