namespace App
{
	/// <summary>
	/// One entry of the settings dialog's device state list, found by its key.
	/// </summary>
	internal struct CaptureItem : CameraSession.IEntry<FeatureId>
	{
		internal FeatureId Key;

		FeatureId CameraSession.IEntry<FeatureId>.Key
		{
			get { return this.Key; }
		}
	}
}
