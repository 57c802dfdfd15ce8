using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace App
{
	/// <summary>
	/// Helpers for calling native COM objects by raw interface pointer: vtable lookup, interface
	/// queries and the registry lookups that go with class ids.
	/// </summary>
	internal static class ComInterop
	{
		/// <summary>E_POINTER, returned when there is no object to query.</summary>
		private const int InvalidPointer = unchecked((int)0x80004003);

		/// <summary>
		/// Reads the function pointer in the given vtable slot of the object and returns it as a
		/// delegate of the given type. The object's first pointer-sized field is its vtable.
		/// </summary>
		internal static Delegate GetVtableDelegate(IntPtr comObject, VtableSlot slot, Type delegateType)
		{
			IntPtr vtable = Marshal.ReadIntPtr(comObject);
			IntPtr function = Marshal.ReadIntPtr(vtable, (int)slot * IntPtr.Size);
			return Marshal.GetDelegateForFunctionPointer(function, delegateType);
		}

		/// <summary>
		/// Asks the object for another interface. Returns the HRESULT; on failure the out pointer
		/// is zero.
		/// </summary>
		internal static int QueryInterface(IntPtr comObject, Guid interfaceId, out IntPtr result)
		{
			result = IntPtr.Zero;
			if (comObject == IntPtr.Zero)
			{
				return InvalidPointer;
			}
			return Marshal.QueryInterface(comObject, ref interfaceId, out result);
		}

		/// <summary>
		/// Copies a native array of GUIDs (for example the elements of a CAUUID) into a managed
		/// array. The native memory stays with the caller.
		/// </summary>
		internal static Guid[] ToGuidArray(IntPtr elements, uint count)
		{
			Guid[] result = new Guid[count];
			int size = Marshal.SizeOf(typeof(Guid));
			for (int i = 0; i < count; i++)
			{
				result[i] = (Guid)Marshal.PtrToStructure(new IntPtr(elements.ToInt64() + (long)i * size), typeof(Guid));
			}
			return result;
		}

		/// <summary>
		/// Returns the in-process server file registered for the class id, or an empty string when
		/// the class or its server entry is not registered.
		/// </summary>
		internal static string GetServerPath(Guid classId)
		{
			using (RegistryKey key = Registry.ClassesRoot.OpenSubKey("CLSID\\" + classId.ToString("B") + "\\InprocServer32"))
			{
				if (key == null)
				{
					return "";
				}
				return key.GetValue("") as string ?? "";
			}
		}
	}
}
