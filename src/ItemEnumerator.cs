using System;

namespace App
{
	/// <summary>
	/// Calls a pin enumerator (IEnumPins) by vtable slot; the calls are those of every COM enumerator.
	/// </summary>
	internal class ItemEnumerator : ComEnumerator2
	{
		/// <summary>
		/// Takes over one reference the caller owns, without adding one. Release gives it back.
		/// </summary>
		internal ItemEnumerator(IntPtr pointer) : base(pointer)
		{
		}
	}
}
