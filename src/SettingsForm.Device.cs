using System.Windows.Forms;

namespace App
{
	/// <summary>
	/// The dialog's link to the device in the advanced modes. The code names no library, entry
	/// point or interface through which the dialog reaches the device, so no session is opened:
	/// the dialog works as after a failed connection (see ResetState), with the placeholder lists
	/// in which every device feature and state reads as absent, and nothing is sent.
	/// </summary>
	public partial class SettingsForm : Form
	{
		/// <summary>
		/// Opens a session with the device and keeps it in Matcher. None can be opened here (see
		/// above), so the result is always false.
		/// </summary>
		private bool TryConnect()
		{
			return false;
		}

		/// <summary>
		/// Fills FeatureEntries, EntryGroups and StateEntries from the open session. Runs only
		/// after TryConnect succeeds.
		/// </summary>
		private void LoadDeviceControls()
		{
		}

		/// <summary>
		/// Starts watching the device for changes, keeping the handle in deviceHandle. No session
		/// exists to watch, so deviceHandle stays zero.
		/// </summary>
		private void WatchDeviceEvents()
		{
		}

		/// <summary>
		/// Sends a feature's on/off state and value to the device through the session. Without
		/// one nothing is sent.
		/// </summary>
		private void UpdateProperty(CameraSession.FeatureKind kind, bool enabled, float value)
		{
		}

		/// <summary>
		/// Sends an amount whose feature another feature switches on and off. Without a session
		/// nothing is sent.
		/// </summary>
		private void UpdatePropertyPair(CameraSession.FeatureKind toggle, CameraSession.FeatureKind amount, bool enabled, float value)
		{
		}

		/// <summary>
		/// Sends the state of an entry of the device's state list. Without a session nothing is
		/// sent.
		/// </summary>
		private void SendItemState(FeatureId id, int index, bool enabled, float value)
		{
		}

		/// <summary>
		/// Hands the changes not yet sent to the session before it ends.
		/// </summary>
		private void PushPendingItems()
		{
		}
	}
}
