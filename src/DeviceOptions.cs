namespace App
{
    /// <summary>
    /// What the vendor probes found for a device: whether its hardware encoder started, and
    /// whether GPU use is off for it.
    /// </summary>
    internal struct DeviceOptions
    {
        internal bool Hardware;
        internal bool GpuDisabled;
    }
}
