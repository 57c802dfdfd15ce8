using System;

namespace App
{
    /// <summary>
    /// None is 0 and cannot be tested with HasFlag. All is 0xff, so it also sets bits that no named
    /// flag uses. The same enum carries the log levels of DiagnosticLog, which share the low bits
    /// with the border flags.
    /// </summary>
    [Flags]
    internal enum BorderFlags
    {
        None = 0x0,
        Thin = 0x2,
        Thick = 0x4,
        Rounded = 0x8,
        All = 0xff,
        // Log levels, one bit each, values inferred: the capture code tests the profile mode with
        // mask 12 for its detailed logs (Verbose and Trace) and with Error for the error dumps.
        Info = 0x1,
        Error = 0x2,
        Verbose = 0x4,
        Trace = 0x8,
        Debug = 0x10,
        Detail = 0x20,
    }
}
