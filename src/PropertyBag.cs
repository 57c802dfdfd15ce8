using System;
using System.Runtime.InteropServices;

namespace App
{
	/// <summary>
	/// Calls a media type or attribute store (IMFAttributes) by vtable slot. It does not own the
	/// pointer. Each method returns the HRESULT.
	/// </summary>
	internal class PropertyBag
	{
		private IntPtr nativePointer;

		internal PropertyBag(IntPtr pointer)
		{
			this.nativePointer = pointer;
		}

		/// <summary>GetUINT32.</summary>
		internal int GetUInt32(Guid key, out uint value)
		{
			return ((GetUInt32Proc)ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot7, typeof(GetUInt32Proc))).Invoke(this.nativePointer, ref key, out value);
		}

		/// <summary>GetUINT64.</summary>
		internal int GetUInt64(Guid key, out ulong value)
		{
			return ((GetUInt64Proc)ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot8, typeof(GetUInt64Proc))).Invoke(this.nativePointer, ref key, out value);
		}

		/// <summary>GetGUID.</summary>
		internal int GetGuid(Guid key, out Guid value)
		{
			return ((GetGuidProc)ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot10, typeof(GetGuidProc))).Invoke(this.nativePointer, ref key, out value);
		}

		/// <summary>GetBlob: copies the value into the buffer; size is the value's length.</summary>
		internal int GetBlob(Guid key, IntPtr buffer, uint bufferSize, out uint size)
		{
			return ((GetBlobProc)ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot15, typeof(GetBlobProc))).Invoke(this.nativePointer, ref key, buffer, bufferSize, out size);
		}

		/// <summary>GetAllocatedString: the string, or null when the call fails.</summary>
		internal int GetString(Guid key, out string value)
		{
			IntPtr text;
			uint length;
			value = null;
			int hr = ((GetStringProc)ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot13, typeof(GetStringProc))).Invoke(this.nativePointer, ref key, out text, out length);
			if (hr >= 0)
			{
				value = Marshal.PtrToStringUni(text, (int)length);
				Marshal.FreeCoTaskMem(text);
			}
			return hr;
		}

		/// <summary>DeleteItem.</summary>
		internal int DeleteItem(Guid key)
		{
			return ((DeleteProc)ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot19, typeof(DeleteProc))).Invoke(this.nativePointer, ref key);
		}

		/// <summary>SetUINT32.</summary>
		internal int SetUInt32(Guid key, uint value)
		{
			return ((SetUInt32Proc)ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot21, typeof(SetUInt32Proc))).Invoke(this.nativePointer, ref key, value);
		}

		/// <summary>SetUINT64.</summary>
		internal int SetUInt64(Guid key, ulong value)
		{
			return ((SetUInt64Proc)ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot22, typeof(SetUInt64Proc))).Invoke(this.nativePointer, ref key, value);
		}

		/// <summary>SetGUID.</summary>
		internal int SetGuid(Guid key, Guid value)
		{
			return ((SetGuidProc)ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot24, typeof(SetGuidProc))).Invoke(this.nativePointer, ref key, ref value);
		}

		/// <summary>SetBlob.</summary>
		internal int SetBlob(Guid key, IntPtr buffer, uint size)
		{
			return ((SetBlobProc)ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot26, typeof(SetBlobProc))).Invoke(this.nativePointer, ref key, buffer, size);
		}

		/// <summary>CopyAllItems: copies every attribute into the destination store.</summary>
		internal int CopyAllItems(IntPtr destination)
		{
			return ((CopyProc)ComInterop.GetVtableDelegate(this.nativePointer, VtableSlot.Slot32, typeof(CopyProc))).Invoke(this.nativePointer, destination);
		}

		private delegate int GetUInt32Proc([In] IntPtr self, [In] ref Guid key, out uint value);

		private delegate int GetUInt64Proc([In] IntPtr self, [In] ref Guid key, out ulong value);

		private delegate int GetGuidProc([In] IntPtr self, [In] ref Guid key, out Guid value);

		private delegate int GetStringProc([In] IntPtr self, [In] ref Guid key, out IntPtr value, out uint length);

		private delegate int GetBlobProc([In] IntPtr self, [In] ref Guid key, [In] IntPtr buffer, [In] uint bufferSize, out uint size);

		private delegate int DeleteProc([In] IntPtr self, [In] ref Guid key);

		private delegate int SetUInt32Proc([In] IntPtr self, [In] ref Guid key, [In] uint value);

		private delegate int SetUInt64Proc([In] IntPtr self, [In] ref Guid key, [In] ulong value);

		private delegate int SetGuidProc([In] IntPtr self, [In] ref Guid key, [In] ref Guid value);

		private delegate int SetBlobProc([In] IntPtr self, [In] ref Guid key, [In] IntPtr buffer, [In] uint size);

		private delegate int CopyProc([In] IntPtr self, [In] IntPtr destination);
	}
}
