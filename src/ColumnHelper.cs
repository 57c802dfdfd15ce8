using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace App
{
	/// <summary>
	/// Small layout and text helpers shared by the windows.
	/// </summary>
	internal static class ColumnHelper
	{
		/// <summary>
		/// The localized text of the key in the section of the loaded language document
		/// (DeviceProfile.ConfigDocument), or an empty string when there is none, so that the caller
		/// shows its built-in text.
		/// </summary>
		internal static string GetText(string section, string key)
		{
			XmlNode node = DeviceProfile.ConfigDocument.SelectSingleNode("//" + section + "/" + key);
			return node == null ? "" : node.InnerText;
		}

		/// <summary>
		/// Sets the menu's font to the menu font scaled from 96 dpi to the given dpi. Menus are
		/// not children of a form, so scaling the form does not reach them.
		/// </summary>
		internal static void ScaleMenu(ToolStrip menu, float dpi)
		{
			menu.Font = new Font(SystemFonts.MenuFont.FontFamily, SystemFonts.MenuFont.SizeInPoints * dpi / 96f, menu.Font.Style);
		}

		/// <summary>
		/// Widens the drop-down list to its longest item, never narrower than the box itself.
		/// </summary>
		internal static void FitDropDownWidth(ComboBox box)
		{
			int width = box.Width;
			foreach (object item in box.Items)
			{
				int itemWidth = TextRenderer.MeasureText(box.GetItemText(item), box.Font).Width;
				if (box.Items.Count > box.MaxDropDownItems)
				{
					itemWidth += SystemInformation.VerticalScrollBarWidth;
				}
				width = Math.Max(width, itemWidth);
			}
			box.DropDownWidth = width;
		}

		/// <summary>
		/// Places the second control right after the first on the same line. A negative gap keeps
		/// the two controls' own margins as the space between them.
		/// </summary>
		internal static void LinkControls(Control first, Control second, int gap)
		{
			if (gap < 0)
			{
				gap = first.Margin.Right + second.Margin.Left;
			}
			second.Left = first.Right + gap;
		}

		/// <summary>Selects the first item, if there is one.</summary>
		internal static void SelectDefault(ComboBox box)
		{
			if (box.Items.Count > 0)
			{
				box.SelectedIndex = 0;
			}
		}
	}
}
