/*
 * Declares P/Invoke entry points into the Windows smart card API in WinSCard.dll, along with the
 * reader-state struct that status polling fills in. A caller first establishes a context, then
 * passes the resulting handle to the reader listing, connect and status-change calls. It finishes
 * by disconnecting the card and releasing the context.
 */
using System;
using System.Runtime.InteropServices;

namespace CYVETO.WinControls.Crypto.UI
{
    public static class ManagedSmartCardHelper
    {
        /// <summary>
        /// phContext is a raw pointer, so the caller must supply memory that the API writes the new
        /// context handle into.
        /// </summary>
        [DllImport("WinSCard.dll", SetLastError = true)]
        internal static extern int SCardEstablishContext(uint dwScope, IntPtr pvReserved1, IntPtr pvReserved2, IntPtr phContext);

        [DllImport("WinSCard.dll")]
        public static extern int SCardReleaseContext(uint phContext);

        /// <summary>
        /// phCard and pdwActiveProtocol are raw pointers, so the caller allocates space for the
        /// card handle and the chosen protocol and reads them back after the call.
        /// </summary>
        [DllImport("WinSCard.dll", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern int SCardConnect(uint hContext, [MarshalAs(UnmanagedType.LPTStr)] string szReader, uint dwShareMode, uint dwPreferredProtocols, IntPtr phCard, IntPtr pdwActiveProtocol);

        [DllImport("WinSCard.dll")]
        public static extern int SCardDisconnect(uint hCard, uint Disposition);

        /// <summary>
        /// The array is marshalled both ways so the updated event state and ATR are copied back
        /// into the caller's elements; cReaders gives how many entries the API reads.
        /// </summary>
        [DllImport("WinSCard.dll", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern int SCardGetStatusChange(uint hContext, uint dwTimeout, [In, Out] SCard_ReaderState[] rgReaderStates, uint cReaders);

        /// <summary>
        /// CharSet.Auto matches the Auto imports above, so m_szReader is marshalled with the same
        /// string width as the reader names passed to those calls.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct SCard_ReaderState
        {
            public string m_szReader;
            public IntPtr m_pvUserData;
            public uint m_dwCurrentState; //'Current state of reader at time of call.
            public uint m_dwEventState; //'State of reader after state changes.
            public uint m_cbAtr; //'Number of bytes in the returned ATR.
            /// <summary>
            /// The ATR buffer is fixed at 36 bytes; m_cbAtr says how many are valid.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 36)]
            public byte[] m_rgbAtr; //'Atr of inserted card.
        }

        [DllImport("WinSCard.dll")]
        public static extern int SCardListReaderGroups(UIntPtr hContext, ref string cGroups, ref int nStringSize);

        /// <summary>
        /// The reader list comes back through an untyped pointer, and its length is reported
        /// through pcchReaders, so the caller reads it from unmanaged memory.
        /// </summary>
        [DllImport("WinSCard.dll")]
        public static extern int SCardListReaders(uint hContext, [MarshalAs(UnmanagedType.LPTStr)] string mszGroups, IntPtr mszReaders, out uint pcchReaders);

        /// <summary>
        /// Releases memory that the API itself allocated.
        /// </summary>
        [DllImport("WinSCard.dll")]
        public static extern int SCardFreeMemory(UIntPtr hContext, IntPtr cResourceToFree);

        [DllImport("WinSCard.dll")]
        public static extern int SCardGetAttrib(UIntPtr hContext, uint dwAttrId, ref byte[] bytRecvAttr, ref int nRecLen);
    }
}
