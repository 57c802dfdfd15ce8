/*
 * Loads and drives an options dialog with inline cell editors. On load it sizes the rows of two
 * list views to fit an inline combo editor, hides every editor, keeps the current configuration
 * and fills each tab from the current source, layout, module and option objects. The inline
 * editors over ResultList and the cellEditor combo over itemList are hidden on focus loss, scroll,
 * panel click and tab change, which also clears the selected row. One-shot timers move focus into
 * whichever editor is visible. OK runs a fixed chain of save steps and closes with OK; Cancel
 * writes the kept configuration back and closes with Cancel.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
namespace App
{
    public partial class OptionsForm : Form
    {
        /// <summary>
        /// Renders previewTab into a bitmap and reads the pixel at (10,10) as its background
        /// colour. Any failure returns white: a zero-sized tab makes the Bitmap constructor throw,
        /// and a tab 10 pixels or smaller in either direction makes GetPixel throw. The finally
        /// block disposes the bitmap on every path, including the early return.
        /// </summary>
        private Color GetPreviewColor()
        {
            Bitmap         bitmap;
            Color backColor;
            bitmap=null;
            try
            {
                backColor=Color.White;
                // The bitmap matches the tab's current size, so the sampled point is in tab
                // coordinates.
                bitmap=new Bitmap(previewTab.Width,previewTab.Height);
                previewTab.DrawToBitmap(bitmap,new Rectangle(0,0,previewTab.Width,previewTab.Height));
                backColor=bitmap.GetPixel(10,10);
            
                return              backColor;
            
            }
            catch
            {
            }
            finally
            {
                if(bitmap!=null)
                {
                    bitmap.Dispose();
                }
            }
            return                 Color.White;
        }
        /// <summary>
        /// Runs once when the form loads. The order matters: row heights are fixed before any rows
        /// exist, editors are hidden before data is loaded, the configuration is kept before
        /// anything can change it, and the locked controls are disabled only after their values
        /// have been filled in.
        /// </summary>
        private void OnFormLoad(object b,EventArgs d){
    // For a source of kind 0, a Regular rate mode is replaced with mode 0 before the lists
    // are filled from it.
    if((int)(this.CurrentSource.Encoder)==0&&(this.CurrentSource.RateMode==ChannelMode.Regular)) 
            {
                this.CurrentSource.RateMode=(ChannelMode)0;
            }
            // Sets a non-public instance property of the result list, named by a decoded string,
            // to true through reflection. If the property lookup returns null, this line throws.
            // The stand-in's token names no property, so the lookup gives null and the call throws;
            // the list then keeps its default drawing.
            try
            {
                typeof(ListView).GetProperty(ByteText.Decode(new byte[]{ 0x9, 0x3e, 0x24, 0x24, 0x7d, 0x25, 0x20, 0x3a, 0x3a, 0x22, 0x60, 0x7b, 0x7d, 0x26, 0x20, 0x5f, 0x3a, 0x22, 0x26, 0x5f, 0x7d, 0x26, 0xa }), BindingFlags.NonPublic | BindingFlags.Instance).SetValue(this.ResultList,true,null);
            }
            catch (NullReferenceException)
            {
            }
            // A ListView takes its row height from the height of its small images, so a
            // 1-pixel-wide image list is used only to set row height. The target is the combo's
            // height plus 2, so the inline combo fits inside a row.
            ResultList.SmallImageList=new ImageList();
            ResultList.SmallImageList.ImageSize=new Size(1,PrimaryCombo.Height+2);
                // A temporary row is added so that the real row height can be measured from its
                // bounds; it is removed again once the size is settled.
                ResultList.Items.Add("");
            int                    rowHeight;
            rowHeight=this.ResultList.Items[0].Bounds.Bottom-this.ResultList.Items[0].Bounds.Top;
            // If the measured row differs from the target, the image height is corrected by the
            // difference. For example, with a combo 21 high the target is 23; if the row measures
            // 25, the difference is -2 and the image height becomes 21, which shrinks the row
            // toward 23.
            if((PrimaryCombo.Height+2)!=rowHeight)
            {
                rowHeight=PrimaryCombo.Height+2-rowHeight;
                ResultList.SmallImageList.ImageSize = new Size(1, PrimaryCombo.Height + 2 + rowHeight);
                }
                rowHeight = ResultList.Items[0].Bounds.Bottom - ResultList.Items[0].Bounds.Top;
                ResultList.Items.Clear();
                this.PrimaryCombo.Visible = false;
                this.ValueBox.Visible = false;
                this.editPanel.Visible = false;
                this.numberPanel.Visible = false;
                this.sizePanel.Visible = false;
                // itemList gets its own image list of the same size, so its rows match
                // ResultList's rows and fit cellEditor.
                this.itemList.SmallImageList = new ImageList();
                this.itemList.SmallImageList.ImageSize = this.ResultList.SmallImageList.ImageSize;
                this.cellEditor.Visible = false;
                this.defaultsButton.Visible = false;
                this.browseButton.Visible = false;
                // The wait cursor covers the load calls below and is reset only at the end of this
                // method.
                this.Cursor = Cursors.WaitCursor;
                this.Loaded = false;
                // Kept so that OnCancelClicked can put this configuration back.
                this.savedValue = this.CurrentData.Config;
                this.InitializeMenu();
                this.extraCheck2.Visible = false;
                // Both controls are taken off the tab but not disposed, so LoadSampleOptions can
                // still set depthCombo's index.
                advancedTab.Controls.Remove(modeLabel);
                advancedTab.Controls.Remove(depthCombo);
                this.LoadSampleOptions();
                this.LoadFilterOptions();
                this.LoadChannelMode();
                this.LoadFileOptions();
                this.LoadCaptureOptions();
                this.LoadFlagChecks();
                this.RebuildRecentMenu();
                
                // Locking disables the four filter controls after LoadFilterOptions has set their
                // selections, so the loaded values stay visible but cannot be changed.
                if(this.IsLocked)
                {
                    sourceCombo.Enabled = false;
                    sourceCheck.Enabled = false;
                    modeCombo.Enabled = false;
                    destCombo.Enabled = false;
                }
                this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Each step writes one part of the dialog back to settings, in this fixed order. Setting
        /// DialogResult on a modal form closes it with OK.
        /// </summary>
        private void OnOkClicked(object b,EventArgs d){
            this.ReadListItemsIntoSettings();
            this.CollectOutputSettings();
            this.SaveProfileSelections();
            this.ApplyProfileChoices();
            this.ResolveOutputTarget();
            this.ApplyProcessorOptions();
            base.DialogResult=DialogResult.OK;
        }
        private void OnCancelClicked(object b,EventArgs d){
            // Restores the configuration kept at load, so changes made while the dialog was open
            // are dropped.
            this.CurrentData.Config=this.savedValue;
            base.DialogResult=DialogResult.Cancel;
        }
        private void OnPanelClick(object b,EventArgs d){
            this.HideEditors();
            this.HideSubEditor();
        }
        /// <summary>
        /// Any open editor is hidden before the tab changes. The extra work runs only when the
        /// preview tab becomes selected.
        /// </summary>
        private void OnTabSelected(object b,EventArgs d){
            this.HideEditors();
            this.HideSubEditor();
            bool                   showSelectAll;
            showSelectAll=false;
            if(MainTabs.SelectedTab==previewTab)
            {
                SourceKind kind;
                kind=this.ReadKind();
                switch(kind)
                {
                case (SourceKind)0:
                case (SourceKind)1:
                case (SourceKind)5:
                    showSelectAll=true;
                    break;
                case (SourceKind)3:
                case (SourceKind)7:
                case (SourceKind)9:
                    if(DeviceProfile.Entries.Devices[0].Adapter.VendorId==4098u)
                    {
                        showSelectAll=true;
                    }
                    break;
                }
                // The context defaults to a new DeviceContext. Kinds missing from the switch
                // below, such as 0 and 8, keep that default.
                DeviceContext context;
                context=new DeviceContext();
                switch(kind)
                {
                case (SourceKind)1:
                case (SourceKind)2:
                case (SourceKind)4:
                case (SourceKind)5:
                case (SourceKind)6:
                case SourceKind.Other:
                    context=DeviceProfile.CreateFromKey(this.CurrentSource.Adapter);
                    break;
                case (SourceKind)3:
                case (SourceKind)7:
                case (SourceKind)9:
                    context=DeviceProfile.CreateFromFirstEntry();
                    break;
                case (SourceKind)10:
                case (SourceKind)11:
                    context=DeviceProfile.BuildCombinedEntry(kind);
                    break;
                }
                // Capture is allowed only if bit 1 of Flags is set and either bit 1 of Access or
                // one of the low two bits of Mask is set. For example, Flags=1, Access=0, Mask=2
                // enables the check, while Flags=1, Access=0, Mask=0 disables it.
                if((context.Caps.Flags&(CapabilityFlags)1u)==0||(((context.Caps.Access&(AccessFlags2)1u)==0)&&((context.Caps.Mask&(CapabilityMask)3)==0)))
                {
                    this.captureCheck.Enabled=false;
                }
                else
                {
                    this.captureCheck.Enabled=true;
                }
            }
            showSelectAll=false;
            this.selectAllCheck.Visible=showSelectAll;
        }
        private void OnEditorFocusLost(object b,EventArgs d){
            this.HideEditors();
        }
        private void OnListScroll(object b,EventArgs d){
            this.HideEditors();
        }
        /// <summary>
        /// Does nothing unless at least one ResultList editor is visible. Otherwise it hides all
        /// six editors and deselects a row.
        /// </summary>
        private void HideEditors(){
            if(this.PrimaryCombo.Visible||this.ValueBox.Visible||this.editPanel.Visible||this.numberPanel.Visible||this.ValueSpinner.Visible||this.sizePanel.Visible){
            int index;
            this.PrimaryCombo.Visible=false;
                this.ValueBox.Visible=false;
                this.editPanel.Visible=false;
                this.numberPanel.Visible=false;
                this.ValueSpinner.Visible=false;
                this.sizePanel.Visible=false;
                index=0;
                // Only the first selected row is deselected, because the loop breaks there.
                while(index<this.ResultList.Items.Count)
                {
                    if(this.ResultList.Items[index].Selected)
                    {
                        this.ResultList.Items[index].Selected=false;
                        break;
                    }
                    else
                    {
                        index++;
                    }
                }
                }
                return;
        }
        private void OnSubEditorFocusLost(object b,EventArgs d){
            this.HideSubEditor();
        }
        /// <summary>
        /// Counterpart of HideEditors for itemList. It hides cellEditor and deselects the first
        /// selected row, and does nothing while the editor is already hidden.
        /// </summary>
        private void HideSubEditor(){
            if(this.cellEditor.Visible)
            {
                int index;
                this.cellEditor.Visible=false;
                index=0;
                while(index<this.itemList.Items.Count)
                {
                    if(this.itemList.Items[index].Selected)
                    {
                        this.itemList.Items[index].Selected=false;
                        break;
                    }
                    else
                    {
                        index++;
                    }
                }
            }
            return;
        }
        /// <summary>
        /// Moves focus into the first visible editor in the order combo, text box, spinner, cell
        /// combo, and opens the list for the combos. The timer is stopped at the end, so each start
        /// gives a single tick.
        /// </summary>
        private void OnFocusTimerTick(object b,EventArgs d){
            if(this.PrimaryCombo.Visible)
            {
                this.PrimaryCombo.Focus();
                this.PrimaryCombo.DroppedDown=true;
            }
            else if(this.ValueBox.Visible)
            {
                this.ValueBox.Focus();
            }
            else if(this.ValueSpinner.Visible)
            {
                this.ValueSpinner.Focus();
            }
            else if(this.cellEditor.Visible)
            {
                this.cellEditor.Focus();
                this.cellEditor.DroppedDown=true;
            }
            this.editTimer.Stop();
        }
        /// <summary>
        /// Allows only top-row digits, keypad digits, Backspace and Delete. SuppressKeyPress stops
        /// every other key from reaching the box as a character.
        /// </summary>
        private void OnValueKeyDown(object b,KeyEventArgs d){
            if((d.KeyCode!=Keys.D0) && (d.KeyCode!=Keys.D1) && (d.KeyCode!=Keys.D2) && (d.KeyCode!=Keys.D3) && (d.KeyCode!=Keys.D4) && (d.KeyCode!=Keys.D5) && (d.KeyCode!=Keys.D6) && (d.KeyCode!=Keys.D7) && (d.KeyCode!=Keys.D8) && (d.KeyCode!=Keys.D9) && (d.KeyCode!=Keys.NumPad0) && (d.KeyCode!=Keys.NumPad1) && (d.KeyCode!=Keys.NumPad2) && (d.KeyCode!=Keys.NumPad3) && (d.KeyCode!=Keys.NumPad4) && (d.KeyCode!=Keys.NumPad5) && (d.KeyCode!=Keys.NumPad6) && (d.KeyCode!=Keys.NumPad7) && (d.KeyCode!=Keys.NumPad8) && (d.KeyCode!=Keys.NumPad9) && (d.KeyCode!=Keys.Back) && (d.KeyCode!=Keys.Delete))
            {
                d.Handled=false;
                d.SuppressKeyPress=true;
            }
        }
        /// <summary>
        /// Releasing any key stops keyTimer, so OnEditorTimerTick does not fire after the key is
        /// up.
        /// </summary>
        private void OnKeyUpStopTimer(object b,KeyEventArgs d){
            this.keyTimer.Stop();
        }
        /// <summary>
        /// Gives focus again to whichever of ValueBox or AmountBox already holds it, then stops
        /// keyTimer so it fires only once per start.
        /// </summary>
        private void OnEditorTimerTick(object b,EventArgs d){
            if(ValueBox.Focused)
            {
                this.ValueBox.Focus();
            }
            else if(AmountBox.Focused)
            {
                this.AmountBox.Focus();
            }
            this.keyTimer.Stop();
        }
        /// <summary>
        /// Keeps backspacePressed true only while the last released key was Backspace; releasing
        /// any other key clears it.
        /// </summary>
        private void OnBackspaceKeyUp(object b,KeyEventArgs d){
            if(d.KeyCode==Keys.Back)
            {
                this.backspacePressed=true;
                return;
            }
            this.backspacePressed=false;
        }
        /// <summary>
        /// Widens PrimaryCombo's drop-down list to fit its longest item text. For example, items
        /// measuring 80 and 120 in a combo 100 wide give a width of 120. The scroll bar width is
        /// added only when there are more items than MaxDropDownItems, because only then does the
        /// list scroll. The result is never narrower than the combo itself.
        /// </summary>
        private void SizeItemDropDown(object b,EventArgs d){
            int                    width;
            int                    index;
            System.Drawing.Size    size;
            width=0;
            index=0;
            for(;index<PrimaryCombo.Items.Count;index++)
            {
                size=System.Windows.Forms.TextRenderer.MeasureText(PrimaryCombo.Items[index].ToString(),PrimaryCombo.Font);
                width=Math.Max(width,size.Width);
            }
            if(PrimaryCombo.Items.Count>PrimaryCombo.MaxDropDownItems)
            {
                width+=System.Windows.Forms.SystemInformation.VerticalScrollBarWidth;
            }
            width=Math.Max(width,PrimaryCombo.Width);
            PrimaryCombo.DropDownWidth=width;
        }
        /// <summary>
        /// Same sizing as SizeItemDropDown, applied to cellEditor's items, font and width.
        /// </summary>
        private void SizeSubDropDown(object b,EventArgs d){
            int                    width;
            int                    index;
            System.Drawing.Size    size;
            width=0;
            index=0;
            for(;index<cellEditor.Items.Count;index++)
            {
                size=System.Windows.Forms.TextRenderer.MeasureText(cellEditor.Items[index].ToString(),cellEditor.Font);
                width=Math.Max(width,size.Width);
            }
            if(cellEditor.Items.Count>cellEditor.MaxDropDownItems)
            {
                width+=System.Windows.Forms.SystemInformation.VerticalScrollBarWidth;
            }
            width=Math.Max(width,cellEditor.Width);
            cellEditor.DropDownWidth=width;
        }
        /// <summary>
        /// Same filter as OnValueKeyDown, but it also lets the semicolon and plus keys through.
        /// </summary>
        private void OnOemKeyDown(object b,KeyEventArgs d){
            if((d.KeyCode!=Keys.D0) && (d.KeyCode!=Keys.D1) && (d.KeyCode!=Keys.D2) && (d.KeyCode!=Keys.D3) && (d.KeyCode!=Keys.D4) && (d.KeyCode!=Keys.D5) && (d.KeyCode!=Keys.D6) && (d.KeyCode!=Keys.D7) && (d.KeyCode!=Keys.D8) && (d.KeyCode!=Keys.D9) && (d.KeyCode!=Keys.NumPad0) && (d.KeyCode!=Keys.NumPad1) && (d.KeyCode!=Keys.NumPad2) && (d.KeyCode!=Keys.NumPad3) && (d.KeyCode!=Keys.NumPad4) && (d.KeyCode!=Keys.NumPad5) && (d.KeyCode!=Keys.NumPad6) && (d.KeyCode!=Keys.NumPad7) && (d.KeyCode!=Keys.NumPad8) && (d.KeyCode!=Keys.NumPad9) && (d.KeyCode!=Keys.Back) && (d.KeyCode!=Keys.Delete) && (d.KeyCode!=Keys.OemSemicolon) && (d.KeyCode!=Keys.Oemplus))
            {
                d.Handled=false;
                d.SuppressKeyPress=true;
            }
        }
        private void InitializeMenu()
        {
			this.menuHost.AddItem(OptionsMenuExtra.Item,4,(ActionButton.GroupState)0);
			this.menuHost.AttachMenu(this.contextMenu,(ActionButton.GroupState)0,(ActionButton.GroupState)2);
        }
        /// <summary>
        /// The settings list is filled from the source's encoder. OnFormLoad may already have
        /// changed the source's rate mode before this call.
        /// </summary>
        private void LoadChannelMode()
        {
            this.PopulateSettingsList(this.CurrentSource.Encoder);
        }
		/// <summary>
		/// A 32-bit process (IntPtr.Size of 4) always selects x64Radio2. In a 64-bit process the
		/// UseNativeHelper setting chooses between the two buttons.
		/// </summary>
		private void LoadSampleOptions(){
			if((System.IntPtr.Size==4))
			{
				x64Radio2.Checked=true;
			}
			else if(CurrentExtras.UseNativeHelper)
			{
				x64Radio2.Checked=true;
			}
			else
			{
				x64Radio.Checked=true;
			}
			// DepthIndex must be -1 or a valid item index of depthCombo; any other value makes the
			// setter throw.
			depthCombo.SelectedIndex=CurrentExtras.DepthIndex;
		}
		/// <summary>
		/// Each bit of the module lock state maps to one option check box, from bit 2 for
		/// OptionCheck7 up to bit 128 for OptionCheck1. A box is checked only if its bit is set and
		/// the box is enabled, so a disabled box is always unchecked.
		/// </summary>
		private void LoadFlagChecks(){
			if((CurrentModules.Lock&(LockState)2)==(LockState)2&&OptionCheck7.Enabled)
			{
				OptionCheck7.Checked=true;
			}
			else
			{
				OptionCheck7.Checked=false;
			}
			if(((CurrentModules.Lock&(LockState)4))==(LockState)4&&OptionCheck6.Enabled)
			{
				OptionCheck6.Checked=true;
			}
			else
			{
				OptionCheck6.Checked=false;
			}
			if(((CurrentModules.Lock&(LockState)8))==(LockState)8&&OptionCheck5.Enabled)
			{
				OptionCheck5.Checked=true;
			}
			else
			{
				OptionCheck5.Checked=false;
			}
			if(((CurrentModules.Lock&(LockState)16))==(LockState)16&&OptionCheck4.Enabled)
			{
				OptionCheck4.Checked=true;
			}
			else
			{
				OptionCheck4.Checked=false;
			}
			if(((CurrentModules.Lock&LockState.Partial))==LockState.Partial&&OptionCheck3.Enabled)
			{
				OptionCheck3.Checked=true;
			}
			else
			{
				OptionCheck3.Checked=false;
			}
			if(((CurrentModules.Lock&(LockState)64))==(LockState)64&&OptionCheck2.Enabled)
			{
				OptionCheck2.Checked=true;
			}
			else
			{
				OptionCheck2.Checked=false;
			}
			if(((CurrentModules.Lock&(LockState)128))==(LockState)128&&OptionCheck1.Enabled)
			{
				OptionCheck1.Checked=true;
			}
			else
			{
				OptionCheck1.Checked=false;
			}
			TargetKind                    target;
			target=CurrentModules.Kind;
            // Selects the type combo entry that matches the module's target kind. A kind not
            // listed here leaves the combo's selection as it was.
            switch (target)
            {
                case TargetKind.Default:
                    this.TypeCombo.SelectedItem = ByteText.Decode(new byte[]{ 0x7c, 0x22, 0x9, 0x5d, 0x7d, 0x3e, 0x26, 0x3e, 0xa });
                    break;
                case (TargetKind)1:
                    this.TypeCombo.SelectedItem = ByteText.Decode(new byte[]{ 0x7d, 0x26, 0x21, 0x23, 0x9, 0x26, 0x7e, 0x3d, 0x5d, 0x60, 0x60, 0x21, 0x9 });
                    break;
                case (TargetKind)2:
                    this.TypeCombo.SelectedItem = ByteText.Decode(new byte[]{ 0x7d, 0x3b, 0x7e, 0x5d, 0x5f, 0x3e, 0xa });
                    break;
                case (TargetKind)3:
                    this.TypeCombo.SelectedItem = ByteText.Decode(new byte[]{ 0x9, 0x3e, 0x7e, 0x5d, 0x9 });
                    break;
                case (TargetKind)4:
                    this.TypeCombo.SelectedItem = ByteText.Decode(new byte[]{ 0x9, 0x3e, 0x7e, 0x5d, 0x9, 0x9, 0x5b, 0x3a, 0x7d, 0x60, 0x60, 0x21, 0x27 });
                    break;
                case (TargetKind)5:
                    this.TypeCombo.SelectedItem = ByteText.Decode(new byte[]{ 0x7c, 0x22, 0x9, 0x5d, 0x7d, 0x3e, 0x26, 0x3e, 0x5d, 0x60, 0x5f, 0x5f, 0x5b, 0x2c, 0x7e, 0x5e, 0x3c, 0x9, 0x26, 0xd });
                    break;
                case (TargetKind)6:
                    this.TypeCombo.SelectedItem = ByteText.Decode(new byte[]{ 0x7d, 0x2a, 0x5f, 0x3f, 0xa, 0xd, 0x7e, 0x22, 0x3a, 0x3e, 0x21, 0x23, 0x2c });
                    break;
                case (TargetKind)7:
                    this.TypeCombo.SelectedItem = ByteText.Decode(new byte[]{ 0x7c, 0x22, 0x9, 0x5d, 0x7d, 0x3e, 0x26, 0x21, 0x5d, 0x60, 0xa, 0x21, 0x5b, 0xd, 0x25 });
                    break;
                case (TargetKind)16:
                    this.TypeCombo.SelectedItem = ByteText.Decode(new byte[]{ 0x9, 0x3e, 0x24, 0x23, 0x25, 0x25, 0x20, 0x26, 0x5d, 0x60, 0xa, 0x21, 0x5f, 0x7e, 0x7c, 0x20, 0xa });
                    break;
                case (TargetKind)17:
                    this.TypeCombo.SelectedItem = ByteText.Decode(new byte[]{ 0x9, 0x26, 0x5f, 0x5d, 0x5b, 0xd, 0x25 });
                    break;
                case (TargetKind)18:
                    this.TypeCombo.SelectedItem = ByteText.Decode(new byte[]{ 0x9, 0x5e, 0x5f, 0x5d, 0x5b, 0xd, 0x25 });
                    break;
                case (TargetKind)256:
                    this.TypeCombo.SelectedItem = ByteText.Decode(new byte[]{ 0x7c, 0x2a, 0x25, 0x7b, 0x7d, 0x29, 0x25 });
                    break;
                case (TargetKind)257:
                    this.TypeCombo.SelectedItem = ByteText.Decode(new byte[]{ 0x9, 0x5e, 0xa, 0x21, 0x5f, 0x9, 0x60, 0x9, 0x7c, 0x26, 0x3f, 0x24, 0x5d, 0x28, 0x26, 0x7c, 0xa });
                    break;
                case (TargetKind)258:
                    this.TypeCombo.SelectedItem = ByteText.Decode(new byte[]{ 0x9, 0x5e, 0xa, 0x21, 0x5f, 0x9, 0x60, 0x9, 0x3c, 0x5e, 0xd, 0x23, 0x5b, 0x25, 0x26, 0x7c, 0xa });
                    break;
            }
            // BeginUpdate holds back redrawing while rows are rewritten; EndUpdate below allows it
            // again. Rows are matched by their first-column text, and the value goes into sub-item
            // 1, so every matched row must have at least two sub-items.
            this.itemList.BeginUpdate();
            int                    index;
            index=0;
            while(index<itemList.Items.Count)
            {
                if(itemList.Items[index].Text==labels.Profile)
                {
                    // The profile value is written only for target kind 257; for any other kind
                    // the row keeps its current text.
                    if(CurrentModules.Kind!=(TargetKind)257)
                    {
                        index++;
                        continue;
                    }
                    switch(CurrentModules.Quality)
                    {
                    case (QualityLevel)0:
                        this.itemList.Items[index].SubItems[1].Text= ByteText.Decode(new byte[]{ 0x7c, 0x3e, 0x60, 0x3f, 0x27,0xd, 0x7d, 0x60, 0x9, 0x3a });
                        break;
                    case (QualityLevel)1:
                        this.itemList.Items[index].SubItems[1].Text= ByteText.Decode(new byte[]{ 0x7c, 0x60, 0x5b, 0x3f, 0x27,0xd, 0x7d, 0x60, 0x9, 0x3a });
                        break;
                    case (QualityLevel)2:
                        this.itemList.Items[index].SubItems[1].Text= ByteText.Decode(new byte[]{ 0x7c, 0x60, 0x5b, 0x3f, 0x27,0xd, 0x7d, 0x60, 0x9, 0x3a,0xd, 0x7b, 0x3a, 0x3a,0xd });
                        break;
                    }
                }
                else if(itemList.Items[index].Text==labels.RateControl)
                {
                    // The rate-control text comes from Encoding for kind 256 and from Mode for
                    // kind 257. Every other kind gets one fixed text.
                    if(CurrentModules.Kind==(TargetKind)256)
                    {
                        switch(CurrentModules.Encoding)
                        {
                        case (EncodingKind)0:
                            this.itemList.Items[index].SubItems[1].Text= ByteText.Decode(new byte[]{ 0x7d, 0x26, 0x60, 0x5e, 0x5d  });
                            break;
                        case (EncodingKind)1:
                            this.itemList.Items[index].SubItems[1].Text= ByteText.Decode(new byte[]{ 0x9, 0x3b, 0x7e, 0x5d, 0x5d, 0x21,0xd });
                            break;
                        case (EncodingKind)2:
                            this.itemList.Items[index].SubItems[1].Text= ByteText.Decode(new byte[]{ 0x9, 0x3b, 0x60, 0x5e, 0x5d  });
                            break;
                        }
                    }
                    else if(CurrentModules.Kind==(TargetKind)257)
                    {
                        switch(CurrentModules.Mode)
                        {
                        case (ModeKind)0:
                            this.itemList.Items[index].SubItems[1].Text= ByteText.Decode(new byte[]{ 0x7d, 0x26, 0x60, 0x5e, 0x5d  });
                            break;
                        case (ModeKind)1:
                            this.itemList.Items[index].SubItems[1].Text= ByteText.Decode(new byte[]{ 0x9, 0x5e, 0x60, 0x5e, 0x5d  });
                            break;
                        case (ModeKind)2:
                            this.itemList.Items[index].SubItems[1].Text= ByteText.Decode(new byte[]{ 0x9, 0x3b, 0x60, 0x5e, 0x5d  });
                            break;
                        }
                    }
                    else
                    {
                        this.itemList.Items[index].SubItems[1].Text= ByteText.Decode(new byte[]{ 0x5e, 0x21  });
                    }
                }
                else if(itemList.Items[index].Text==rowLabels.Channels)
                {
                    // A channel count of 0 shows the placeholder text; values not listed leave the
                    // row unchanged.
                    switch(CurrentModules.Channels)
                    {
                    case (AudioChannelKind)0:
                        this.itemList.Items[index].SubItems[1].Text=placeholderText;
                        break;
                    case (AudioChannelKind)1:
                        this.itemList.Items[index].SubItems[1].Text=choiceLabels.Mono;
                        break;
                    case (AudioChannelKind)2:
                        this.itemList.Items[index].SubItems[1].Text=choiceLabels.Stereo;
                        break;
                    }
                }
                else if(itemList.Items[index].Text==rowLabels.SampleRate)
                {
                    // A sample rate of 0 shows the placeholder text; only the four listed rates
                    // get a label.
                    switch(CurrentModules.SampleRate)
                    {
                    case (SampleRateKind)0:
                        this.itemList.Items[index].SubItems[1].Text=placeholderText;
                        break;
                    case (SampleRateKind)24000:
                        this.itemList.Items[index].SubItems[1].Text= ByteText.Decode(new byte[]{ 0x5f,0x9, 0x27, 0x5c,0xa, 0x3a, 0x60,0xd, 0x5d, 0x60, 0x5d, 0x7b, 0x21  });
                        break;
                    case (SampleRateKind)32000:
                        this.itemList.Items[index].SubItems[1].Text= ByteText.Decode(new byte[]{ 0x5f, 0x3a, 0x26, 0x5c,0xa, 0x3a, 0x60,0xd, 0x5d, 0x60, 0x5d, 0x7b, 0x21  });
                        break;
                    case (SampleRateKind)44100:
                        this.itemList.Items[index].SubItems[1].Text= ByteText.Decode(new byte[]{ 0x5f,0xd, 0x27, 0x5c, 0x5b, 0x3a, 0x60,0xd, 0x5d, 0x60, 0x5d, 0x7b, 0x21  });
                        break;
                    case (SampleRateKind)48000:
                        this.itemList.Items[index].SubItems[1].Text= ByteText.Decode(new byte[]{ 0x5f,0xd, 0x29, 0x5c,0xa, 0x3a, 0x60,0xd, 0x5d, 0x60, 0x5d, 0x7b, 0x21  });
                        break;
                    }
                }
                else if(itemList.Items[index].Text==rowLabels.Bitrate)
                {
                    // Kinds 17 and 18 show a fixed text whatever the bitrate is. For other kinds a
                    // bitrate of 0 shows the placeholder text.
                    if(CurrentModules.Kind==(TargetKind)17||(CurrentModules.Kind==(TargetKind)18))
                    {
                        this.itemList.Items[index].SubItems[1].Text= ByteText.Decode(new byte[]{ 0x5e,0x21  });
                    }
                    else if(CurrentModules.Bitrate==0u)
                    {
                        this.itemList.Items[index].SubItems[1].Text=placeholderText;
                    }
                    else
                    {
                        // The bitrate is divided by 1000 using integer division, so 128000 and
                        // 128500 both give 128, followed by a unit suffix.
                        this.itemList.Items[index].SubItems[1].Text=(CurrentModules.Bitrate/1000u).ToString()+ByteText.Decode(new byte[]{ 0x5d, 0x60, 0x22, 0x23, 0x5d, 0x29, 0x5c, 0x20, 0xa  });
                    }
                }
                index++;
            }
            // The first two columns are sized to their content and the third to its header, after
            // every value has been written.
            this.itemList.AutoResizeColumn(0,ColumnHeaderAutoResizeStyle.ColumnContent);
            this.itemList.AutoResizeColumn(1,ColumnHeaderAutoResizeStyle.ColumnContent);
            this.itemList.AutoResizeColumn(2,ColumnHeaderAutoResizeStyle.HeaderSize);
            this.itemList.EndUpdate();
        }
        /// <summary>
        /// The capture check follows whether the configuration has overrides. The group check is
        /// set only when there are none; otherwise it keeps its current state.
        /// </summary>
        private void LoadCaptureOptions()
        {
            if(SettingsFile.HasOverrides(this.CurrentData.Config)){
                captureCheck.Checked=true;
            }
            else
            {
                captureCheck.Checked=false;
                groupCheck.Checked=SettingsFile.HasWindowOverrides(this.CurrentData.Runtime);
            }
            customCheck.Checked=this.CurrentData.Overrides.Enabled;
            // With custom settings on, the layout combo is set from the render flags and the
            // channel combo from Layout as an int. Flags not listed leave the layout combo
            // unchanged. With custom settings off, only the channel combo is cleared.
            if(customCheck.Checked)
            {
                switch(CurrentData.Overrides.Flags)
                {
                    case (RenderFlags)2:
                        layoutCombo.SelectedIndex=0;
                        break;
                    case (RenderFlags)8:
                        layoutCombo.SelectedIndex=1;
                        break;
                    case RenderFlags.Padding:
                        layoutCombo.SelectedIndex=2;
                        break;
                }
                channelCombo.SelectedIndex=System.Convert.ToInt32(this.CurrentData.Overrides.Layout);
            }
            else
            {
                this.channelCombo.SelectedIndex=-1;
            }
        }
        /// <summary>
        /// Runs only while the filter tab is still in the tab control. Each of the three combos is
        /// selected by device name and falls back to the first item when the name is not in its
        /// list; that fallback needs at least one item.
        /// </summary>
        private void LoadFilterOptions()
        {
            if (this.MainTabs.TabPages.Contains(this.filterTab))
            {
                this.sourceCombo.SelectedItem = this.CurrentLayout.PrimaryDevice.Name;
                if (this.sourceCombo.SelectedIndex == -1)
                {
                    this.sourceCombo.SelectedIndex = 0;
                }
                this.sourceCheck.Checked = this.CurrentLayout.UseDefault;
                this.modeCombo.SelectedItem = this.CurrentLayout.SecondaryDevice.Name;
                if (this.modeCombo.SelectedIndex == -1)
                {
                    this.modeCombo.SelectedIndex = 0;
                }
                this.destCombo.SelectedItem = this.CurrentLayout.OutputDevice.Name;
                if (this.destCombo.SelectedIndex == -1)
                {
                    this.destCombo.SelectedIndex = 0;
                }
                // Called after all three selections are made, so the radio buttons are enabled
                // from the final values.
                this.UpdateRadioEnabled();
            }
        }
        /// <summary>
        /// An encoder of 0 clears the category and disables the whole options group.
        /// </summary>
        private void LoadFileOptions()
        {
            if ((int)this.CurrentSource.Encoder == 0)
            {
                this.CategoryCombo.SelectedIndex = -1;
                this.OptionsGroup.Enabled = false;
            }
            else
            {
                try
                {
                    this.OptionsGroup.Enabled = true;
                                   // The category is chosen only when the path that belongs to the
                                   // format is non-empty and names an existing file. Formats 258
                                   // and 259 both use Suffix and both give index 3. Every other
                                   // case gives index 0.
                                   if ((this.CurrentOptions.Format == (PixelFormat)256) && (((this.CurrentOptions.Folder != null) && (this.CurrentOptions.Folder != "")) && File.Exists(this.CurrentOptions.Folder)))
                                   {
                                       this.CategoryCombo.SelectedIndex = 1;
                                   }
                                   else if ((this.CurrentOptions.Format == (PixelFormat)257) && (((this.CurrentOptions.Prefix != null) && (this.CurrentOptions.Prefix != "")) && File.Exists(this.CurrentOptions.Prefix)))
                                   {
                                       this.CategoryCombo.SelectedIndex = 2;
                                   }
                                   else if ((this.CurrentOptions.Format == (PixelFormat)258) && (((this.CurrentOptions.Suffix != null) && (this.CurrentOptions.Suffix != "")) && File.Exists(this.CurrentOptions.Suffix)))
                                   {
                                       this.CategoryCombo.SelectedIndex = 3;
                                   }
                                   else if ((this.CurrentOptions.Format == (PixelFormat)259) && (((this.CurrentOptions.Suffix != null) && (this.CurrentOptions.Suffix != "")) && File.Exists(this.CurrentOptions.Suffix)))
                                   {
                                       this.CategoryCombo.SelectedIndex = 3;
                                   }
                                   else
                                   {
                                       this.CategoryCombo.SelectedIndex = 0;
                                   }

                }
                catch
                {
                    // Any exception raised while choosing the category also falls back to index 0.
                    this.CategoryCombo.SelectedIndex = 0;
                }
                // These two settings apply only to format 7. The first needs OS level exactly 2;
                // the second needs level 3 or higher, so at most one of them is set.
                if ((DeviceProfile.OsLevel == (FontWeight)2) && (this.CurrentOptions.Format == (PixelFormat)7))
                {
                    this.extraCheck.Checked = this.CurrentOptions.Preview;
                }
                if ((int)DeviceProfile.OsLevel >= 3 && (this.CurrentOptions.Format == (PixelFormat)7))
                {
                    this.modeCombo2.SelectedIndex = this.CurrentOptions.Index;
                }
            }
        }
	}
}
