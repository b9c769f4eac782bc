/*
 * Reads the product name and the four version parts of the running program from the entry
 * assembly, or from this library's assembly when there is none. Each property reads the assembly
 * anew, so nothing is cached.
 */
using System;
using System.Reflection;

namespace Sellezo.PyroSmart.Utils
{
    /// <summary>Name and version of the running program, read from its assembly.</summary>
    public static class ApplicationInfo
    {
        private static Assembly Program
        {
            // GetEntryAssembly returns null when no managed entry point started the process; the
            // fallback keeps Program from being null.
            get { return Assembly.GetEntryAssembly() ?? typeof(ApplicationInfo).Assembly; }
        }

        private static Version Version
        {
            get { return Program.GetName().Version; }
        }

        public static string ProductName
        {
            get
            {
                AssemblyProductAttribute product = (AssemblyProductAttribute)Attribute.GetCustomAttribute(Program, typeof(AssemblyProductAttribute));
                // Without an AssemblyProduct attribute, the assembly's simple name is used
                // instead.
                return product != null ? product.Product : Program.GetName().Name;
            }
        }

        public static int MajorVersion { get { return Version.Major; } }
        public static int MinorVersion { get { return Version.Minor; } }
        public static int BuildVersion { get { return Version.Build; } }
        public static int RevisionVersion { get { return Version.Revision; } }
    }
}
