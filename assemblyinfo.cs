using System.Reflection;
using System.Runtime.CompilerServices;

// General Information about an assembly is controlled through the following 
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.
[assembly: AssemblyTitle("CYVETO Framework (FMK)")]
[assembly: AssemblyDescription("CYVETO framework")]
[assembly: AssemblyConfiguration("Debug")]
[assembly: AssemblyCompany("")]
[assembly: AssemblyProduct("CYVETO Framework (FMK)")]
[assembly: AssemblyTrademark("CYVETO")]
[assembly: AssemblyCulture("")]		

// The assembly version has following format :
//
// Major.Minor.Build.Revision
//
[assembly: AssemblyVersion("4.3.3.117")]
[assembly: AssemblyFileVersion("4.3.3.117")]
