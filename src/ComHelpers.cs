using System;
using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// Media Foundation set-up and the creation and preparation of encoder transforms.
	/// </summary>
	internal static class ComHelpers
	{
		/// <summary>MF_VERSION of the Windows Vista SDK (MF_SDK_VERSION 1, MF_API_VERSION 0x70).</summary>
		private const uint VistaVersion = 0x00010070;

		/// <summary>MF_VERSION of the Windows 7 and later SDKs (MF_SDK_VERSION 2).</summary>
		private const uint CurrentVersion = 0x00020070;

		/// <summary>MFT_ENUM_FLAG_ALL.</summary>
		private const uint EnumAll = 0x3F;

		/// <summary>E_FAIL, returned when no transform of the name is found.</summary>
		private const int Failed = unchecked((int)0x80004005);

		/// <summary>
		/// Starts Media Foundation with the version the running Windows knows: the Vista version
		/// before Windows 7 (6.1), the current one from there on.
		/// </summary>
		internal static void ApplyOsVersionFlags()
		{
			uint version = Environment.OSVersion.Version < new Version(6, 1) ? VistaVersion : CurrentVersion;
			FactoryProvider.Startup(version, 0);
		}

		/// <summary>Shuts Media Foundation down again (MFShutdown).</summary>
		internal static void ResetSessionState()
		{
			FactoryProvider.Shutdown();
		}

		/// <summary>
		/// Unlocks an asynchronous transform for use (MF_TRANSFORM_ASYNC_UNLOCK = 1 on its
		/// attributes). Returns the HRESULT; a transform without attributes returns that failure.
		/// </summary>
		internal static int EnablePolicy(IntPtr transform)
		{
			IntPtr attributes;
			int hr = new FrameSink(transform).GetAttributes(out attributes);
			if (hr < 0)
			{
				return hr;
			}
			try
			{
				return new PropertyBag(attributes).SetUInt32(GuidKeys.AsyncUnlock, 1);
			}
			finally
			{
				Marshal.Release(attributes);
			}
		}

		/// <summary>
		/// Reads which Direct3D versions the transform can work with. A transform that reports
		/// neither, or has no attributes, gives None.
		/// </summary>
		internal static Capabilities GetCapabilities(IntPtr transform)
		{
			IntPtr attributes;
			Capabilities result = Capabilities.None;
			if (new FrameSink(transform).GetAttributes(out attributes) < 0)
			{
				return result;
			}
			try
			{
				PropertyBag bag = new PropertyBag(attributes);
				uint value;
				if (bag.GetUInt32(GuidKeys.Direct3DAware, out value) == 0 && value != 0)
				{
					result |= Capabilities.Direct3D9;
				}
				if (bag.GetUInt32(GuidKeys.Direct3D11Aware, out value) == 0 && value != 0)
				{
					result |= Capabilities.Direct3D11;
				}
				return result;
			}
			finally
			{
				Marshal.Release(attributes);
			}
		}

		/// <summary>
		/// Creates the transform of the class through the class's factory (CoGetClassObject, then
		/// IClassFactory::CreateInstance with the outer object). Returns the HRESULT; on failure the
		/// transform is zero.
		/// </summary>
		internal static int CreateClassFactoryInstance(IntPtr outer, Guid classId, out IntPtr transform)
		{
			IntPtr factory;
			transform = IntPtr.Zero;
			int hr = Cleanup.CoGetClassObject(classId, ClassContext2.InprocServer, IntPtr.Zero, ComInterface.ClassFactory, out factory);
			if (hr < 0)
			{
				return hr;
			}
			ClassObjectWrapper classObject = new ClassObjectWrapper(factory);
			try
			{
				return classObject.CreateInstance(outer, FilterIds.Transform, out transform);
			}
			finally
			{
				classObject.Release();
			}
		}

		/// <summary>
		/// Creates the transform of the category whose friendly name is the given name
		/// (MFTEnumEx, then IMFActivate::ActivateObject on the match). Returns the HRESULT, E_FAIL
		/// when no transform has that name; on failure the transform is zero.
		/// </summary>
		internal static int CreateClassFactoryInstance(Guid category, string name, out IntPtr transform)
		{
			IntPtr activates;
			uint count;
			transform = IntPtr.Zero;
			int hr = FactoryProvider.EnumTransforms(category, EnumAll, IntPtr.Zero, IntPtr.Zero, out activates, out count);
			if (hr < 0)
			{
				return hr;
			}
			hr = Failed;
			try
			{
				for (int i = 0; i < count; i++)
				{
					IntPtr activate = Marshal.ReadIntPtr(activates, i * IntPtr.Size);
					string friendlyName;
					if (transform == IntPtr.Zero && new PropertyBag(activate).GetString(GuidKeys.FriendlyName, out friendlyName) >= 0 && friendlyName == name)
					{
						Guid transformId = FilterIds.Transform;
						ActivateProc activateObject = (ActivateProc)ComInterop.GetVtableDelegate(activate, VtableSlot.Slot33, typeof(ActivateProc));
						hr = activateObject(activate, ref transformId, out transform);
					}
					Marshal.Release(activate);
				}
			}
			finally
			{
				Marshal.FreeCoTaskMem(activates);
			}
			return hr;
		}

		private delegate int ActivateProc([In] IntPtr self, [In] ref Guid interfaceId, out IntPtr instance);
	}
}
