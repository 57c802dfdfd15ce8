namespace App
{
	/// <summary>
	/// One entry of the settings dialog's device feature list, found by its key. An empty entry
	/// has key 0, which is no feature.
	/// </summary>
	internal struct ControlDescriptor : CameraSession.IEntry<CameraSession.FeatureKind>
	{
		internal CameraSession.FeatureKind Key;
		internal EntryText vga;

		CameraSession.FeatureKind CameraSession.IEntry<CameraSession.FeatureKind>.Key
		{
			get { return this.Key; }
		}
	}
}
