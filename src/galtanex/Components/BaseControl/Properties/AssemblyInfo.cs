using System.Reflection;
using System.Windows;
using BelneLia.GALTANEX;

[assembly: AssemblyCompany(GALTANEXVersionInfo.CompanyName)]
[assembly: AssemblyProduct(GALTANEXVersionInfo.ProductName)]
[assembly: AssemblyCopyright(GALTANEXVersionInfo.LegalCopyright)]
[assembly: AssemblyTrademark(GALTANEXVersionInfo.LegalTrademark)]
[assembly: AssemblyFileVersion(GALTANEXVersionInfo.FileVersion)]
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
