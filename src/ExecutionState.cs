using System;

namespace App
{
    /// <summary>
    /// The flags of SetThreadExecutionState (ES_*, SDK values).
    /// </summary>
    [Flags]
    internal enum ExecutionState : uint
    {
        SystemRequired = 0x00000001,
        DisplayRequired = 0x00000002,
        Continuous = 0x80000000,
    }
}
