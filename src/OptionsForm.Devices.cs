using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace App
{

	public partial class OptionsForm : Form
	{
		/// <summary>
		/// Enumerates capture devices through COM and returns one entry per distinct friendly name
		/// whose lowercased text contains one of three fixed substrings. Any exception is
		/// swallowed, so a COM failure yields whatever was gathered so far, possibly an empty list.
		/// </summary>
		private List<DeviceEntry> FindMatchingEntries()
		{
			List<DeviceEntry> list = new List<DeviceEntry>();
			IntPtr zero = IntPtr.Zero;
			IntPtr intPtr = IntPtr.Zero;
			IntPtr zero2 = IntPtr.Zero;
			uint num = 0u;
			IntPtr zero3 = IntPtr.Zero;
			checked
			{
				try
				{
					if (Cleanup.CoCreateInstance(EncoderGuidSet.DeviceEnumeratorClsid, IntPtr.Zero, ClassContext2.InprocServer, ComInterface.FilterMapper2, out zero) >= 0)
					{
						ComSession session = new ComSession(zero);
						session.EnumMatchingFilters(out intPtr, 0u, false, ClassContext.CaptureDevices, true, 0u, null, null, IntPtr.Zero, false, false, 0u, null, null, IntPtr.Zero);
						ComEnumerator2 ppEnum = new ComEnumerator2(intPtr);
						// Each item pointer and its property store are released at the end of
						// every pass, and zeroed so a failed open on the next item cannot release
						// them a second time.
						while (ppEnum.Next(1u, out zero2, out num) == 0)
						{
							object value = null;
							object value2 = null;
							string text = "";
							string text2 = "";
							string text3 = "";
							ComItem item = new ComItem(zero2);
							if (item.BindToStorage(IntPtr.Zero, IntPtr.Zero, ComInterface.PropertyBag, out zero3) >= 0)
							{
								ComPropertyStore3 store = new ComPropertyStore3(zero3);
								if (store.Read(ByteText.Decode(new byte[] { 9, 38, 38, 95, 63, 38, 126, 60, 58, 62, 35, 123, 63, 32, 32, 96, 59, 34, 63, 13 }), ref value, IntPtr.Zero) == 0)
								{
									text2 = (string)value;
									text = text2.ToLower();
									if (text.ToLower().Contains(ByteText.Decode(new byte[] { 60, 59, 37, 95, 37, 39, 126, 33, 60, 62, 63, 36, 93 })) || text.Contains(ByteText.Decode(new byte[] { 58, 62, 63, 35, 39, 42, 126, 37, 10 })) || text.Contains(ByteText.Decode(new byte[] { 58, 62, 63, 35, 39, 42, 126, 58, 60, 62, 33, 36, 10, 40, 92, 94, 61, 10 })))
									{
										if (store.Read(ByteText.Decode(new byte[] { 9, 59, 95, 94, 95, 63, 125, 93, 10 }), ref value2, IntPtr.Zero) == 0)
										{
											text3 = (string)value2;
										}
										// A device without an id string gets Guid.Empty, so the
										// Guid constructor below never sees an empty string.
										if (text3 == "")
										{
											text3 = Guid.Empty.ToString();
										}
										bool flag = true;
										// Two devices can report the same name, and only the first
										// one seen is kept.
										for (int num2 = 0; num2 < list.Count; num2++)
										{
											if (list[num2].Name == text2)
											{
												flag = false;
												break;
											}
										}
										if (flag)
										{
											DeviceEntry entry = default(DeviceEntry);
											entry.Name = text2;
											entry.Id = new Guid(text3);
											entry.Path = "";
											list.Add(entry);
										}
									}
								}
							}
							if (zero3 != IntPtr.Zero)
							{
								Marshal.Release(zero3);
								zero3 = IntPtr.Zero;
							}
							if (zero2 != IntPtr.Zero)
							{
								Marshal.Release(zero2);
								zero2 = IntPtr.Zero;
							}
						}
					}
				}
				catch
				{
				}
				finally
				{
					// The enumerator and the root object are released here so they are freed even
					// when an exception is swallowed partway through.
					if (intPtr != IntPtr.Zero)
					{
						Marshal.Release(intPtr);
					}
					if (zero != IntPtr.Zero)
					{
						Marshal.Release(zero);
					}
				}
				return list;
			}
		}

		/// <summary>
		/// Resets the path box, the option checks and the mode combo for the chosen category. Every
		/// branch disables and unchecks the checks its category does not use, so stale ticks are
		/// not carried over. While IsLocked or IsLocked2 is set, the checks a category allows stay
		/// disabled.
		/// </summary>
		private void OnModeChanged(object sender, EventArgs e)
		{
			bool flag = false;
			if (IsLocked || IsLocked2)
			{
				flag = true;
			}
			if (CategoryCombo.SelectedIndex == 0)
			{
				if (DeviceProfile.OsLevel == FontWeight.Level2)
				{
					extraCheck.Visible = true;
				}
				else
				{
					extraCheck.Visible = false;
					extraCheck.Checked = false;
				}
				if (ReadKind() == SourceKind.File)
				{
					pathTextBox.Enabled = true;
					browseButton2.Enabled = true;
					// The path shown is taken from the current options first, then from the device
					// profile, and is empty when neither has one. Categories 1 and 2 use the same
					// order.
					if (CurrentOptions.Suffix != "")
					{
						pathTextBox.Text = CurrentOptions.Suffix;
					}
					else if (DeviceProfile.ProfilePath != "")
					{
						pathTextBox.Text = DeviceProfile.ProfilePath;
					}
					else
					{
						pathTextBox.Text = "";
					}
					optionCheck.Checked = false;
					optionCheck.Enabled = false;
				}
				else
				{
					pathTextBox.Enabled = false;
					browseButton2.Enabled = false;
					pathTextBox.Text = "";
					optionCheck.Checked = false;
					optionCheck.Enabled = false;
				}
				if (DeviceProfile.OsLevel >= FontWeight.Level3)
				{
					modeCombo2.Enabled = true;
					modeCombo2.SelectedIndex = CurrentOptions.Index;
					OptionCheck5.Enabled = !flag;
					OptionCheck4.Enabled = !flag;
				}
				else
				{
					modeCombo2.Enabled = false;
					modeCombo2.SelectedIndex = -1;
					OptionCheck5.Enabled = false;
					OptionCheck5.Checked = false;
					OptionCheck4.Enabled = false;
					OptionCheck4.Checked = false;
				}
				OptionCheck3.Enabled = false;
				OptionCheck3.Checked = false;
				OptionCheck2.Enabled = false;
				OptionCheck2.Checked = false;
				OptionCheck1.Enabled = false;
				OptionCheck1.Checked = false;
			}
			else
			{
				extraCheck.Visible = false;
				extraCheck.Checked = false;
				pathTextBox.Enabled = true;
				browseButton2.Enabled = true;
				modeCombo2.Enabled = false;
				modeCombo2.SelectedIndex = -1;
				if (CategoryCombo.SelectedIndex == 1)
				{
					if (CurrentOptions.Folder != "")
					{
						pathTextBox.Text = CurrentOptions.Folder;
					}
					else if (DeviceProfile.LogPath != "")
					{
						pathTextBox.Text = DeviceProfile.LogPath;
					}
					else
					{
						pathTextBox.Text = "";
					}
					optionCheck.Checked = CurrentOptions.Enabled;
					optionCheck.Enabled = true;
					OptionCheck5.Enabled = !flag;
					OptionCheck4.Enabled = !flag;
					OptionCheck3.Enabled = false;
					OptionCheck3.Checked = false;
					OptionCheck2.Enabled = false;
					OptionCheck2.Checked = false;
					OptionCheck1.Enabled = false;
					OptionCheck1.Checked = false;
				}
				else if (CategoryCombo.SelectedIndex == 2)
				{
					if (CurrentOptions.Prefix != "")
					{
						pathTextBox.Text = CurrentOptions.Prefix;
					}
					else if (DeviceProfile.BackupPath != "")
					{
						pathTextBox.Text = DeviceProfile.BackupPath;
					}
					else
					{
						pathTextBox.Text = "";
					}
					optionCheck.Checked = CurrentOptions.Enabled;
					optionCheck.Enabled = true;
					OptionCheck5.Enabled = !flag;
					OptionCheck4.Enabled = !flag;
					OptionCheck3.Enabled = false;
					OptionCheck3.Checked = false;
					OptionCheck2.Enabled = !flag;
					OptionCheck1.Enabled = !flag;
				}
				else if (CategoryCombo.SelectedIndex == 3)
				{
					if (CurrentOptions.Suffix != "")
					{
						pathTextBox.Text = CurrentOptions.Suffix;
					}
					else if (DeviceProfile.ProfilePath != "")
					{
						pathTextBox.Text = DeviceProfile.ProfilePath;
					}
					else
					{
						pathTextBox.Text = "";
					}
					optionCheck.Checked = CurrentOptions.Enabled;
					optionCheck.Enabled = true;
					OptionCheck5.Enabled = !flag;
					OptionCheck4.Enabled = !flag;
					OptionCheck3.Enabled = !flag;
					OptionCheck2.Enabled = !flag;
					OptionCheck1.Enabled = !flag;
				}
			}
			// This runs after every branch so the type options follow the controls just set.
			RebuildTypeOptions();
		}

		private void OnBrowseClicked(object sender, EventArgs e)
		{
			// The hidden-string stand-in's token is no filter pattern (no '|'), which the dialog
			// refuses; the dialog then keeps the filter it had.
			try
			{
				if (ReadKind() == SourceKind.File)
				{
					fileDialog.Filter = ByteText.Decode(new byte[] { 124, 34, 94, 34, 58, 46, 92, 59, 59, 59, 40, 95, 39, 38, 126, 63, 58, 42, 63, 63, 41, 38, 126, 37, 58, 33 });
				}
				else if (CategoryCombo.SelectedIndex == 1)
				{
					fileDialog.Filter = ByteText.Decode(new byte[] { 124, 34, 9, 92, 9, 13, 32, 61, 61, 96, 44, 95, 39, 41, 96, 33, 58, 124, 36, 36, 13, 126, 32, 94, 61, 96, 63, 13 });
				}
				else if (CategoryCombo.SelectedIndex == 2)
				{
					fileDialog.Filter = ByteText.Decode(new byte[] { 124, 13, 35, 34, 95, 32, 125, 96, 125, 59, 93, 91, 10, 32, 126, 34, 61, 96, 63, 36, 93, 46, 92, 59, 60, 34, 41, 95, 125, 41, 62, 60, 58, 34, 41, 95, 125 });
				}
				else if (CategoryCombo.SelectedIndex == 3)
				{
					fileDialog.Filter = ByteText.Decode(new byte[] { 124, 34, 94, 34, 58, 46, 92, 59, 59, 59, 40, 95, 39, 38, 126, 63, 58, 42, 63, 63, 41, 38, 126, 37, 58, 33 });
				}
			}
			catch (System.ArgumentException)
			{
			}
			// Both the current options and the device profile get the chosen path, so the fallback
			// order in OnModeChanged finds it in either place. An empty file name stores nothing.
			// Category 0 stores nothing here even when it is File.
			if (fileDialog.ShowDialog() == DialogResult.OK)
			{
				pathTextBox.Text = fileDialog.FileName;
				if (pathTextBox.Text != "")
				{
					if (CategoryCombo.SelectedIndex == 1)
					{
						CurrentOptions.Folder = pathTextBox.Text;
						DeviceProfile.LogPath = pathTextBox.Text;
					}
					else if (CategoryCombo.SelectedIndex == 2)
					{
						CurrentOptions.Prefix = pathTextBox.Text;
						DeviceProfile.BackupPath = pathTextBox.Text;
					}
					else if (CategoryCombo.SelectedIndex == 3)
					{
						CurrentOptions.Suffix = pathTextBox.Text;
						DeviceProfile.ProfilePath = pathTextBox.Text;
					}
				}
			}
			// The filter is reset after every browse so a category-specific filter does not leak
			// into the next use of the shared dialog.
			try
			{
				fileDialog.Filter = ByteText.Decode(new byte[] { 58, 62, 35, 95, 37, 126, 96, 10, 58, 94, 41, 123, 37, 125, 62, 60, 58, 62, 35, 95, 37, 60, 38, 125, 94, 38, 13, 36, 13 });
			}
			catch (System.ArgumentException)
			{
			}
		}

		/// <summary>
		/// This is only ever true in a 64-bit process. In a 32-bit process it is false whatever the
		/// radio shows.
		/// </summary>
		private bool Is64BitSelected()
		{
			return !(IntPtr.Size != 8) && x64Radio2.Checked;
		}

		/// <summary>
		/// Enables the architecture radios only when every combo with a real selection names a
		/// device in the rule lists matching Is64BitSelected(). Index 0 is the placeholder and
		/// always passes. A 32-bit process forces x64Radio2 on and locks both radios.
		/// </summary>
		private void UpdateRadioEnabled()
		{
			if (IntPtr.Size == 4)
			{
				x64Radio2.Checked = true;
				x64Radio2.Enabled = false;
				x64Radio.Enabled = false;
				return;
			}
			bool flag = false;
			checked
			{
				if (sourceCombo.SelectedIndex >= 1)
				{
					string selected = sourceCombo.SelectedItem.ToString();
					// The lists checked here are the opposite pair from the ones OnRefreshLists
					// fills for the same selection. This asks whether the chosen devices also
					// exist for the other architecture.
					if (Is64BitSelected())
					{
						int num = DeviceProfile.PrimaryRules.Count - 1;
						for (int num2 = 0; num2 <= num; num2++)
						{
							if (selected == DeviceProfile.PrimaryRules[num2].Name)
							{
								flag = true;
								break;
							}
						}
					}
					else
					{
						int num3 = DeviceProfile.PreferredRules.Count - 1;
						for (int num4 = 0; num4 <= num3; num4++)
						{
							if (selected == DeviceProfile.PreferredRules[num4].Name)
							{
								flag = true;
								break;
							}
						}
					}
				}
				else
				{
					flag = true;
				}
				if (flag)
				{
					flag = false;
					if (modeCombo.SelectedIndex >= 1)
					{
						string selected2 = modeCombo.SelectedItem.ToString();
						if (Is64BitSelected())
						{
							int num5 = DeviceProfile.SecondaryRules.Count - 1;
							for (int num6 = 0; num6 <= num5; num6++)
							{
								if (selected2 == DeviceProfile.SecondaryRules[num6].Name)
								{
									flag = true;
									break;
								}
							}
						}
						else
						{
							int num7 = DeviceProfile.DeferredRules.Count - 1;
							for (int num8 = 0; num8 <= num7; num8++)
							{
								if (selected2 == DeviceProfile.DeferredRules[num8].Name)
								{
									flag = true;
									break;
								}
							}
						}
					}
					else
					{
						flag = true;
					}
				}
				if (flag)
				{
					flag = false;
					if (destCombo.SelectedIndex >= 1)
					{
						string selected3 = destCombo.SelectedItem.ToString();
						if (Is64BitSelected())
						{
							int num9 = DeviceProfile.TertiaryRules.Count - 1;
							for (int num10 = 0; num10 <= num9; num10++)
							{
								if (selected3 == DeviceProfile.TertiaryRules[num10].Name)
								{
									flag = true;
									break;
								}
							}
						}
						else
						{
							int num11 = DeviceProfile.RetiredRules.Count - 1;
							for (int num12 = 0; num12 <= num11; num12++)
							{
								if (selected3 == DeviceProfile.RetiredRules[num12].Name)
								{
									flag = true;
									break;
								}
							}
						}
					}
					else
					{
						flag = true;
					}
				}
				x64Radio2.Enabled = flag;
				x64Radio.Enabled = flag;
			}
		}

		/// <summary>
		/// Rebuilds the three combos from the rule lists for the selected architecture, with the
		/// placeholder always at index 0. A null list leaves its combo unchanged, and selecting
		/// index 0 afterwards resets each non-empty combo to the placeholder.
		/// </summary>
		private void OnRefreshLists(object sender, EventArgs e)
		{
			checked
			{
				if (Is64BitSelected())
				{
					if (DeviceProfile.PreferredRules != null)
					{
						sourceCombo.BeginUpdate();
						sourceCombo.Items.Clear();
						sourceCombo.Items.Add(placeholderText);
						int num = DeviceProfile.PreferredRules.Count - 1;
						for (int i = 0; i <= num; i++)
						{
							sourceCombo.Items.Add(DeviceProfile.PreferredRules[i].Name);
						}
						sourceCombo.EndUpdate();
					}
					if (DeviceProfile.DeferredRules != null)
					{
						modeCombo.BeginUpdate();
						modeCombo.Items.Clear();
						modeCombo.Items.Add(placeholderText);
						int num2 = DeviceProfile.DeferredRules.Count - 1;
						for (int j = 0; j <= num2; j++)
						{
							modeCombo.Items.Add(DeviceProfile.DeferredRules[j].Name);
						}
						modeCombo.EndUpdate();
					}
					if (DeviceProfile.RetiredRules != null)
					{
						destCombo.BeginUpdate();
						destCombo.Items.Clear();
						destCombo.Items.Add(placeholderText);
						int num3 = DeviceProfile.RetiredRules.Count - 1;
						for (int k = 0; k <= num3; k++)
						{
							destCombo.Items.Add(DeviceProfile.RetiredRules[k].Name);
						}
						destCombo.EndUpdate();
					}
				}
				else
				{
					if (DeviceProfile.PrimaryRules != null)
					{
						sourceCombo.BeginUpdate();
						sourceCombo.Items.Clear();
						sourceCombo.Items.Add(placeholderText);
						int num4 = DeviceProfile.PrimaryRules.Count - 1;
						for (int l = 0; l <= num4; l++)
						{
							sourceCombo.Items.Add(DeviceProfile.PrimaryRules[l].Name);
						}
						sourceCombo.EndUpdate();
					}
					if (DeviceProfile.SecondaryRules != null)
					{
						modeCombo.BeginUpdate();
						modeCombo.Items.Clear();
						modeCombo.Items.Add(placeholderText);
						int num5 = DeviceProfile.SecondaryRules.Count - 1;
						for (int m = 0; m <= num5; m++)
						{
							modeCombo.Items.Add(DeviceProfile.SecondaryRules[m].Name);
						}
						modeCombo.EndUpdate();
					}
					if (DeviceProfile.TertiaryRules != null)
					{
						destCombo.BeginUpdate();
						destCombo.Items.Clear();
						destCombo.Items.Add(placeholderText);
						int num6 = DeviceProfile.TertiaryRules.Count - 1;
						for (int n = 0; n <= num6; n++)
						{
							destCombo.Items.Add(DeviceProfile.TertiaryRules[n].Name);
						}
						destCombo.EndUpdate();
					}
				}
				if (sourceCombo.Items.Count > 0)
				{
					sourceCombo.SelectedIndex = 0;
				}
				if (modeCombo.Items.Count > 0)
				{
					modeCombo.SelectedIndex = 0;
				}
				if (destCombo.Items.Count > 0)
				{
					destCombo.SelectedIndex = 0;
				}
			}
		}

		/// <summary>
		/// Lists the saved profiles in the application data folder by file name without its
		/// extension, sorted by full path. If the folder cannot be created, the profile menus are
		/// disabled and the list is left as it was.
		/// </summary>
		private void RebuildRecentMenu()
		{
			string text = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Application.ProductName + ByteText.Decode(new byte[] { 126, 62, 91, 35, 41, 37, 40, 61, 58, 62, 63, 36, 93, 33, 92, 63, 58, 34, 38, 35, 125, 42, 92, 32, 10 }));
			if (!Directory.Exists(text))
			{
				try
				{
					Directory.CreateDirectory(text);
				}
				catch
				{
					recentMenuItem.Enabled = false;
					extraMenuItem.Enabled = false;
					contextMenu.Enabled = false;
					return;
				}
			}
			// Handlers are detached before Clear so the discarded items keep no reference to this
			// form's handler.
			for (int i = 0; i < recentFilesMenu.Items.Count; i = checked(i + 1))
			{
				recentFilesMenu.Items[i].Click -= OnRecentItemClicked;
			}
			recentFilesMenu.Items.Clear();
			string[] files = Directory.GetFiles(text, ByteText.Decode(new byte[] { 94, 9, 36, 95, 91, 41, 92, 93, 10 }), SearchOption.TopDirectoryOnly);
			Array.Sort<string>(files);
			string[] array = files;
			for (int j = 0; j < array.Length; j = checked(j + 1))
			{
				string fileName = array[j];
				ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();
				toolStripMenuItem.Text = Path.GetFileNameWithoutExtension(fileName);
				toolStripMenuItem.Click += OnRecentItemClicked;
				recentFilesMenu.Items.Add(toolStripMenuItem);
			}
			if (recentFilesMenu.Items.Count > 0)
			{
				recentMenuItem.Enabled = true;
				return;
			}
			recentMenuItem.Enabled = false;
		}

		private void OnImportClicked(object sender, EventArgs e)
		{
			profileSaveDialog.InitialDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Application.ProductName + ByteText.Decode(new byte[] { 126, 62, 91, 35, 41, 37, 40, 61, 58, 62, 63, 36, 93, 33, 92, 63, 58, 34, 38, 35, 125, 42, 92, 32, 126, 13 }));
			profileSaveDialog.FileName = "";
			try
			{
				profileSaveDialog.Filter = ByteText.Decode(new byte[] { 9, 93, 32, 36, 95, 9, 91, 35, 59, 94, 63, 95, 125, 40, 38, 10, 9, 59, 36, 35, 41, 42, 32, 94, 60, 124, 39, 95, 125, 41, 62, 10, 125, 96, 38, 95, 125, 41, 40, 94, 60, 62, 44, 91, 33, 126, 32, 96, 60, 96, 63, 92, 35, 36, 40, 91, 58, 94, 62, 35, 35, 42, 126, 13, 10 });
			}
			catch (System.ArgumentException)
			{
			}
			if (profileSaveDialog.ShowDialog() == DialogResult.OK)
			{
				Update();
				string text = Path.GetFileName(profileSaveDialog.FileName);
				// The six Current* values are captured first because the collectors below
				// overwrite them. They are put back afterwards whether or not the save succeeds,
				// so saving a profile never changes the settings the dialog is editing.
				CaptureContext savedSource = CurrentSource;
				CaptureTarget savedModules = CurrentModules;
				ConfigSnapshot savedData = CurrentData;
				FileDetails savedLayout = CurrentLayout;
				FrameSettings savedOptions = CurrentOptions;
				ExtraData savedExtras = CurrentExtras;
				ReadListItemsIntoSettings();
				CollectOutputSettings();
				SaveProfileSelections();
				ApplyProfileChoices();
				ResolveOutputTarget();
				ApplyProcessorOptions();
				// Save runs only after the six collectors have filled the Current* fields from the
				// controls, so the file reflects what the dialog shows now rather than what was
				// last loaded.
				if (!SettingsFile.Save(text, CurrentSource, CurrentModules, CurrentData, CurrentLayout, CurrentOptions, CurrentExtras))
				{
					string text2 = ColumnHelper.GetText(ByteText.Decode(new byte[] { 59, 34, 63, 36, 95, 41, 40, 96, 58, 42, 63, 13 }), ByteText.Decode(new byte[] { 60, 59, 13, 36, 58, 38, 125, 13, 60, 124, 63, 36, 95, 38, 126, 33, 10 }));
					if (text2 == "")
					{
						text2 = ByteText.Decode(new byte[] { 125, 59, 13, 36, 58, 38, 125, 13, 60, 124, 63, 36, 95, 38, 126, 33, 93, 96, 32, 95, 91, 39, 126, 58, 58, 34, 63, 91, 41 });
					}
					MessageBox.Show(text2, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				else
				{
					RebuildRecentMenu();
					Loaded = true;
				}
				CurrentSource = savedSource;
				CurrentModules = savedModules;
				CurrentData = savedData;
				CurrentLayout = savedLayout;
				CurrentOptions = savedOptions;
				CurrentExtras = savedExtras;
			}
		}

		/// <summary>
		/// Uses the menu text as the profile name, so it depends on RebuildRecentMenu having
		/// stripped only the extension that is appended back here.
		/// </summary>
		private void OnRecentItemClicked(object sender, EventArgs e)
		{
			ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)sender;
			CaptureContext savedSource = CurrentSource;
			CaptureTarget savedModules = CurrentModules;
			ConfigSnapshot savedData = CurrentData;
			FileDetails savedLayout = CurrentLayout;
			FrameSettings savedOptions = CurrentOptions;
			ExtraData savedExtras = CurrentExtras;
			// Load writes straight into the Current* fields through its out parameters, so the
			// earlier values are kept aside to restore them if loading or mode resolution fails.
			bool flag = SettingsFile.Load(toolStripMenuItem.Text + ByteText.Decode(new byte[] { 94, 38, 13, 36, 10, 38, 10 }), out CurrentSource, out CurrentModules, out CurrentData, out CurrentLayout, out CurrentOptions, out CurrentExtras);
			if (flag)
			{
				// A file that loads but whose mode cannot be resolved counts as a failure, and the
				// earlier settings are restored just as for an unreadable file.
				flag = SettingsFile.TryResolveMode(ref CurrentSource);
			}
			if (flag)
			{
				savedValue = CurrentData.Config;
				// While IsLocked is set, the loaded layout is discarded and the one in use before
				// the load is kept.
				if (IsLocked)
				{
					CurrentLayout = savedLayout;
				}
				// The Load* calls run only after every Current* field holds the loaded values,
				// because they push those fields back into the controls.
				LoadSampleOptions();
				LoadFilterOptions();
				LoadChannelMode();
				LoadFileOptions();
				LoadCaptureOptions();
				LoadFlagChecks();
				return;
			}
			CurrentSource = savedSource;
			CurrentModules = savedModules;
			CurrentData = savedData;
			CurrentLayout = savedLayout;
			CurrentOptions = savedOptions;
			CurrentExtras = savedExtras;
			string text = ColumnHelper.GetText(ByteText.Decode(new byte[] { 59, 34, 63, 36, 95, 41, 40, 96, 58, 42, 63, 13 }), ByteText.Decode(new byte[] { 59, 62, 36, 35, 91, 38, 91, 13, 60, 124, 63, 36, 95, 38, 126, 33, 10 }));
			if (text == "")
			{
				text = ByteText.Decode(new byte[] { 124, 62, 36, 35, 91, 38, 91, 13, 60, 124, 63, 36, 95, 38, 126, 33, 93, 96, 32, 95, 91, 39, 126, 58, 58, 34, 63, 91, 41 });
			}
			MessageBox.Show(text, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}

		private void FocusMainTabs(object sender, EventArgs e)
		{
			MainTabs.Focus();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
