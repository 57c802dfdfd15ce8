using System.Windows.Forms;

namespace App
{
	public partial class SettingsForm : Form
	{
		/// <summary>
		/// The override settings being edited. The opener hands them in before showing the form
		/// and reads them back after OK.
		/// </summary>
		internal AppConfig Config;
	}
}
