/*
 * Watches and talks to PC/SC smart-card readers through ManagedSmartCardHelper's SCard calls, and
 * raises CardInserted and CardRemoved from a polling loop. InitializeContext stores a
 * resource-manager context in hContext0, and Connect and the Readers property create that context
 * anew before using it. InitializeCardReader establishes its own context and polls one named
 * reader until detect_need turns false. Connect stores the card handle and active protocol in
 * m_hCard and m_nProtocol, and Disconnect uses that handle. Failures in Connect and Disconnect are
 * shown in a Windows Forms message box rather than thrown, while InitializeContext throws.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;
using System.Windows.Forms.VisualStyles;

namespace CYVETO.Text.UI
{
    /// <summary>
    /// PC/SC wrapper for one reader: connect, disconnect, list readers and poll for insertion and
    /// removal. Handles are stored pointer-sized (IntPtr).
    /// </summary>
    public class SmartCardAPIRev2
    {
        /// <summary>
        /// Values are the PC/SC protocol bits; ANY combines T0 and T1, 0x1 | 0x2 = 0x3.
        /// </summary>
        public enum PROTOCOL
        {
            UN = 0x00000000,        /* Undefined protocol. */
            T0 = 0x00000001,        /* T=0 is the active protocol. */
            T1 = 0x00000002,        /* T=1 is the active protocol. */
            RAW = 0x00010000,       /* Raw is the active protocol */
            /// <summary>
            /// unchecked is needed because 0x80000000 exceeds int.MaxValue; the bit pattern is
            /// stored as int.MinValue.
            /// </summary>
            DEF = unchecked((int)0x80000000), /* Default protocol. */
            ANY = T0 | T1
        }

        /// <summary>
        /// Cast to uint and passed as the share mode of SCardConnect.
        /// </summary>
        public enum SHM        // Share Mode
        {
            EX = 1,             //SCARD_SHARE_EXCLUSIVE
            SH = 2,                //SCARD_SHARE_SHARED
            D = 3,                 //SCARD_SHARE_DIRECT
        }

        /// <summary>
        /// Cast to uint and passed as the disposition of SCardDisconnect.
        /// </summary>
        public enum DC         // Disposition
        {
            LEAVE = 1,          //SCARD_LEAVE_CARD
            RESET = 2,      //SCARD_RESET_CARD
            UNPOWER = 3,        //SCARD_UNPOWER_CARD
            EJECT = 4,           //SCARD_EJECT_CARD
        }

        /// <summary>
        /// PC/SC result codes held as signed ints, so a raw return value can be cast to this enum
        /// in GetError.
        /// </summary>
        public enum ERRORS
        {
            SCARD_F_INTERNAL_ERROR = unchecked((int)0x80100001),
            SCARD_E_CANCELLED = unchecked((int)0x80100002),
            SCARD_E_INVALID_HANDLE = unchecked((int)0x80100003),
            SCARD_E_INVALID_PARAMETER = unchecked((int)0x80100004),
            SCARD_E_INVALID_TARGET = unchecked((int)0x80100005),
            SCARD_E_NO_MEMORY = unchecked((int)0x80100006),
            SCARD_F_WAITED_TOO_LONG = unchecked((int)0x80100007),
            SCARD_E_INSUFFICIENT_BUFFER = unchecked((int)0x80100008),
            SCARD_E_UNKNOWN_READER = unchecked((int)0x80100009),
            SCARD_E_TIMEOUT = unchecked((int)0x8010000A),
            SCARD_E_SHARING_VIOLATION = unchecked((int)0x8010000B),
            SCARD_E_NO_SMARTCARD = unchecked((int)0x8010000C),
            SCARD_E_UNKNOWN_CARD = unchecked((int)0x8010000D),
            SCARD_E_CANT_DISPOSE = unchecked((int)0x8010000E),
            SCARD_E_PROTO_MISMATCH = unchecked((int)0x8010000F),
            SCARD_E_NOT_READY = unchecked((int)0x80100010),
            SCARD_E_INVALID_VALUE = unchecked((int)0x80100011),
            SCARD_E_SYSTEM_CANCELLED = unchecked((int)0x80100012),
            SCARD_F_COMM_ERROR = unchecked((int)0x80100013),
            SCARD_F_UNKNOWN_ERROR = unchecked((int)0x80100014),
            SCARD_E_INVALID_ATR = unchecked((int)0x80100015),
            SCARD_E_NOT_TRANSACTED = unchecked((int)0x80100016),
            SCARD_E_READER_UNAVAILABLE = unchecked((int)0x80100017),
            SCARD_P_SHUTDOWN = unchecked((int)0x80100018),
            SCARD_E_PCI_TOO_SMALL = unchecked((int)0x80100019),
            SCARD_E_READER_UNSUPPORTED = unchecked((int)0x8010001A),
            SCARD_E_DUPLICATE_READER = unchecked((int)0x8010001B),
            SCARD_E_CARD_UNSUPPORTED = unchecked((int)0x8010001C),
            SCARD_E_NO_SERVICE = unchecked((int)0x8010001D),
            SCARD_E_SERVICE_STOPPED = unchecked((int)0x8010001E),
            SCARD_W_UNSUPPORTED_CARD = unchecked((int)0x80100065),
            SCARD_W_UNRESPONSIVE_CARD = unchecked((int)0x80100066),
            SCARD_W_UNPOWERED_CARD = unchecked((int)0x80100067),
            SCARD_W_RESET_CARD = unchecked((int)0x80100068),
            SCARD_W_REMOVED_CARD = unchecked((int)0x80100069),
        }

        /*****************************************************
        * Private part 
        *****************************************************/
        private const uint SCARD_SCOPE_USER = 0x00000000;   //Scope in user space
        private const uint SCARD_SCOPE_TERMINAL = 0x00000001;   //Scope in terminal
        private const uint SCARD_SCOPE_SYSTEM = 0x00000002;   //Scope in system

        private const uint NULL = 0;

        // Card States Bitmasks
        private enum CSTATE
        {
            /// <summary>
            /// These are bits of the current and event state fields of a reader state. UNAWARE (0)
            /// makes the first status call report the reader's real state at once.
            /// </summary>
            UNAWARE = 0x00000000,
            IGNORE = 0x00000001,
            CHANGED = 0x00000002,
            UNKNOWN = 0x00000004,
            UNAVAILABLE = 0x00000008,
            EMPTY = 0x00000010,
            PRESENT = 0x00000020,
            ATRMATCH = 0x00000040,
            EXCLUSIVE = 0x00000080,
            INUSE = 0x00000100,
            MUTE = 0x00000200,
            UNPOWERED = 0x00000400,
        }

        //If you want to receive notifications about card events, use these fields

        private IntPtr m_hCard = IntPtr.Zero;
        /// <summary>
        /// m_hCard stays IntPtr.Zero until Connect succeeds. m_nProtocol starts as T0 and is
        /// replaced by the protocol the card actually negotiated.
        /// </summary>
        private uint m_nProtocol = (uint)PROTOCOL.T0;

        /// <summary>
        /// Backing delegates for the two events; OnCardInserted and OnCardRemoved read them.
        /// </summary>
        private CardEventHandler m_CardInsHandler;
        private CardEventHandler m_CardRemHandler;

        public event CardEventHandler CardInserted
        {
            // Lock-free add: take the current list, build a combined one, and store it only if the
            // field still holds the list that was read. If another thread changed the field
            // meanwhile, CompareExchange returns the newer value and the loop retries.
            add
            {
                CardEventHandler oldHandler;
                CardEventHandler assumedHandler;
                do
                {
                    oldHandler = m_CardInsHandler;
                    CardEventHandler newHandler = (CardEventHandler)Delegate.Combine(oldHandler, value);
                    assumedHandler = Interlocked.CompareExchange<CardEventHandler>(
                        ref m_CardInsHandler, newHandler, oldHandler);
                } while (assumedHandler != oldHandler);
            }

            // Same retry pattern with Delegate.Remove; removing a handler that is not in the list
            // leaves it unchanged and the loop ends after one pass.
            remove
            {
                CardEventHandler oldHandler;
                CardEventHandler assumedHandler;
                do
                {
                    oldHandler = m_CardInsHandler;
                    CardEventHandler newHandler = (CardEventHandler)Delegate.Remove(oldHandler, value);
                    assumedHandler = Interlocked.CompareExchange<CardEventHandler>(
                        ref m_CardInsHandler, newHandler, oldHandler);
                } while (assumedHandler != oldHandler);
            }
        }

        /// <summary>
        /// Same lock-free add and remove as CardInserted, applied to m_CardRemHandler.
        /// </summary>
        public event CardEventHandler CardRemoved
        {
            add
            {
                CardEventHandler oldHandler;
                CardEventHandler assumedHandler;
                do
                {
                    oldHandler = m_CardRemHandler;
                    CardEventHandler newHandler = (CardEventHandler)Delegate.Combine(oldHandler, value);
                    assumedHandler = Interlocked.CompareExchange<CardEventHandler>(
                        ref m_CardRemHandler, newHandler, oldHandler);
                } while (assumedHandler != oldHandler);
            }

            remove
            {
                CardEventHandler oldHandler;
                CardEventHandler assumedHandler;
                do
                {
                    oldHandler = m_CardRemHandler;
                    CardEventHandler newHandler = (CardEventHandler)Delegate.Remove(oldHandler, value);
                    assumedHandler = Interlocked.CompareExchange<CardEventHandler>(
                        ref m_CardRemHandler, newHandler, oldHandler);
                } while (assumedHandler != oldHandler);
            }
        }

        /// <summary>
        /// Find out exception description 
        /// </summary>
        /// <param name="e">Exception ordinal</param>
        /// <returns>Exception description</returns>
        public static string GetError(int e)
        {
            // Example: unchecked((int)0x8010000C) gives "SCARD_E_NO_SMARTCARD". A code not defined
            // in ERRORS, such as 0, comes back as its decimal text, "0".
            return ((ERRORS)e).ToString(); // cast int to an ERORRS enum
        }

        /// <summary>
        /// Connect to a smart card with another application
        /// </summary>
        /// <param name="Reader">Reader name</param>
        /// <param name="Mode">Share mode<see cref="SHM"/></param>
        /// <param name="PreferredProtocols">Wanted protocol<see cref="PROTOCOL"/></param>
        public void Connect(string Reader, SHM Mode, PROTOCOL PreferredProtocols)
        {

            // Establishes hContext0 first; that call throws if no context can be created, so
            // SCardConnect is then never reached.
            InitializeContext(); //Initialize Context

            // Make all pointers available in unmanaged mode.
            IntPtr hCard = Marshal.AllocHGlobal(Marshal.SizeOf(m_hCard));
            // Unmanaged buffers receive the card handle (pointer-sized, 4 or 8 bytes) and the
            // active protocol (4 bytes).
            IntPtr nProtocol = Marshal.AllocHGlobal(Marshal.SizeOf(m_nProtocol));

            //Connect to card
            int ret = ManagedSmartCardHelper.SCardConnect(hContext0, Reader, (uint)Mode, (uint)PreferredProtocols, hCard, nProtocol);

            // Zero is success. The protocol is read as a 32-bit value; for example, 1 maps to
            // PROTOCOL.T0.
            if (ret == 0)                 // Connection was successfull
            {
                m_hCard = Marshal.ReadIntPtr(hCard); // get hCard handle
                m_nProtocol = (uint)(Marshal.ReadInt32(nProtocol)); // get active protocol
            }
            else
            {
                // On failure the caller gets no exception or return code, and m_hCard and
                // m_nProtocol keep their previous values.
                System.Windows.Forms.MessageBox.Show("Chyba při komunikaci s SCR, prosím zkontroluje je li zařízení připojeno a akci opakujte", "Informace", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // Both buffers are freed on either path, since their contents have already been copied
            // into the fields.
            Marshal.FreeHGlobal(hCard);     //Clean up
            Marshal.FreeHGlobal(nProtocol);
        }

        /// <summary>
        /// Disconnect from a smart card with another application
        /// </summary>
        /// <param name="Mode">Disposition<see cref="DC"/></param>
        public void Disconnect(DC Mode)
        {
                // Does nothing when no card handle has been obtained.
                if (m_hCard != IntPtr.Zero)
                {
                    int ret = ManagedSmartCardHelper.SCardDisconnect(m_hCard, (uint)Mode); // Disconnect the card

                    // A nonzero result is only reported in a message box.
                    if (ret != 0)
                        System.Windows.Forms.MessageBox.Show("Chyba při komunikaci s SCR, prosím zkontroluje je li zařízení připojeno a akci opakujte", "Informace", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
        }

        /// <summary>
        /// InitializeCardReader checks this after each pass and leaves its loop once it is false.
        /// Nothing here sets it back to true, so a later call ends after its first pass unless the
        /// caller resets it.
        /// </summary>
        public bool detect_need = true;
        /// <summary>
        /// Blocks until detect_need is false, polling the reader whose name is passed as an object
        /// and cast to string. Application.DoEvents runs on each pass, so window messages and the
        /// event handlers run on this same thread. If no context can be established, it returns at
        /// once without raising any event.
        /// </summary>
        public void InitializeCardReader(object reader)
        {

            // A pointer to the unmanaged memory .
            IntPtr phContext = IntPtr.Zero;
            // s is true until the first successful status read, so the initial report of an empty
            // reader does not raise CardRemoved.
            bool s = true;

            // Make all pointers available in unmanaged mode.
            phContext = Marshal.AllocHGlobal(Marshal.SizeOf(hContext0));

            //Establish Resource Manager Context
            if (ManagedSmartCardHelper.SCardEstablishContext(SCARD_SCOPE_USER, IntPtr.Zero, IntPtr.Zero, phContext) == 0)
            {

                // Read the pointer-sized handle from the unmanaged memory.
                hContext0 = Marshal.ReadIntPtr(phContext);

                // Clean up.
                Marshal.FreeHGlobal(phContext);

                // Only one reader is watched, so the state array has one entry.
                uint SizeOfCards = 1;

                ManagedSmartCardHelper.SCard_ReaderState[] cards = new ManagedSmartCardHelper.SCard_ReaderState[SizeOfCards];

                cards[0].m_dwCurrentState = (uint)CSTATE.UNAWARE;
                cards[0].m_szReader = (string)reader;/* Reader name */

                // Get events in loop until detection is stopped
        uint dwEventState, dwCurrentState2 = cards[0].m_dwCurrentState;
        while (true)
                {
                    // Waits at most 250 ms for a change; a nonzero result, such as a timeout,
                    // skips the state checks for this pass.
                    if (ManagedSmartCardHelper.SCardGetStatusChange(hContext0, 250, cards, SizeOfCards) == 0)
                    {
                        dwEventState = cards[0].m_dwEventState;
                        dwCurrentState2 = cards[0].m_dwCurrentState;

                        // Removal is a change whose new state has EMPTY set, and it is ignored on
                        // the first successful pass.
                        if ((dwEventState & (uint)CSTATE.CHANGED) == (uint)CSTATE.CHANGED  && s == false)
                        {
                            if ((dwEventState & (uint)CSTATE.EMPTY) == (uint)CSTATE.EMPTY)
                            {
                                OnCardRemoved();
                            }
                        }

                        // Insertion is PRESENT being set now but not in the state that was passed
                        // in. For example, a current state of 0x10 (EMPTY) and an event state of
                        // 0x22 (CHANGED|PRESENT) raise CardInserted.
                        if ((dwEventState & (uint)CSTATE.PRESENT) == (uint)CSTATE.PRESENT && (dwEventState & (uint)CSTATE.PRESENT) != (dwCurrentState2 & (uint)CSTATE.PRESENT))
                        {
                            OnCardInserted();
                        }

                        // This check is independent of the previous one, so a state with both
                        // PRESENT newly set and ATRMATCH raises CardInserted twice.
                        if ((dwEventState & (uint)CSTATE.ATRMATCH) == (uint)CSTATE.ATRMATCH )
                        {
                            OnCardInserted();
                        }

                        // Feeding the reported state back as the current state makes the next call
                        // wait for a change relative to it; otherwise every call would report the
                        // same change again.
                        cards[0].m_dwCurrentState = dwEventState;
                        s = false;
                    }

                    // The 5 ms pause between polls comes on top of the up to 250 ms wait inside
                    // SCardGetStatusChange.
                    Thread.Sleep(5); //Check every 5 millisecond
                    Application.DoEvents(); //Process windows events
                    if (detect_need == false)
                    {
                        break;
                    }

                }
            }
        }

        //Event handlers: notifications for card events
        protected virtual void OnCardInserted()
        {
            // Handlers run synchronously on the polling thread and each receives a new, empty
            // CardEvents.
            if (m_CardInsHandler != null)
                m_CardInsHandler(this, new CardEvents());
        }

        protected virtual void OnCardRemoved()
        {
            // Same as OnCardInserted, for the removal handlers.
            if (m_CardRemHandler != null)
                m_CardRemHandler(this, new CardEvents());
        }

        /// <summary>
        /// Get list of readers
        /// </summary>
        /// <returns>List of readers</returns>

        public List<string> Readers
        {
            // Uses the PC/SC two-call pattern: the first call, with no buffer, returns the needed
            // length, and the second fills a buffer of that size. The result is a multi-string.
            // For example, "A\0B\0\0" gives ReaderCount 5 and three NULs, so numReaders is 2, and
            // the names "A" and "B" are split at each NUL.
            get
            {
                // Creates a fresh hContext0, which is released again before the getter returns.
                InitializeContext(); //Initialize Context

                string[] result = null;
                uint ReaderCount = 0;
                IntPtr readers = IntPtr.Zero;

                // Get size of list
                if (ManagedSmartCardHelper.SCardListReaders(hContext0, null, readers, out ReaderCount) == 0)
                {
                    // Allocate readers list
                    readers = Marshal.AllocHGlobal((int)ReaderCount);

                    // Get Readers
                    if (ManagedSmartCardHelper.SCardListReaders(hContext0, null, readers, out ReaderCount) == 0)
                    {
                        // Each byte is widened to a char on its own, so reader names are read as
                        // single-byte text.
                        char[] readerschar = new char[ReaderCount];
                        int index = 0;
                        int numReaders = 0;

                        for (int i = 0; i < ReaderCount; i++)
                        {
                            readerschar[i] = (char)Marshal.ReadByte(readers, i);

                            if (readerschar[i] == 0x00)
                                ++numReaders;
                        }
                        // Drops the final NUL that ends the whole list, leaving one count per
                        // name.
                        numReaders -= 1;

                        // With no names, result stays null and an empty list is returned.
                        if (numReaders != 0)
                        {
                            result = new string[numReaders];

                            char[] singleReaderName = new char[ReaderCount];
                            int j = 0;
                            int k = 0;
                            // Stops before the final NUL, so the list terminator never produces an
                            // empty name.
                            while (j < ReaderCount - 1)
                            {
                                singleReaderName[k] = readerschar[j];

                                if (singleReaderName[k] == 0x00)           // If we have 0x00, then 
                                {                                         // we have another reader
                                    // Copies the k characters collected before this NUL as one
                                    // reader name.
                                    result[index] = new string(singleReaderName, 0, k);
                                    ++index;
                                    k = 0;
                                    // A new buffer and k = 0 start the next name.
                                    singleReaderName = new char[ReaderCount];
                                }
                                else
                                {
                                    ++k;
                                }

                                ++j;
                            }
                        }

                        Marshal.FreeHGlobal(readers);
                    }
                }

                // Release the context opened for this read.
                ManagedSmartCardHelper.SCardReleaseContext(hContext0);

                // Never returns null; no readers or a failed call give an empty list.
                if (result != null)
                {
                    return new List<string>(result);
                }
                else
                {
                    return new List<string>();
                }
            }
        }


        /// <summary>
        /// Shared context handle, overwritten by InitializeContext and by InitializeCardReader.
        /// </summary>
        private IntPtr hContext0 = IntPtr.Zero;
        /// <summary>
        /// Each call establishes a new user-scope context and overwrites hContext0. On failure the
        /// buffer is freed and an exception is thrown, so no caller continues with a stale handle
        /// read from this call.
        /// </summary>
        public void InitializeContext()
        {
            // Create the unmanaged pointer.
            IntPtr phContext = Marshal.AllocHGlobal(Marshal.SizeOf(hContext0));

            // Create the Resource Manager Context
            if (ManagedSmartCardHelper.SCardEstablishContext(SCARD_SCOPE_USER, System.IntPtr.Zero, System.IntPtr.Zero, phContext) == 0)
            {
                // Read the pointer-sized context handle from the unmanaged memory.
                hContext0 = Marshal.ReadIntPtr(phContext);

                // Clean up.
                Marshal.FreeHGlobal(phContext);
            }
            else
            {
                // Clean up.
                Marshal.FreeHGlobal(phContext);

                // Thrown after the buffer has already been freed in this branch.
                throw new Exception("Vzniknul problém při pokusu o komunikaci s SCR.");
            }
        }
    }

}
