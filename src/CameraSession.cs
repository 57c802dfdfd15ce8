namespace App
{
	/// <summary>
	/// Lookups in the feature and state lists that the settings dialog reads from a connected
	/// camera. An entry takes part through IEntry: its Key is the feature or state it describes.
	/// </summary>
	internal class CameraSession
	{
		/// <summary>
		/// The camera features. The values are inferred from the order of the names the code also
		/// uses for them (voy to vqb); the features it names only one way fill the gaps, in the
		/// order the dialog first uses them. 0 is no feature, so an empty entry matches none.
		/// </summary>
		internal enum FeatureKind
		{
			Target = 1,
			LevelASecondary = 2,
			LevelAValue = 3,
			LevelAPrimary = 4,
			LevelBSecondary = 6,
			LevelBPrimary = 8,
			ValueTwo = 10,
			ValueTwoAmount = 11,
			ValueOne = 12,
			ValueOneAmount = 13,
			Speed = 14,
			SpeedAmount = 15,
			FlagNine = 16,
			ValueThree = 17,
			ValueThreeAmount = 18,
			FlagEight = 19,
			AutoDetect = 20,
			Extra = 21,
			ExtraAlternate = 22,
			Subset = 23,
			SubsetAlternate = 24,
			ExtraAmount = 25,
			LevelD = 26,
			LevelC = 27,
			Choice4 = 28,
			Profile = 29,
			Input = 30,
			Choice3 = 31,
		}

		/// <summary>An entry of a feature or state list, found by its key.</summary>
		internal interface IEntry<TKey>
		{
			TKey Key { get; }
		}

		/// <summary>True when an entry of the list describes the feature.</summary>
		internal static bool HasFeature<T>(ref T[] entries, FeatureKind kind)
		{
			return HasState(ref entries, kind);
		}

		/// <summary>
		/// True when an entry of the list has the key. The dialog keeps its lists non-null, with a
		/// placeholder entry when no camera is connected.
		/// </summary>
		internal static bool HasState<T, TKey>(ref T[] entries, TKey key)
		{
			foreach (T entry in entries)
			{
				IEntry<TKey> keyed = entry as IEntry<TKey>;
				if (keyed != null && System.Collections.Generic.EqualityComparer<TKey>.Default.Equals(keyed.Key, key))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Ends the session with the device. The settings dialog opens none (see
		/// SettingsForm.TryConnect), so there is nothing to release.
		/// </summary>
		internal void vou()
		{
		}
	}
}
