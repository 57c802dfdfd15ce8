namespace App
{
    /// <summary>
    /// What the hardware start probes record: whether a start was confirmed during the last
    /// probe (tbn), whether the probes are to run (tbo) and the value the last sized or typed
    /// start reported (tbs).
    /// </summary>
    internal class ProbeState
    {
        internal bool tbn;
        internal bool tbo;
        internal uint tbs;

        /// <summary>
        /// Clears what an earlier probe recorded, before the probes run again.
        /// </summary>
        internal void tdq()
        {
            this.tbn = false;
            this.tbs = 0;
        }
    }
}
