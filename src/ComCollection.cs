using System;

namespace App
{
	/// <summary>
	/// Calls a filter enumerator (IEnumFilters) by vtable slot; the calls are those of every COM enumerator.
	/// </summary>
	internal class ComCollection : ComEnumerator2
	{
		/// <summary>
		/// Takes over one reference the caller owns, without adding one. Release gives it back.
		/// </summary>
		internal ComCollection(IntPtr pointer) : base(pointer)
		{
		}
	}
}
