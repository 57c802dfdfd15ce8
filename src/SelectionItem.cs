namespace App
{
    internal struct SelectionItem
    {
        internal CallbackRecord Element;
        /// <summary>
        /// Marshaled as a 4-byte Bool, so this struct's native size includes four bytes for the
        /// flag, not one.
        /// </summary>
        [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Bool)]
        internal bool IsSelected;
    }
}
