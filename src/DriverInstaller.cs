using System.IO;
using System.Reflection;

namespace App
{
    /// <summary>
    /// Writes the program's two helper components, for the architecture chosen with uxa, to
    /// files. The components are resources of the program named after their file names; one
    /// that is not in the build is written as nothing.
    /// </summary>
    internal static class DriverInstaller
    {
        internal enum InstallArch
        {
            X86,
            X64,
        }

        internal enum InstallStep
        {
            Primary,
            Secondary,
        }

        /// <summary>
        /// The file names of the two components. The code does not give them, so they are
        /// empty here.
        /// </summary>
        internal static class FileNames
        {
            internal static readonly string yds = "";
            internal static readonly string ydt = "";
        }

        private static InstallArch arch;

        /// <summary>
        /// Chooses the architecture whose components uxg returns.
        /// </summary>
        internal static void uxa(InstallArch value)
        {
            arch = value;
        }

        /// <summary>
        /// The bytes of the step's component for the chosen architecture: the resource named
        /// after the architecture and the file name, or no bytes when the build has none.
        /// </summary>
        internal static byte[] uxg(InstallStep step)
        {
            string name = arch.ToString() + (step == InstallStep.Primary ? FileNames.yds : FileNames.ydt);
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(name))
            {
                if (stream == null)
                {
                    return new byte[0];
                }
                byte[] data = new byte[stream.Length];
                stream.Read(data, 0, data.Length);
                return data;
            }
        }

        /// <summary>
        /// Writes the component's bytes to path; no bytes write no file.
        /// </summary>
        internal static void uwy(string path, byte[] data)
        {
            if (data.Length > 0)
            {
                File.WriteAllBytes(path, data);
            }
        }
    }
}
