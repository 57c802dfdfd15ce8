using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace App.Tests
{
	public class DesignerFormsTests
	{
		[Fact]
		public void MainFormLoadsItsLayoutAndShows()
		{
			using (MainForm form = new MainForm())
			{
				form.Show();
				Application.DoEvents();
				Assert.Equal(new Size(474, 352), form.ClientSize);
				form.Close();
			}
		}

		[Fact]
		public void MainForm2LoadsItsLayoutAndShows()
		{
			using (MainForm2 form = new MainForm2())
			{
				form.Show();
				Application.DoEvents();
				Assert.Equal(16, form.Icon.Width);
				form.Close();
			}
		}

		[Fact]
		public void ActionButtonPutsEarlierItemsIntoTheMenuItGetsAndOpensItOnClick()
		{
			using (Form form = new Form())
			using (ActionButton button = new ActionButton())
			using (ContextMenuStrip menu = new ContextMenuStrip())
			{
				form.Controls.Add(button);
				form.Show();
				menu.Items.Add("a");
				menu.Items.Add("b");
				button.AddItem("late", 9, ActionButton.GroupState.Pressed);
				button.AddItem("first", 0, ActionButton.GroupState.Normal);
				button.AttachMenu(menu, ActionButton.GroupState.Normal, ActionButton.GroupState.Pressed);
				Assert.Equal(new[] { "first", "a", "b", "late" }, new[] { menu.Items[0].Text, menu.Items[1].Text, menu.Items[2].Text, menu.Items[3].Text });
				Assert.True(((ToolStripMenuItem)menu.Items[3]).Checked);
				Assert.False(((ToolStripMenuItem)menu.Items[0]).Checked);
				button.PerformClick();
				Assert.True(menu.Visible);
				menu.Close();
				form.Close();
			}
		}
	}
}
