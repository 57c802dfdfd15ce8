namespace App
{
    using System.Windows.Forms;

    /// <summary>
    /// The list view of MainForm2's detail and side lists. It adds nothing of its own to ListView;
    /// the form sets its columns, view and events.
    /// </summary>
    public class DetailListView : ListView
    {
    }
}
