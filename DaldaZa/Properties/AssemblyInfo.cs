using System.Reflection;
using System.Runtime.InteropServices;

// General information about the assembly. Company, product and version decide
// Application.UserAppDataPath, CommonAppDataPath and the licence paths.
[assembly: AssemblyTitle("DaldaZa")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("VeltaRa")]
[assembly: AssemblyProduct("DaldaZa")]
[assembly: AssemblyCopyright("Copyright © VeltaRa")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

[assembly: ComVisible(false)]

[assembly: AssemblyVersion("2.0.0.0")]
[assembly: AssemblyFileVersion("2.0.0.0")]
