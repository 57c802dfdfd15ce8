namespace App
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Windows.Forms.VisualStyles;

    /// <summary>
    /// A push button that opens a drop-down menu attached to it. A click on the button shows the
    /// menu under it, and the button is drawn in one state while the menu is closed and in another
    /// while it is open.
    /// </summary>
    public class ActionButton : Button
    {
        /// <summary>
        /// The look of the button, or of an item of its menu. The values are inferred: the callers
        /// pass 0 for the closed menu and 2 for the open one.
        /// </summary>
        public enum GroupState
        {
            Normal = 0,
            Hot = 1,
            Pressed = 2,
        }

        private ContextMenuStrip menu;
        private GroupState closedState;
        private GroupState openState;
        private GroupState state;
        private readonly List<KeyValuePair<int, ToolStripItem>> waitingItems = new List<KeyValuePair<int, ToolStripItem>>();

        /// <summary>
        /// Adds an item to the menu at the given position, or at its end when the menu is shorter.
        /// A ToolStripItem is added as it is, anything else as a menu item with its text. A
        /// Pressed item is shown checked. Items added before a menu is attached go in when it is.
        /// </summary>
        public void AddItem(object item, int index, GroupState itemState)
        {
            ToolStripItem entry = item as ToolStripItem;
            if (entry == null)
            {
                entry = new ToolStripMenuItem(Convert.ToString(item));
            }
            ToolStripMenuItem menuItem = entry as ToolStripMenuItem;
            if (menuItem != null)
            {
                menuItem.Checked = itemState == GroupState.Pressed;
            }
            if (this.menu == null)
            {
                this.waitingItems.Add(new KeyValuePair<int, ToolStripItem>(index, entry));
                return;
            }
            this.menu.Items.Insert(Math.Min(Math.Max(index, 0), this.menu.Items.Count), entry);
        }

        /// <summary>
        /// Makes the menu open on a click of the button. The button is drawn as closedState while
        /// the menu is closed and as openState while it is open.
        /// </summary>
        public void AttachMenu(ContextMenuStrip menu, GroupState closedState, GroupState openState)
        {
            this.menu = menu;
            this.closedState = closedState;
            this.openState = openState;
            this.menu.Closed += delegate { this.SetState(this.closedState); };
            foreach (KeyValuePair<int, ToolStripItem> waiting in this.waitingItems)
            {
                this.menu.Items.Insert(Math.Min(Math.Max(waiting.Key, 0), this.menu.Items.Count), waiting.Value);
            }
            this.waitingItems.Clear();
            this.SetState(closedState);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (this.menu != null)
            {
                this.SetState(this.openState);
                this.menu.Show(this, 0, this.Height);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.state != GroupState.Normal)
            {
                PushButtonState look = this.state == GroupState.Pressed ? PushButtonState.Pressed : PushButtonState.Hot;
                ButtonRenderer.DrawButton(e.Graphics, this.ClientRectangle, this.Text, this.Font, this.Focused, look);
            }
        }

        private void SetState(GroupState value)
        {
            this.state = value;
            this.Invalidate();
        }
    }
}
