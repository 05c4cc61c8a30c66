using System.Reflection;
using BelneLia.GALTANEX;

[assembly: AssemblyCompany(GALTANEXVersionInfo.CompanyName)]
[assembly: AssemblyProduct(GALTANEXVersionInfo.ProductName)]
[assembly: AssemblyCopyright(GALTANEXVersionInfo.LegalCopyright)]
[assembly: AssemblyTrademark(GALTANEXVersionInfo.LegalTrademark)]
[assembly: AssemblyFileVersion(GALTANEXVersionInfo.FileVersion)]
