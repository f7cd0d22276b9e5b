/*
 * Exposes winscard.dll entry points and the reader-state struct that SCardGetStatusChange reads
 * and writes. The context handle from SCardEstablishContext goes to the other calls, and
 * SCardReleaseContext ends it. Some declarations take that handle as UIntPtr and others as IntPtr.
 */
using System;
using System.Runtime.InteropServices;

namespace CYVETO.Text.UI
{
    /// <summary>
    /// P/Invoke declarations for the WinSCard smart card API.
    /// </summary>
    public static class ManagedSmartCardHelper
    {
        /// <summary>
        /// Sequential layout keeps the fields in their declared order so they line up with the
        /// native reader-state structure.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct SCard_ReaderState
        {
            [MarshalAs(UnmanagedType.LPStr)]
            public String m_szReader;
            public IntPtr m_pvUserData;
            public uint m_dwCurrentState;
            public uint m_dwEventState;
            public uint m_cbAtr;
            /// <summary>
            /// ATR bytes are inline with a fixed size of 36; the array must have exactly that
            /// length when marshaled.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 36)]
            public Byte[] m_rgbAtr;
        }

        [DllImport("winscard.dll")]
        public static extern Int32 SCardListReaders(IntPtr hContext, [MarshalAs(UnmanagedType.LPTStr)] String mszGroups, IntPtr mszReaders, out UInt32 pcchReaders);

        [DllImport("winscard.dll")]
        public static extern Int32 SCardListReaderGroups(UIntPtr hContext, ref String cGroups, ref Int32 nStringSize);

        /// <summary>
        /// phContext is a plain IntPtr, so the caller supplies memory for the native call to write
        /// the handle into, then reads the handle back from it.
        /// </summary>
        [DllImport("winscard.dll", SetLastError = true)]
        internal static extern Int32 SCardEstablishContext(UInt32 dwScope, IntPtr pvReserved1, IntPtr pvReserved2, IntPtr phContext);

        [DllImport("winscard.dll")]
        public static extern Int32 SCardReleaseContext(IntPtr phContext);

        /// <summary>
        /// phCard and pdwActiveProtocol likewise point to caller-owned memory that receives the
        /// card handle and the chosen protocol.
        /// </summary>
        [DllImport("winscard.dll", SetLastError = true, CharSet = CharSet.Auto)]
        internal static extern Int32 SCardConnect(IntPtr hContext, [MarshalAs(UnmanagedType.LPTStr)] String szReader, UInt32 dwShareMode, UInt32 dwPreferredProtocols, IntPtr phCard, IntPtr pdwActiveProtocol);

        [DllImport("winscard.dll")]
        public static extern Int32 SCardGetAttrib(UIntPtr hContext, UInt32 dwAttrId, ref Byte[] bytRecvAttr, ref Int32 nRecLen);

        [DllImport("winscard.dll")]
        public static extern Int32 SCardFreeMemory(UIntPtr hContext, IntPtr cResourceToFree);

        /// <summary>
        /// In and Out copy the array both ways, so the event states written by the native call are
        /// visible after it returns.
        /// </summary>
        [DllImport("winscard.dll", SetLastError = true)]
        internal static extern Int32 SCardGetStatusChange(IntPtr hContext, UInt32 dwTimeout, [In, Out] SCard_ReaderState[] rgReaderStates, UInt32 cReaders);

        [DllImport("winscard.dll")]
        public static extern int SCardDisconnect(IntPtr hCard, UInt32 Disposition); 
    }
}
