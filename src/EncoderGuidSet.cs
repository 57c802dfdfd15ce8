using System;

namespace App
{
	/// <summary>
	/// Class and format ids the program creates or sets by id.
	/// </summary>
	internal static class EncoderGuidSet
	{
		/// <summary>
		/// MFVideoFormat_NV12: the FOURCC NV12 on the media-subtype base GUID.
		/// </summary>
		internal static readonly Guid Nv12 = new Guid("3231564E-0000-0010-8000-00AA00389B71");

		/// <summary>
		/// CLSID_SystemDeviceEnum, the DirectShow system device enumerator.
		/// </summary>
		internal static readonly Guid DeviceEnumeratorClsid = new Guid("62BE5D10-60EB-11d0-BD3B-00A0C911CE86");
	}
}
