namespace App
{
    using System.Windows.Forms;

    /// <summary>
    /// The black area of MainForm2 that the preview is shown in. The form paints it through its
    /// Paint event.
    /// </summary>
    public class PreviewHost : Control
    {
    }
}
