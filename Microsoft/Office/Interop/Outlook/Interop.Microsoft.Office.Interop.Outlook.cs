/*
 * Declares a few Outlook COM types for managed code: an item-type enum and interfaces for the
 * application, its namespace and a mail item. TypeIdentifier gives each type an identity, so the
 * runtime treats it as the same type as one with that identity in other assemblies. DispId sets
 * the dispatch ids, and MarshalAs sets how strings, interfaces and optional arguments cross into
 * COM. A common path is CreateItem(olMailItem), a cast of the result to the mail item interface,
 * setting To, Subject and Body, then Display.
 */
namespace Microsoft.Office.Interop.Outlook {
    /// <summary>
    /// The scope GUID and the full type name identify this enum for type equivalence, so its member
    /// values must stay equal to the COM enumeration's values.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifierAttribute("00062fff-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Outlook.OlItemType")]
    public enum OlItemType {
        /// <summary>
        /// 0 is the value passed to CreateItem to get a new mail item.
        /// </summary>
        olMailItem = 0,
        olAppointmentItem = 1,
        olContactItem = 2,
        olTaskItem = 3,
        olJournalItem = 4,
        olNoteItem = 5,
        olPostItem = 6,
        olDistributionListItem = 7,
    }
    /// <summary>
    /// ComImport with this GUID binds the interface to its COM interface id. Member order and
    /// DispIds must match the COM definition, or calls reach the wrong member.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("00063001-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface _Application {
        
        /// <summary>
        /// Returns the new item through IDispatch as a plain object, so callers cast it to the
        /// interface that matches the OlItemType they asked for.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(266)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object CreateItem(
                    [System.Runtime.InteropServices.In()]
                    Microsoft.Office.Interop.Outlook.OlItemType ItemType);
        
        /// <summary>
        /// The Type string is marshalled as a BSTR; "MAPI" is the value passed in common use.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(272)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Microsoft.Office.Interop.Outlook.NameSpace GetNamespace(
                    [System.Runtime.InteropServices.In()]
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                    string Type);
    }
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("00063002-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface _NameSpace {
        
        /// <summary>
        /// Takes an OlDefaultFolders value and returns that default folder as a MAPIFolder
        /// interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8459)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Microsoft.Office.Interop.Outlook.MAPIFolder GetDefaultFolder(
                    [System.Runtime.InteropServices.In()]
                    Microsoft.Office.Interop.Outlook.OlDefaultFolders FolderType);
        
        /// <summary>
        /// Ends a session that Logon began.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8454)]
        void Logoff();
        
        /// <summary>
        /// All four parameters are optional VARIANTs; to skip one, callers pass Type.Missing.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8453)]
        void Logon(
                    [System.Runtime.InteropServices.In()]
                    [System.Runtime.InteropServices.Optional()]
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                    object Profile, 
                    [System.Runtime.InteropServices.In()]
                    [System.Runtime.InteropServices.Optional()]
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                    object Password, 
                    [System.Runtime.InteropServices.In()]
                    [System.Runtime.InteropServices.Optional()]
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                    object ShowDialog, 
                    [System.Runtime.InteropServices.In()]
                    [System.Runtime.InteropServices.Optional()]
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                    object NewSession);
    }
    /// <summary>
    /// Mail item interface bound by its GUID; callers cast the object that CreateItem(olMailItem)
    /// returns to this interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("00063034-0000-0000-C000-000000000046")]
    public interface _MailItem {
        
        /// <summary>
        /// Read-only; returns the attachments collection as an interface.
        /// </summary>
        Microsoft.Office.Interop.Outlook.Attachments Attachments {
            [System.Runtime.InteropServices.DispIdAttribute(63509)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The getter and setter share dispatch id 37120, because a COM property uses one id for
        /// both get and put; the text crosses as a BSTR.
        /// </summary>
        string Body {
            [System.Runtime.InteropServices.DispIdAttribute(37120)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(37120)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// An OlImportance value, read and written under dispatch id 23 with no string marshalling.
        /// </summary>
        Microsoft.Office.Interop.Outlook.OlImportance Importance {
            [System.Runtime.InteropServices.DispIdAttribute(23)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(23)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// The subject text, passed as a BSTR in both directions.
        /// </summary>
        string Subject {
            [System.Runtime.InteropServices.DispIdAttribute(55)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(55)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Modal is an optional VARIANT: pass Type.Missing to take the default, or a boolean to
        /// choose modal display.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(61606)]
        void Display(
                    [System.Runtime.InteropServices.In()]
                    [System.Runtime.InteropServices.Optional()]
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                    object Modal);
        
        /// <summary>
        /// CC holds its recipients as one string, marshalled as a BSTR.
        /// </summary>
        string CC {
            [System.Runtime.InteropServices.DispIdAttribute(3587)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(3587)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Read-only, because no setter is declared, so managed code can only query whether the
        /// item was sent.
        /// </summary>
        bool Sent {
            [System.Runtime.InteropServices.DispIdAttribute(62466)]
            get;
        }
        
        /// <summary>
        /// Like CC, To is a single BSTR string, read and written under dispatch id 3588.
        /// </summary>
        string To {
            [System.Runtime.InteropServices.DispIdAttribute(3588)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(3588)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
    }
}
