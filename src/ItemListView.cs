using System;
using System.Windows.Forms;

namespace App
{
	/// <summary>
	/// A list view that also reports scrolling. The options dialog lays its inline editors over
	/// the rows, so it hides them when the rows move under them.
	/// </summary>
	internal class ItemListView : ListView
	{
		private const int WM_HSCROLL = 0x0114;
		private const int WM_VSCROLL = 0x0115;
		private const int WM_MOUSEWHEEL = 0x020A;

		/// <summary>
		/// Raised after the list has been scrolled by its scroll bars or the mouse wheel.
		/// </summary>
		internal event EventHandler Scrolled;

		protected override void WndProc(ref Message m)
		{
			base.WndProc(ref m);
			if (m.Msg == WM_VSCROLL || m.Msg == WM_HSCROLL || m.Msg == WM_MOUSEWHEEL)
			{
				if (this.Scrolled != null)
				{
					this.Scrolled(this, EventArgs.Empty);
				}
			}
		}
	}
}
