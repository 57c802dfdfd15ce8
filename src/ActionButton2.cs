using System.Windows.Forms;

namespace App
{
    /// <summary>
    /// The main window's start and stop button: a plain push button whose click runs or stops
    /// the queue.
    /// </summary>
    public class ActionButton2 : Button
    {
    }
}
