using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("GalroLin.Lib")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("GalroLin")]
[assembly: AssemblyProduct("GalroLin.Lib")]
[assembly: AssemblyCopyright("")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]
[assembly: ComVisible(false)]
[assembly: Guid("9e4a7c13-5b2f-4d86-a0c1-6f3e8b2d7a45")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
