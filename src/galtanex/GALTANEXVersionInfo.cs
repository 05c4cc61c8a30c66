/*
 * Fixed product identity strings, version numbers and a registry key path, held as compile-time
 * constants.
 */
namespace BelneLia.GALTANEX
{
    internal class GALTANEXVersionInfo
    {
        public const string CompanyName = "Northwind Engineering, Inc.";
        public const string LegalTrademark = "Northwind is a registered trademark of Northwind Engineering, Inc.";
        public const string LegalCopyright = "Copyright © Northwind Engineering, Inc. 2008-2020";
        public const string ProductName = "Northwind Exchanger Design & Rating";
        public const string VisibleVersionName = "V12";
        public const short CopyrightFrom = 2008;
        public const short CopyrightTo = 2020;
        public const string FileVersion = "38.0.0.380";
        /// <summary>
        /// A relative key path with no hive prefix.
        /// </summary>
        public const string registryKeyPath = @"Software\BelneLia\B-JAC\13.2";
        public const string InternalVersion = "38.0";
    }
}
