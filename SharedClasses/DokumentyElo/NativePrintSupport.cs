/*
 * Creates a local file port whose name is the full path of temp.ps in the folder
 * PDFConvertNG.GetFromWinReg returns, so jobs printed to it are written to that file. It then uses
 * printui.dll to install, re-point, comment or delete the queue on that port. AddPSPrinter and
 * ModifyPSPrinter each add the port first and then issue a printui command, both while
 * impersonating the current Windows identity. Port changes go through OpenPrinter on the Local
 * Port monitor and XcvDataW. Each printui call and each OpenPrinter is judged by
 * LastActionWasSuccess, which reads the thread's last Win32 error.
 */
using System;
using System.Runtime.InteropServices;
using Misc = System.ComponentModel;
using CYVETO.SpisovaSluzba;
using System.IO;
using System.Security.Principal;
using CYVETO.WinControls.Tisk;
using CYVETO.AvisME.SpisovaSluzba;
using CYVETO.Text.PrinterSupport;
using CYVETO.MileRio;

namespace SharedClasses.DokumentyElo
{
    /// <summary>
    /// Wrappers over the Windows spooler and printui.dll that create and remove a file port and the
    /// "CYVETO PS Printer" queue.
    /// </summary>
    public class NativePrintSupport
    {
        /// <summary>
        /// ANSI entry point EnumJobsA. With Level 1 it fills pJob with JOB_INFO_1 records; called
        /// with cbBuf 0, it reports the needed buffer size in pcbNeeded.
        /// </summary>
        [DllImport("Winspool.drv", EntryPoint = "EnumJobsA", SetLastError = true)]
        public static extern bool EnumJobs(IntPtr hPrinter,
          uint FirstJob, uint NoJobs, uint Level,
          IntPtr pJob, uint cbBuf, out uint pcbNeeded, out uint pcReturned);


        /// <summary>
        /// Returns nothing, so callers can detect failure only through SetLastError and
        /// LastActionWasSuccess.
        /// </summary>
        [DllImport("printui.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern void PrintUIEntryW(
             IntPtr hwnd,
             IntPtr hinst,
             String lpszCmdLine,
             int nCmdShow
        );


        /// <summary>
        /// Returns nonzero on success. The callers here ignore that value and check the last Win32
        /// error instead.
        /// </summary>
        [DllImport("winspool.drv", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern int OpenPrinter(
         [MarshalAs(UnmanagedType.LPWStr)]
         string printerName, out IntPtr phPrinter,
         ref PrinterDefaults printerDefaults);

        /// <summary>
        /// Same order of eight 16-bit fields as the Win32 SYSTEMTIME, 16 bytes in all. C# structs
        /// default to sequential layout, so it can sit inline in JOB_INFO_1.
        /// </summary>
        public struct SYSTEMTIME
        {
            public short wYear;
            public short wMonth;
            public short wDayOfWeek;
            public short wDay;
            public short wHour;
            public short wMinute;
            public short wSecond;
            public short wMilliseconds;
        }
        /// <summary>
        /// Mirrors the native level-1 job record: the string fields are pointers in native memory,
        /// and Submitted is stored inline.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct JOB_INFO_1
        {
            public Int32 JobId;
            public string pPrinterName;
            public string pMachineName;
            public string pUserName;
            public string pDocument;
            public string pDatatype;
            public string pStatus;
            public Int32 Status;
            public Int32 Priority;
            public Int32 Position;
            public Int32 TotalPages;
            public Int32 PagesPrinted;
            public SYSTEMTIME Submitted;
        }

        /// <summary>
        /// Character counts, terminator included, for the fixed string fields of PortData;
        /// RESERVED_BYTE_ARRAY_SIZE is a byte count.
        /// </summary>
        public const int MAX_PORTNAME_LEN = 64;
        public const int MAX_NETWORKNAME_LEN = 49;
        public const int MAX_SNMP_COMMUNITY_STR_LEN = 33;
        public const int MAX_QUEUENAME_LEN = 33;
        public const int MAX_IPADDR_STR_LEN = 16;
        public const int RESERVED_BYTE_ARRAY_SIZE = 540;        

        /// <summary>
        /// Sends a named command, here AddPort or DeletePort, with a raw input buffer to a handle
        /// opened on an Xcv monitor. dwStatus carries the monitor's own Win32 status, separate from
        /// the bool the call returns.
        /// </summary>
        [DllImport("winspool.drv", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern bool XcvDataW(
        IntPtr hXcv,
        [MarshalAs(UnmanagedType.LPWStr)]
        string pszDataName,
        IntPtr InputData,
        uint cbInputData,
        IntPtr OutputData,
        uint cbOutputData,
        out uint cbOutputNeeded,
        out uint dwStatus
        );

        [DllImport("winspool.drv", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern int ClosePrinter(IntPtr phPrinter);

        /// <summary>
        /// Opens the Local Port monitor with ServerAdmin access and asks it to delete the port
        /// named by the temp.ps path. Any status other than 0 or 183 throws.
        /// </summary>
        public static bool RemovePostScriptPort()
        {
            bool result = false;
            string PSFileName = "temp.ps";

            // The port name is the full file path, so AddPostScriptPort and the printui /r and
            // PortName arguments must build it the same way to refer to the same port.
            string pszPSFile = Path.GetFullPath(Path.Combine(PDFConvertNG.GetFromWinReg(), PSFileName));

            // Unmanaged UTF-16 copy of the path with a terminating null, passed as the XcvData
            // input buffer.
            IntPtr pszPSFilePtr = Marshal.StringToHGlobalUni(pszPSFile);
         
            IntPtr hPrinter;
            // Grant administer access
            PrinterDefaults pd = new PrinterDefaults();
            pd.DesiredAccess = PrinterAccess.ServerAdmin;
            // The leading comma addresses the Xcv interface of the Local Port monitor rather than
            // a printer queue.
            OpenPrinter(",XcvMonitor Local Port", out hPrinter, ref pd);
            if (LastActionWasSuccess)
            {
                uint dwPortStatus = 0;
                uint dwNeeded = 0;
                // UTF-16 bytes plus the 2-byte terminator. A 30-character path gives 2 × 30 + 2 =
                // 62.
                uint cbInputData = (uint)(2 * pszPSFile.Length + 2);
                bool bRV = XcvDataW(hPrinter, "DeletePort", pszPSFilePtr, cbInputData, IntPtr.Zero, 0, out dwNeeded, out dwPortStatus);
                // Status 183 = path already exist (not problem)
                if (dwPortStatus != 0 && dwPortStatus != 183)
                {
                    throw (new Exception("PS port was not deleted successfully, reported error is:" + dwPortStatus + "."));
                }        
            }
            ClosePrinter(hPrinter);
            return result;
        }

        /// <summary>
        /// Same field order and sizes as the Win32 PORT_DATA_1 record of the standard TCP/IP port
        /// monitor. ByValTStr with Unicode embeds each string as a fixed run of SizeConst
        /// characters, so longer values are cut off.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct PortData
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = NativePrintSupport.MAX_PORTNAME_LEN)]
            public string sztPortName;

            public uint dwVersion;
            public uint dwProtocol;
            public uint cbSize;
            public uint dwReserved;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = NativePrintSupport.MAX_NETWORKNAME_LEN)]
            public string sztHostAddress;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = NativePrintSupport.MAX_SNMP_COMMUNITY_STR_LEN)]
            public string sztSNMPCommunity;

            public uint dwDoubleSpool;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_QUEUENAME_LEN)]
            public string sztQueue;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_IPADDR_STR_LEN)]
            public string sztIPAddress;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = RESERVED_BYTE_ARRAY_SIZE)]
            public Byte[] Reserved;

            public uint dwPortNumber;
            public uint dwSNMPEnabled;
            public uint dwSNMPDevIndex;
        } 

        /// <summary>
        /// Builds a Win32Exception from GetLastWin32Error only to read its message, and compares
        /// that message with the English and Czech success texts. Only those two texts count, so
        /// the result depends on the system message language. It must be read right after the
        /// native call, before another call replaces the error.
        /// </summary>
        private static bool LastActionWasSuccess
        {
            get
            {
                bool result = false;
                Exception LastException = new Misc.Win32Exception(Marshal.GetLastWin32Error());
                // NOT NICE Lokalizace !
                if ((LastException.Message == "The operation completed successfully") || (LastException.Message == "Operace byla dokončena úspěšně")) result = true;
                return result;
            }
        }

        /// <summary>
        /// Same steps as RemovePostScriptPort but with the AddPort command. Status 183 lets an
        /// existing port stand, so repeated calls do not throw for that reason.
        /// </summary>
        public static bool AddPostScriptPort()
        {
            bool result = false;
            string PSFileName = "temp.ps";
            string pszPSFile = Path.GetFullPath(Path.Combine(PDFConvertNG.GetFromWinReg(), PSFileName));


            IntPtr pszPSFilePtr = Marshal.StringToHGlobalUni(pszPSFile);
            IntPtr hPrinter;
            // Grant administer access
            PrinterDefaults pd = new PrinterDefaults();
            pd.DesiredAccess = PrinterAccess.ServerAdmin;
            OpenPrinter(",XcvMonitor Local Port", out hPrinter, ref pd);
            if (LastActionWasSuccess)
            {
                uint dwPortStatus = 0;
                uint dwNeeded = 0;
                uint cbInputData = (uint)(2 * pszPSFile.Length + 2);
                bool bRV = XcvDataW(hPrinter, "AddPort", pszPSFilePtr, cbInputData, IntPtr.Zero, 0, out dwNeeded, out dwPortStatus);
                // Status 183 = path already exist (not problem)
                if (dwPortStatus != 0 && dwPortStatus != 183)
                {
                    throw(new Exception("PS port was not created successfully, reported error is:" + dwPortStatus + ".")); 
                }               
            }
            ClosePrinter(hPrinter);
            return result;
        }

        /// <summary>
        /// printui /dl deletes the queue named "CYVETO PS Printer" without prompting.
        /// </summary>
        public static bool RemovePostScriptPrinter()
        {
            bool result = false;
            string data =
            "/dl /q /n \"CYVETO PS Printer\"";

            IntPtr TestPtr = new IntPtr(0);
            // Null window and instance handles with nCmdShow 0 show no window for the command.
            PrintUIEntryW(TestPtr, TestPtr, data, 0);
            if (LastActionWasSuccess) 
            {
                result = true; 
            }
            return result;
        }

        /// <summary>
        /// Re-points the existing queue at the temp.ps port. The port is added first so that
        /// PortName names a port that exists; then printui /Xs sets it.
        /// </summary>
        public static bool ModifyPSPrinter()
        {
            bool result = false;
            // Vytvoří dočasné impersonifikační prostředí aktuálního uživatele
            System.Security.Principal.WindowsIdentity impersonifikace = System.Security.Principal.WindowsIdentity.GetCurrent();
            // Impersonates the identity already running the thread. Undo below restores the
            // previous context.
            System.Security.Principal.WindowsImpersonationContext pIC = impersonifikace.Impersonate();

            string PSFileName = "temp.ps";
            string pszPSFile = Path.GetFullPath(Path.Combine(PDFConvertNG.GetFromWinReg(), PSFileName));
            
            // Definice portu a tisku
            AddPostScriptPort();
            string windir = System.Environment.GetEnvironmentVariable("windir");
            // /Xs sets an attribute, here PortName, on the queue named by /n, and /q suppresses
            // messages.
            string data = "/Xs /q /n " + "\"CYVETO PS Printer\"" + " PortName " + "\"" + pszPSFile + "\"";
            // Nastavení portu
            IntPtr TestPtr2 = new IntPtr(0);
            PrintUIEntryW(TestPtr2, TestPtr2, data, 0);
            if (LastActionWasSuccess) result = true; 
            // Uvolnění impersonifikačního prostředí a návrat do normálního stavu
            pIC.Undo();
            return result;
        }

        /// <summary>
        /// Installs the queue from the system ntprint.inf with a driver model chosen by OS, after
        /// adding the temp.ps port.
        /// </summary>
        public static bool AddPSPrinter()
        {
            bool result = false;
            // Vytvoří dočasné impersonifikační prostředí aktuálního uživatele
            WindowsIdentity impersonifikace = WindowsIdentity.GetCurrent();
            WindowsImpersonationContext pIC = impersonifikace.Impersonate();

            string PSFileName = "temp.ps";
            string pszPSFile = Path.GetFullPath(Path.Combine(PDFConvertNG.GetFromWinReg(), PSFileName));

            //Načtení parametrizace z cParamClient
            cParamClient pClient = new cParamClient(Session.Current.ID);
            // ClientLoad returns the loaded object, which replaces the empty instance. Its
            // Windows2000PS, WinXPPS and Win7PS values feed the /m switch, each wrapped in quotes.
            pClient = (cParamClient)pClient.ClientLoad();
            string w2000 = "\"" + pClient.Windows2000PS.ToString() + "\"";
            string winXp = "\"" + pClient.WinXPPS.ToString() + "\"";
            string win7 = "\"" + pClient.Win7PS.ToString() + "\"";

            string win = null;
            // Detekce OS a přiřazení drivers

            string OSinfo = PDFConvertNG.GetOSInfo();
            // GetOSInfo values other than these four leave win null, and the command below then
            // ends with an empty /m argument.
            switch (OSinfo)
            {
                case "XP":
                    {
                        win = winXp;
                    } break;
                case "2000":
                    {
                        win = w2000;
                    } break;
                // Vista uses the same driver value as Windows 7.
                case "Vista":
                case "7":
                    {
                        win = win7;
                    } break;
            }
        
            // Vytvoření instalace portu PS a definice tisku
            // Instalace PS driveru bude prováděna z ntprint.inf
            AddPostScriptPort();
            string windir = System.Environment.GetEnvironmentVariable("windir");
            // /if installs from the inf file given by /f. /r is the port (the temp.ps path added
            // just above), /b the queue name and /m the driver model; /Y makes the queue the
            // default printer, /z leaves it unshared, and /q suppresses messages.
            string data = "/if /f " + windir + @"\inf\ntprint.inf /r " + "\"" + pszPSFile + "\"" + " /Y /q /z /b\"CYVETO PS Printer\" /m " + win;
            IntPtr TestPtr2 = new IntPtr(0);
            PrintUIEntryW(TestPtr2, TestPtr2, data, 0);
            if (LastActionWasSuccess) result = true; 
           
            // Uvolnění impersonifikačního prostředí a návrat do normálního stavu
            pIC.Undo();
            return result;
        }

        /// <summary>
        /// Sets the queue's comment attribute to " PostScript " through printui /Xs. It returns
        /// true only when LastActionWasSuccess accepts the last error.
        /// </summary>
        public static bool QueuePostScriptPrinter()
        {
            bool result = false;
            string data = "/Xs /q /n \"CYVETO PS Printer\" comment \" PostScript \" ";
            IntPtr TestPtr = new IntPtr(0);
            PrintUIEntryW(TestPtr, TestPtr, data, 0);
            if (LastActionWasSuccess) 
            {
                result = true; 
            }
                return result;
        }        
    }
}
