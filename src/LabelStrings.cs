namespace App
{
	/// <summary>
	/// The captions of the options dialog's property rows (and the three texts of the overlay and
	/// cursor row), one field per row. OptionsForm.PopulateForm gives each its built-in text and
	/// then the language document's text.
	/// </summary>
	internal class LabelStrings
	{
		internal string Encoder;
		internal string Format;
		internal string Device;
		internal string Option;
		internal string Limit;
		internal string Slot;
		internal string Level;
		internal string RateControl;
		internal string Bitrate;
		internal string MinBitrate;
		internal string MaxBitrate;
		internal string Label12;
		internal string MinQuantizer;
		internal string MaxQuantizer;
		internal string Quality;
		internal string Quantizer;
		internal string QpCustom;
		internal string Severity;
		internal string KeyInterval;
		internal string Reference;
		internal string Index;
		internal string AdaptiveQuant;
		internal string AspectRatio;
		internal string Profile;
		internal string Preset;
		internal string SecondaryOption;
		internal string ExtraOption;
		internal string Mode;
		internal string FlagA;
		internal string FlagB;
		internal string FlagC;
		internal string BufferSize;
		internal string AdjustA;
		internal string AdjustB;
		internal string Customized;
		internal string Toggles;
		internal string PriorityLow;
		internal string PriorityNormal;
		internal string PriorityHigh;
		internal string Tier;
		internal string Toggle;
		internal string ExtraA;
		internal string ExtraB;
		internal string OffsetA;
		internal string OffsetB;
	}
}
