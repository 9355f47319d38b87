/*
 * Embeds the MSXML2 server-side HTTP request interface as a local COM type that declares only the
 * members used here. A request follows the usual order: open with method and URL, set headers,
 * send a body, then read status and responseText.
 */
using System;
using System.Runtime.InteropServices;
using MSXML2;

namespace MSXML2
{
    /// <summary>
    /// ComImport with TypeIdentifier makes this interface equivalent to the type library's
    /// interface with the same GUID.
    /// </summary>
    [ComImport, Guid("2E01311B-C322-4B0A-BD77-B90CFDC8DCE7")]
    [TypeIdentifier]
    public interface IServerXMLHTTPRequest2 : IServerXMLHTTPRequest
    {
        #region Original.ServerXMLHTTPRequest
        /// <summary>
        /// Each member keeps its dispatch ID so late-bound calls reach the matching COM member; new
        /// hides the base interface's declaration.
        /// </summary>
        [DispId(1)]
        new void open([In] [MarshalAs(UnmanagedType.BStr)] string bstrMethod, [In] [MarshalAs(UnmanagedType.BStr)] string bstrUrl, [In, Optional, MarshalAs(UnmanagedType.Struct)] object varAsync, [In, Optional, MarshalAs(UnmanagedType.Struct)] object bstrUser, [In, Optional, MarshalAs(UnmanagedType.Struct)] object bstrPassword);

        [DispId(2)]
        new void setRequestHeader([In] [MarshalAs(UnmanagedType.BStr)] string bstrHeader, [In] [MarshalAs(UnmanagedType.BStr)] string bstrValue);

        [DispId(5)]
        new void send([In, Optional, MarshalAs(UnmanagedType.Struct)] object varBody);

        [DispId(7)]
        new int status { [DispId(7)] get; }

        [DispId(10)]
        new string responseText { [DispId(10)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// Timeouts for name resolution, connect, send and receive, in that argument order.
        /// </summary>
        [DispId(15)]
        new void setTimeouts([In] int resolveTimeout, [In] int connectTimeout, [In] int sendTimeout, [In] int receiveTimeout);

        #endregion
    }
}
