using System.IO;
using System.Reflection;

namespace App
{
    /// <summary>
    /// Writes the program's two helper components, for the architecture chosen with
    /// SetArchitecture, to files. The components are resources of the program named after their
    /// file names; one that is not in the build is written as nothing.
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
            internal static readonly string PrimaryFile = "";
            internal static readonly string SecondaryFile = "";
        }

        private static InstallArch arch;

        /// <summary>
        /// Chooses the architecture whose components ReadComponent returns.
        /// </summary>
        internal static void SetArchitecture(InstallArch value)
        {
            arch = value;
        }

        /// <summary>
        /// The bytes of the step's component for the chosen architecture: the resource named
        /// after the architecture and the file name, or no bytes when the build has none.
        /// </summary>
        internal static byte[] ReadComponent(InstallStep step)
        {
            string name = arch.ToString() + (step == InstallStep.Primary ? FileNames.PrimaryFile : FileNames.SecondaryFile);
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
        internal static void WriteComponent(string path, byte[] data)
        {
            if (data.Length > 0)
            {
                File.WriteAllBytes(path, data);
            }
        }
    }
}
