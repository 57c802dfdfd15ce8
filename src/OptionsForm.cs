/*
 * Fills an options window with its display texts and then sizes a few controls to fit them.
 * PopulateForm first gives each text a built-in default decoded by StringDecoder. It then runs two
 * XPath queries against DeviceProfile.ConfigDocument; for each returned node, it matches one
 * attribute value against a chain of keys, so the node's inner text replaces one default, control
 * caption or field. Field groups such as labels, kinds and modes, and locals for the menu, footer,
 * unit and channel texts, carry values from the default step through the overrides into captions
 * and combo box items. The first query must run before the second because it sets labelSuffix,
 * which most captions from the second query append.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace App
{
    public partial class OptionsForm : Form
    {
        /// <summary>
        /// Takes no input and returns nothing; all of its work is writes to fields and controls of
        /// the form. Each control it touches must already exist, or the first access to a missing
        /// one throws NullReferenceException. The phases must stay in this order: decoded defaults,
        /// the first query (which sets labelSuffix and the menu and footer texts), the second
        /// query, and then item lists and layout, which read the final texts. Item lists are filled
        /// with AddRange, which appends, so calling this twice on one form adds each entry a second
        /// time.
        /// </summary>
        void PopulateForm()
        {
            // Two default channel names, kept in an array so the second loop can replace slot 0
            // and slot 1 separately by index. The array goes into channelCombo only after both
            // loops, so each slot shows its override if the document had one and its default
            // otherwise. No key adds a third name, so the combo always gets exactly two entries
            // from here.
            string[]channelNames=new string[]{StringDecoder.Decode(new byte[]{125,96,38,95,44,38,40,63,58,34,38,36,95,39,126,35,58,33}),StringDecoder.Decode(new byte[]{125,59,13,35,39,38,124,10,58,94,38,63,10,39,126,60,60,96,39,36,9})};
            // Defaults held in locals rather than written straight to controls, because the first
            // loop may replace menuText and footerText and the second loop may replace unitText.
            // Each is applied only after its loop ends, so a later node in the document can still
            // change it before it reaches a control.
            string menuText=StringDecoder.Decode(new byte[]{125,96,38,95,125,41,40,94,60,13});
            // After the first loop, footerText becomes joinLabel's text with labelSuffix added. It
            // has a key only in the first query, not the second.
            string footerText=StringDecoder.Decode(new byte[]{124,42,37,123,9,39,126,61,59,37});
            // unitText is appended to three of the four modeCombo2 entries. The first entry,
            // firstMode, gets no unit, so changing the unit never alters that entry.
            string unitText=StringDecoder.Decode(new byte[]{9,62,63,35,60,41,32,94,58,33});
            // Filled only if the second loop finds its key, and it becomes the first modeCombo2
            // entry exactly as it stands. If that key is absent, the entry keeps this starting
            // value.
            string firstMode="";
            // Defaults for the captions in labels, decoded one at a time. They are stored as
            // decoded, with no labelSuffix added. Most overrides in the second loop append
            // labelSuffix to the node text, so whether a caption ends with the suffix can depend
            // on whether the document supplied it. Each of these fields except Toggle has at least
            // one key in the second loop.
            labels.Encoder=StringDecoder.Decode(new byte[]{9,34,36,95,95,40,40,93,58,34,38,92,33});
            labels.Format=StringDecoder.Decode(new byte[]{9,42,9,94,125,60,13});
            labels.Device=StringDecoder.Decode(new byte[]{9,38,36,36,93,40,126,96,60,13,42,10});
            labels.Option=StringDecoder.Decode(new byte[]{124,62,36,36,60,9,91,58,58,94,39,95,125,40,32,92,61,93,13,93,39,40,40,93,58,33,42,10});
            labels.Limit=StringDecoder.Decode(new byte[]{124,38,39,35,39,37,32,94,60,9,13,95,44,38,62,10,125,62,33,123,93,38,126,96,58,62,38,32,33});
            labels.Slot=StringDecoder.Decode(new byte[]{9,42,9,94,125,9,91,94,59,38,62,35,44,38,92,94,123,9});
            labels.Level=StringDecoder.Decode(new byte[]{9,42,9,94,125,9,91,13,60,124,36,35,58,39,126,58,58,33,42,10});
            labels.RateControl=StringDecoder.Decode(new byte[]{125,124,13,36,9,38,124,10,9,59,36,35,41,42,92,63,59,42,35,92,33});
            labels.Bitrate=StringDecoder.Decode(new byte[]{125,62,13,36,93,38,40,94,60,13,13,93,93,39,126,33,60,124,13,36,9,38,124,39,10});
            // MinBitrate and MaxBitrate have separate keys and are overridden independently. Only
            // MaxBitrate feeds a second control, the auto-apply check box.
            labels.MinBitrate=StringDecoder.Decode(new byte[]{124,34,33,35,41,9,91,91,59,94,39,123,93,37,126,33,58,33,42,10});
            // After both loops, AutoApplyCheck gets this caption with every occurrence of
            // labelSuffix removed. For example, an override of "Max" with suffix ":" makes the
            // label "Max:" and the check box "Max". If no override arrives, the check box gets
            // this decoded default with any matching suffix text inside it removed.
            labels.MaxBitrate=StringDecoder.Decode(new byte[]{124,34,13,36,13,9,91,91,59,94,39,123,93,37,126,33,58,33,42,10});
            labels.Label12=StringDecoder.Decode(new byte[]{9,124,39,35,58,38,32,94,60,9,13,94,95,39,126,39,58,33,42,10});
            // MinQuantizer and MaxQuantizer are replaced independently by their own keys, each
            // with labelSuffix appended; nothing here compares one with the other.
            labels.MinQuantizer=StringDecoder.Decode(new byte[]{124,34,33,35,41,39,126,59,60,34,35,63,10,33,125,13,123,9});
            labels.MaxQuantizer=StringDecoder.Decode(new byte[]{124,34,13,36,13,39,126,59,60,34,35,63,10,33,125,13,123,9});
            labels.Quality=StringDecoder.Decode(new byte[]{125,94,39,35,91,40,92,124,60,62,41,32,33});
            labels.Quantizer=StringDecoder.Decode(new byte[]{125,94,9,92,33});
            labels.QpCustom=StringDecoder.Decode(new byte[]{125,94,9,91,10,125,91,124,94,42,9,91,44,13,62,10,58,38,38,95,91,40,126,94,94,93,42,10});
            labels.Severity=StringDecoder.Decode(new byte[]{125,94,39,35,91,40,92,124,60,62,41,63,10,42,32,32,93,96,124,36,10,38,126,94,58,13,42,10});
            labels.KeyInterval=StringDecoder.Decode(new byte[]{9,42,123,34,10,9,91,32,59,94,42,95,125,60,13});
            labels.Reference=StringDecoder.Decode(new byte[]{9,9,35,35,58,41,32,96,59,34,63,36,95,60,13});
            labels.Index=StringDecoder.Decode(new byte[]{125,124,63,35,58,38,126,63,58,34,36,95,95,38,124,10,9,38,38,95,91,40,126,94,60,58,42,10});
            labels.AdaptiveQuant=StringDecoder.Decode(new byte[]{9,38,38,95,91,40,126,94,93,96,92,95,44,41,32,59,58,94,39,92,33});
            labels.AspectRatio=StringDecoder.Decode(new byte[]{9,94,38,36,10,38,126,92,60,13,13,94,93,37,126,33,59,94,36,32,33});
            labels.Profile=StringDecoder.Decode(new byte[]{125,96,38,95,44,38,32,124,59,62,63,32,33});
            labels.Preset=StringDecoder.Decode(new byte[]{124,62,63,36,58,38,126,58,123,9});
            labels.SecondaryOption=StringDecoder.Decode(new byte[]{9,59,10,33,93,13,125,92,123,9});
            labels.ExtraOption=StringDecoder.Decode(new byte[]{124,94,36,91,39,32,92,61,59,42,37,91,10,62,92,94,58,124,35,95,44,37,40,126,93,96,92,95,63,40,92,33,58,34,38,92,33});
            // labels.Mode has its own key in the second loop, separate from the keys that set the
            // modeLabel and modeLabel2 controls, so the three texts can differ.
            labels.Mode=StringDecoder.Decode(new byte[]{9,62,63,35,63,40,32,33,58,34,38,95,37,37,126,92,58,33,42,10});
            labels.FlagA=StringDecoder.Decode(new byte[]{9,59,35,95,44,41,40,94,58,13,13,93,60,32,39,13,123,9});
            labels.FlagB=StringDecoder.Decode(new byte[]{124,94,36,123,58,38,126,63,60,59,63,63,10,34,92,94,59,62,63,35,95,39,126,60,58,33,42,10});
            labels.FlagC=StringDecoder.Decode(new byte[]{124,38,36,35,63,41,40,94,93,96,124,95,125,38,92,34,58,59,39,95,63,40,40,60,123,9});
            labels.BufferSize=StringDecoder.Decode(new byte[]{125,38,96,94,58,9,91,91,60,34,32,95,58,38,126,63,93,96,124,35,63,44,32,94,123,9});
            labels.AdjustA=StringDecoder.Decode(new byte[]{9,9,35,35,58,41,32,96,59,34,63,36,95,9,91,93,58,34,35,123,9,37,124,10,125,94,9,92,33});
            labels.AdjustB=StringDecoder.Decode(new byte[]{125,124,63,35,58,9,91,91,94,34,32,123,93,37,126,59,58,34,38,63,10,62,92,94,59,62,39,95,91,9,91,62,125,10,42,10});
            labels.Customized=StringDecoder.Decode(new byte[]{125,124,63,35,58,38,126,63,58,34,36,95,95,38,124,10,9,9,35,35,58,41,32,96,59,34,63,36,95,60,13});
            labels.Toggles=StringDecoder.Decode(new byte[]{124,34,36,36,9,39,126,61,59,37,13,93,125,41,40,33,59,94,35,35,91,42,92,124,59,42,36,92,33});
            // The three priority captions are overridden in the second loop with the bare node
            // text and no labelSuffix, unlike most captions in labels, so all three keep the same
            // form whether or not they are overridden.
            labels.PriorityLow=StringDecoder.Decode(new byte[]{124,96,13,35,37,38,62,10,125,96,33,36,13,38,126,58,10});
            labels.PriorityNormal=StringDecoder.Decode(new byte[]{125,94,39,35,91,41,32,33,58,34,38,91,10,33,92,124,61,96,63,35,37});
            labels.PriorityHigh=StringDecoder.Decode(new byte[]{9,124,36,36,9,39,10});
            // labels.Tier has two distinct keys in the second loop, and both set it with
            // labelSuffix appended. If the document holds nodes for both keys, the one later in
            // document order decides the final text.
            labels.Tier=StringDecoder.Decode(new byte[]{125,96,38,95,125,126,125,96,59,38,13,35,37,44,126,32,59,94,38,32,33});
            // Neither loop sets labels.Toggle. Near the end of the method it is assigned again, a
            // decoded text plus labelSuffix, and that later value is the one left when
            // PopulateForm returns.
            labels.Toggle=StringDecoder.Decode(new byte[]{125,38,96,93,91,33,124,39,10});
            labels.ExtraA=StringDecoder.Decode(new byte[]{125,94,9,91,10,13,39,91,93,96,123,35,58,38,32,32,58,34,39,92,33});
            labels.ExtraB=StringDecoder.Decode(new byte[]{125,94,9,91,10,13,39,63,93,96,123,35,58,38,32,32,58,34,39,92,33});
            // OffsetA and OffsetB each have their own key and take labelSuffix when overridden,
            // like the neighbouring captions.
            labels.OffsetA=StringDecoder.Decode(new byte[]{124,34,33,35,41,39,126,59,60,34,35,63,10,62,39,61,125,10,42,10});
            labels.OffsetB=StringDecoder.Decode(new byte[]{124,34,13,36,13,39,126,59,60,34,35,63,10,62,39,61,125,10,42,10});
            // Neither query has a key for any kindTexts field, so within this method they end up
            // holding exactly these decoded defaults.
            kindTexts.Software=StringDecoder.Decode(new byte[]{9,94,95,33,9,9,91,94,59,38,62,35,44,38,92,94,60,9});
            kindTexts.PrimaryA=StringDecoder.Decode(new byte[]{9,94,95,33,9,9,91,35,9,59,91,63,10,63,96,60,95,9,40,92,9,9,91,94,59,38,62,35,44,38,92,94,60,9});
            kindTexts.SecondaryA=StringDecoder.Decode(new byte[]{9,94,95,33,9,9,91,35,9,59,91,63,10,63,96,60,95,9,40,92,125,9,91,94,59,38,62,35,44,38,92,94,60,9});
            kindTexts.PrimaryB=StringDecoder.Decode(new byte[]{124,94,36,123,9,38,126,58,93,96,9,34,95,34,62,10,124,10,36,92,93,59,62,33,93,96,91,35,41,37,40,61,58,62,63,36,93});
            kindTexts.SecondaryB=StringDecoder.Decode(new byte[]{124,94,36,123,9,38,126,58,93,96,9,34,95,34,62,10,124,10,36,92,93,59,62,34,93,96,91,35,41,37,40,61,58,62,63,36,93});
            kindTexts.TypedA=StringDecoder.Decode(new byte[]{124,34,33,35,95,41,32,61,60,59,36,35,58,42,96,10,124,10,36,92,93,59,62,33,93,96,91,35,41,37,40,61,58,62,63,36,93});
            kindTexts.TypedB=StringDecoder.Decode(new byte[]{124,34,33,35,95,41,32,61,60,59,36,35,58,42,96,10,124,10,36,92,93,59,62,34,93,96,91,35,41,37,40,61,58,62,63,36,93});
            kindTexts.TypedWide=StringDecoder.Decode(new byte[]{124,34,33,35,95,41,32,61,60,59,36,35,58,42,96,10,125,38,9,92,63,9,91,94,59,38,62,35,44,38,92,94,60,9});
            kindTexts.PrimaryC=StringDecoder.Decode(new byte[]{124,38,126,93,63,62,91,124,9,93,13,93,41,34,63,94,124,38,96,63,10,63,96,60,95,9,40,92,9,9,91,94,59,38,62,35,44,38,92,94,60,9});
            kindTexts.SecondaryC=StringDecoder.Decode(new byte[]{124,38,126,93,63,62,91,124,9,93,13,93,41,34,63,94,124,38,96,63,10,63,96,60,95,9,40,92,125,9,91,94,59,38,62,35,44,38,92,94,60,9});
            kindTexts.CombinedA=StringDecoder.Decode(new byte[]{124,96,13,36,93,38,92,36,58,94,38,95,125,9,91,9,94,37,38,92,58,59,96,10,9,34,36,95,95,40,40,93,58,34,38,10});
            kindTexts.CombinedB=StringDecoder.Decode(new byte[]{124,96,13,36,93,38,92,36,58,94,38,95,125,9,91,9,94,37,38,92,58,59,124,10,9,34,36,95,95,40,40,93,58,34,38,10});
            // Likewise, no key in either loop sets Menu1 to Menu4, so these four extras keep their
            // decoded values.
            extras.Menu1=StringDecoder.Decode(new byte[]{124,34,124,33,91,33,91,124,10});
            extras.Menu2=StringDecoder.Decode(new byte[]{124,96,41,35,93,41,32,124,58,13});
            extras.Menu3=StringDecoder.Decode(new byte[]{125,38,96,33,125});
            extras.Menu4=StringDecoder.Decode(new byte[]{125,38,96,33,125,9,91,9,61,94,62,123,93,39,126,93,10});
            // levelTexts, like kinds, severities, kinds2, modes and choiceLabels below, are
            // overridden with the bare node text and no labelSuffix.
            levelTexts.Low=StringDecoder.Decode(new byte[]{125,59,37,95,125,38,126,93,10});
            levelTexts.Medium=StringDecoder.Decode(new byte[]{9,124,13,35,37,37,126,60,58,59,63,35,9});
            levelTexts.High=StringDecoder.Decode(new byte[]{125,94,39,35,91,40,92,124,60,62,41,13});
            // Each of the eight kinds values, Error6 to Error8 included, has its own key in the
            // second loop, so any one of them can be replaced without touching the rest.
            kinds.ConstantRate=StringDecoder.Decode(new byte[]{9,59,96,94,93});
            kinds.VariableRate=StringDecoder.Decode(new byte[]{125,38,96,94,93});
            kinds.Quality=StringDecoder.Decode(new byte[]{125,96,63,35,91,39,38,10,125,38,96,94,93});
            kinds.SplitQuality=StringDecoder.Decode(new byte[]{125,94,39,35,91,40,92,124,60,62,41,63,10,34,63,91,125,9});
            kinds.AverageRate=StringDecoder.Decode(new byte[]{9,38,33,36,13,38,126,93,93,96,9,34,10});
            kinds.Error6=StringDecoder.Decode(new byte[]{9,59,9,34,10});
            kinds.Error7=StringDecoder.Decode(new byte[]{9,94,96,94,93});
            kinds.Error8=StringDecoder.Decode(new byte[]{124,62,10,13});
            // Each severities value has a distinct key in the second loop; a missing key leaves
            // that one level at its default while the others change.
            severities.Low=StringDecoder.Decode(new byte[]{95,93,36,32,91,9,91,32,58,59,13,35,37,38,9});
            severities.Medium=StringDecoder.Decode(new byte[]{95,93,36,32,93,9,91,32,58,59,13,35,37,38,9});
            severities.High=StringDecoder.Decode(new byte[]{95,93,36,32,9,9,91,32,58,59,13,35,37,38,9});
            kinds2.First=StringDecoder.Decode(new byte[]{9,124,63,36,95,42,96,10,125,59,37,95,125,38,126,93,10});
            kinds2.Second=StringDecoder.Decode(new byte[]{9,124,13,35,37,37,126,60,58,59,63,35,9});
            kinds2.Third=StringDecoder.Decode(new byte[]{9,124,63,36,95,42,96,10,125,94,39,35,91,40,92,124,60,62,41,13});
            // The four modes values each have a key in the second loop and are replaced one by
            // one; a partial set in the document mixes overrides with defaults.
            modes.First=StringDecoder.Decode(new byte[]{124,59,63,35,125,41,96,10,59,94,36,123,9,38,126,63,59,62,13,35,95,38,126,93,10});
            modes.Second=StringDecoder.Decode(new byte[]{9,94,63,95,91,41,92,33,59,94,40,95,125});
            modes.Third=StringDecoder.Decode(new byte[]{9,124,35,95,125,40,32,93,10});
            modes.Fourth=StringDecoder.Decode(new byte[]{125,42,63,35,91,42,32,94,10});
            // rowLabels take labelSuffix when overridden; the choiceLabels below do not.
            rowLabels.Channels=StringDecoder.Decode(new byte[]{9,59,33,95,91,40,32,60,58,34,35,92,33});
            rowLabels.SampleRate=StringDecoder.Decode(new byte[]{125,59,13,35,39,41,92,58,58,33,13,94,93,37,126,33,58,33,42,10});
            rowLabels.Bitrate=StringDecoder.Decode(new byte[]{9,124,33,36,9,41,32,96,60,62,63,32,33});
            // Mono and Stereo are replaced by bare node text in the second loop, each through its
            // own key.
            choiceLabels.Mono=StringDecoder.Decode(new byte[]{124,34,36,35,41,40,37});
            choiceLabels.Stereo=StringDecoder.Decode(new byte[]{125,59,39,95,125,41,32,94,59,41});
            // SelectNodes returns matching nodes in document order, and an empty list when none
            // match. In that case the loop body never runs, so the menu and footer defaults and
            // the button captions stay as they were, and labelSuffix keeps whatever value it held
            // before this call.
            XmlNodeList xnl=DeviceProfile.ConfigDocument.SelectNodes(StringDecoder.Decode(new byte[]{59,62,13,35,41,38,40,34,58,94,32,35,125,33,32,94,60,59,36,36,125,41,32,92,58,33,36,35,95,40,40,59,59,34,36,35,41,126,40,32,60,62,38,95,63,40,32,123,60,58,36,36,95,42,92,63,59,94,36,95,60}));
            // Each node is tested against the keys from top to bottom with ordinal, case-sensitive
            // ==; the first match wins, and a node with no matching key is ignored. The attribute
            // name and each key are decoded anew for every test, so a node matching the last key
            // costs eight decode pairs. Each returned node must carry that attribute: the
            // Attributes indexer gives null when it is absent, and reading Value then throws
            // NullReferenceException. When nodes share a key, the later one overwrites the
            // earlier. The customButton branch copies its finished text, decoded tail included, to
            // four more buttons.
            int hj;for(hj=0;hj<xnl.Count;++hj){if(xnl[hj].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{59,42,34,33,93,42,126,33,60,62,36,35,41})){confirmButton.Text=xnl[hj].InnerText;}
            else if(xnl[hj].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{58,59,13,35,41,37,40,94,59,62,96,123,125,42,92,33,59,42,36,10})){cancelButton.Text=xnl[hj].InnerText;}
            else if(xnl[hj].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,96,38,95,125,41,40,94,60,13})){menuText=xnl[hj].InnerText;}
            else if(xnl[hj].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,59,63,36,9,42,92,124,59,38,32,13})){customButton.Text=xnl[hj].InnerText+StringDecoder.Decode(new byte[]{94,37,36,91,41});primaryButton.Text=customButton.Text;sourceButton.Text=customButton.Text;destButton.Text=customButton.Text;listButton.Text=customButton.Text;}
            else if(xnl[hj].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,59,13,36,58,38,9})){extraMenuItem.Text=xnl[hj].InnerText+StringDecoder.Decode(new byte[]{94,37,36,91,41});}
            else if(xnl[hj].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{59,62,36,35,91,38,10})){recentMenuItem.Text=xnl[hj].InnerText;}
            else if(xnl[hj].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{58,59,36,35,37,40,40,60,10})){labelSuffix=xnl[hj].InnerText;}
            else if(xnl[hj].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{59,42,37,123,9,39,126,61,59,37})){footerText=xnl[hj].InnerText;}
            }
            // Applied only after the loop, so both texts reflect any override. joinLabel gets
            // footerText followed by labelSuffix; C# string concatenation treats a null operand as
            // empty, so a null suffix leaves only the footer text.
            menuHost.Text=menuText;joinLabel.Text=footerText+labelSuffix;
            
            // Reuses xnl for a second query with a different decoded expression. The first query's
            // nodes are no longer referenced past this point, and an empty result again just skips
            // the loop.
            xnl=DeviceProfile.ConfigDocument.SelectNodes(StringDecoder.Decode(new byte[]{59,62,13,35,41,38,40,34,58,94,32,35,125,33,32,94,60,59,36,36,125,41,32,92,58,33,36,36,9,41,32,96,59,38,38,35,95,40,40,93,58,34,124,35,125,42,92,33,59,94,36,95,60,126,40,32,60,62,38,95,63,40,32,123,60,58,36,36,95,42,92,63,59,94,36,95,60}));
            // Same rules as the first loop: first matching branch wins, later nodes overwrite
            // earlier ones, and a node without the attribute throws. Captions beside a field
            // mostly get labelSuffix; list choices, messages, and tab and check box texts take
            // bare text. secondaryButton, defaultsButton and browseButton get the first loop's
            // decoded tail instead. Decoding cost grows with a key's depth in this chain.
            // CategoryNames needs at least one element, or its key throws
            // IndexOutOfRangeException. One key sets both pathLabel and pathLabel2, and another
            // sets both labels.Encoder and typeLabel.
            int acn;for(acn=0;acn<xnl.Count;++acn){if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,62,33,36,9,40,92,94,10})){Text=xnl[acn].InnerText;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{58,59,36,35,39,40,126,61,59,38,61,35,58,40,40,63,59,34,13,36,9})){labels.Device=xnl[acn].InnerText+labelSuffix;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{58,59,36,35,39,40,126,61,59,38,61,35,9,38,126,35,59,94,62,35,125})){labels.Format=xnl[acn].InnerText+labelSuffix;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{58,59,36,35,39,40,126,61,59,38,61,35,9,38,126,124,59,38,39,95,125,41,32,58,58,94,62,35,125})){labels.Mode=xnl[acn].InnerText+labelSuffix;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{58,59,36,35,39,40,126,61,59,38,61,35,91,42,126,33,59,41})){placeholderText=xnl[acn].InnerText;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{58,59,36,35,39,40,126,61,59,38,61,35,125,40,32,96,58,124,35,95,125})){SecondaryValue=xnl[acn].InnerText;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{58,59,36,35,39,40,126,61,59,38,61,35,9,39,126,32,58,94,62,95,37,38,9})){DefaultValue=xnl[acn].InnerText;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{58,59,36,35,39,40,126,61,59,38,61,35,93,40,40,33,59,10})){labels.PriorityHigh=xnl[acn].InnerText;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{58,59,36,35,39,40,126,61,59,38,61,35,58,39,126,58,58,34,9,95,91,42,92,9,10})){pathLabel.Text=xnl[acn].InnerText+labelSuffix;pathLabel2.Text=xnl[acn].InnerText+labelSuffix;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{58,59,36,35,39,40,126,61,59,38,61,35,44,38,32,95,10})){firstMode=xnl[acn].InnerText;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{58,59,36,35,39,40,126,61,59,38,61,36,93,40,40,33,58,94,39,95,63,40,40,60,10})){modeLabel2.Text=xnl[acn].InnerText+labelSuffix;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{58,59,36,35,39,40,126,61,59,38,61,35,9,38,126,123,60,124,63,35,125})){unitText=xnl[acn].InnerText;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95})){resultsTab.Text=xnl[acn].InnerText;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,94,59,38,62,35,44,38,92,94,60,9})){labels.Encoder=xnl[acn].InnerText+labelSuffix;typeLabel.Text=xnl[acn].InnerText+labelSuffix;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,58,59,42,40,33,37,37,126,33,58,34,36,95,95,44,125,59,59,42,63,95,125})){labels.Option=xnl[acn].InnerText+labelSuffix;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,60,60,34,35,34,9,39,92,63,58,34,13,35,9,41,37})){labels.Limit=xnl[acn].InnerText+labelSuffix;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,58,59,42,40,33,37,37,126,33,58,34,36,95,95,44,125,59,59,42,63,95,125})){labels.Option=xnl[acn].InnerText+labelSuffix;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,123,60,96,39,33,125,40,32,92,59,42,63,95,125})){labels.Slot=xnl[acn].InnerText+labelSuffix;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,123,60,96,39,34,10,41,32,61,58,38,33,35,37,38,9})){labels.Level=xnl[acn].InnerText+labelSuffix;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,123,60,96,39,34,10,41,32,61,58,38,33,35,37,38,125,46,60,59,37,95,125,38,126,93,10})){levelTexts.Low=xnl[acn].InnerText;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,123,60,96,39,34,10,41,32,61,58,38,33,35,37,38,125,46,58,124,13,35,37,37,126,60,58,59,63,13})){levelTexts.Medium=xnl[acn].InnerText;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,123,60,96,39,34,10,41,32,61,58,38,33,35,37,38,125,46,60,94,39,35,91,40,92,124,60,62,41,13})){levelTexts.High=xnl[acn].InnerText;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,63,58,94,39,95,125,13,40,60,60,13})){labels.RateControl=xnl[acn].InnerText+labelSuffix;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,63,58,94,39,95,125,13,40,60,60,62,61,35,95,37,32,63,10})){kinds.ConstantRate=xnl[acn].InnerText;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,63,58,94,39,95,125,13,40,60,60,62,61,36,58,37,32,63,10})){kinds.VariableRate=xnl[acn].InnerText;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,63,58,94,39,95,125,13,40,60,60,62,61,36,10,38,126,96,59,59,126,95,93,41,13})){kinds.Quality=xnl[acn].InnerText;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,63,58,94,39,95,125,13,40,60,60,62,61,36,91,42,126,96,59,62,33,36,9,44,125,35,58,124,38,10})){kinds.SplitQuality=xnl[acn].InnerText;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,63,58,94,39,95,125,13,40,60,60,62,61,35,58,39,126,37,58,34,63,94,91,41,10})){kinds.AverageRate=xnl[acn].InnerText;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,63,58,94,39,95,125,13,40,60,60,62,61,35,95,41,126,13,10})){kinds.Error6=xnl[acn].InnerText;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,63,58,94,39,95,125,13,40,60,60,62,61,35,91,37,32,63,10})){kinds.Error7=xnl[acn].InnerText;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,63,58,94,39,95,125,13,40,60,60,62,61,35,37,37,9})){kinds.Error8=xnl[acn].InnerText;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,13,60,124,63,33,91,40,32,96,59,62,41,36,95,39,126,32,10})){labels.Tier=xnl[acn].InnerText+labelSuffix;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,13,60,124,63,33,91,40,32,96,59,62,41,36,95,39,126,32,126,42,32,123,125,40,92,58,60,59,62,35,91,40,92,94,10})){severities.Low=xnl[acn].InnerText;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,13,60,124,63,33,91,40,32,96,59,62,41,36,95,39,126,32,126,42,63,95,44,42,40,60,60,59,62,35,91,40,92,94,95,9})){severities.Medium=xnl[acn].InnerText;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,13,60,124,63,33,91,40,32,96,59,62,41,36,95,39,126,32,126,42,63,95,44,42,40,60,60,59,62,35,91,40,92,94,95,13})){severities.High=xnl[acn].InnerText;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,33,58,42,39,93,93,39,126,33,60,124,13,36,9,38,9})){labels.Bitrate=xnl[acn].InnerText+labelSuffix;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,32,61,94,36,95,95,32,126,96,61,96,96,95,63,42,92,63,58,94,39,95,125})){AutoApplyCheck.Text=xnl[acn].InnerText;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,59,59,94,36,93,93,39,126,33,60,124,13,36,9,38,9})){labels.MinBitrate=xnl[acn].InnerText+labelSuffix;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,59,58,94,41,93,93,39,126,33,60,124,13,36,9,38,9})){labels.MaxBitrate=xnl[acn].InnerText+labelSuffix;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,91,60,34,32,95,58,38,126,63,125,59,33,36,33,38,9})){labels.Label12=xnl[acn].InnerText+labelSuffix;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,59,59,94,36,94,91,41,10})){labels.MinQuantizer=xnl[acn].InnerText+labelSuffix;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,59,58,94,41,94,91,41,10})){labels.MaxQuantizer=xnl[acn].InnerText+labelSuffix;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,62,60,34,13,35,37,39,126,33,61,93})){labels.Quality=xnl[acn].InnerText+labelSuffix;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,62,60,10})){labels.Quantizer=xnl[acn].InnerText+labelSuffix;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,95,60,124,13,35,39,38,125,33,61,94,37,95,125,33,126,13,10})){labels.QpCustom=xnl[acn].InnerText+labelSuffix;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,62,60,34,13,35,37,39,126,33,61,94,126,123,95,33,40,13,58,34,63,35,9})){labels.Severity=xnl[acn].InnerText+labelSuffix;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,62,60,34,13,35,37,39,126,33,61,94,126,123,95,33,40,13,58,34,63,35,9,36,40,32,60,96,63,35,125,38,10})){kinds2.First=xnl[acn].InnerText;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,62,60,34,13,35,37,39,126,33,61,94,126,123,95,33,40,13,58,34,63,35,9,36,40,91,58,94,35,95,91,40,32,92,58,33})){kinds2.Second=xnl[acn].InnerText;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,62,60,34,13,35,37,39,126,33,61,94,126,123,95,33,40,13,58,34,63,35,9,36,40,62,60,34,13,35,37,39,126,33,61,93})){kinds2.Third=xnl[acn].InnerText;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,123,59,42,37,10})){labels.KeyInterval=xnl[acn].InnerText+labelSuffix;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,91,58,38,38,95,91,40,126,94,10})){labels.Reference=xnl[acn].InnerText+labelSuffix;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,59,58,94,41,94,93,38,126,95,9,38,38,95,91,40,126,94,10})){labels.Index=xnl[acn].InnerText+labelSuffix;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,95,60,124,13,35,39,38,125,95,59,42,38,95,39,37,126,33,10})){labels.AdaptiveQuant=xnl[acn].InnerText+labelSuffix;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,95,60,124,13,35,39,38,125,95,59,42,38,95,39,37,126,33,126,42,37,10})){MessageStrings.Message1=xnl[acn].InnerText;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,95,60,124,13,35,39,38,125,95,59,42,38,95,39,37,126,33,126,42,39,95,58,38,13})){MessageStrings.Message2=xnl[acn].InnerText;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,95,60,124,13,35,39,38,125,95,59,42,38,95,39,37,126,33,126,42,62,95,58,38,13})){MessageStrings.Message3=xnl[acn].InnerText;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,96,60,9})){labels.AspectRatio=xnl[acn].InnerText+labelSuffix;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,93,58,34,33,35,41,42,92,94,60,124,35,95,91,37,40,94,126,42,34,35,125,38,126,13,10})){modes.First=xnl[acn].InnerText;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,93,58,34,33,35,41,42,92,94,60,124,35,95,91,37,40,94,126,42,13,35,9,37,126,13,60,62,33,36,58,38,9})){modes.Second=xnl[acn].InnerText;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,93,58,34,33,35,41,42,92,94,60,124,35,95,91,37,40,94,126,42,62,95,37,38,126,60,58,13})){modes.Third=xnl[acn].InnerText;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,93,58,34,33,35,41,42,92,94,60,124,35,95,91,37,40,94,126,42,40,35,125,37,126,35,58,33})){modes.Fourth=xnl[acn].InnerText;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,92,58,94,62,95,91,37,37})){labels.SecondaryOption=xnl[acn].InnerText+labelSuffix;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,13,60,124,36,35,58,39,126,58,58,33})){labels.Profile=xnl[acn].InnerText+labelSuffix;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,58,58,34,40,95,125,40,10})){labels.Preset=xnl[acn].InnerText+labelSuffix;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,124,59,38,95,95,44,40,40,13,9,62,63,35,93,40,92,61,58,59,34,33,58,39,126,58,60,62,63,36,93})){labels.ExtraOption=xnl[acn].InnerText+labelSuffix;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,92,59,62,36,36,95,38,126,93,9,42,36,36,10})){labels.FlagA=xnl[acn].InnerText+labelSuffix;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,124,125,62,63,35,37,38,126,92,59,94,36,95,125})){labels.FlagB=xnl[acn].InnerText+labelSuffix;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,60,59,42,33,36,95,38,125,63,58,34,63,123,125,37,40,33,59,94,36,35,41})){labels.FlagC=xnl[acn].InnerText+labelSuffix;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,35,58,124,40,93,93,42,126,95,58,38,63,36,93,33,40,124,61,124,63,13})){labels.BufferSize=xnl[acn].InnerText+labelSuffix;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,91,58,38,38,95,91,40,126,94,9,62,63,35,37,42,92,96,125,94,37,10})){labels.AdjustA=xnl[acn].InnerText+labelSuffix;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,63,58,34,32,93,93,38,32,63,58,94,35,35,125,62,92,94,59,62,39,95,91,33,126,13,10})){labels.AdjustB=xnl[acn].InnerText+labelSuffix;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,63,58,34,32,95,125,41,32,94,59,38,62,35,125,13,32,95,60,124,13,35,39,38,9})){labels.Customized=xnl[acn].InnerText+labelSuffix;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,59,59,42,39,95,63,40,40,60,9,34,38,36,9,39,126,59,58,94,39,95,63,40,40,60,10})){labels.Toggles=xnl[acn].InnerText+labelSuffix;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,59,58,34,93,95,91,40,92,95,125,96,33,36,13,38,126,58,10})){labels.PriorityLow=xnl[acn].InnerText;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,59,58,34,9,36,125,37,126,63,60,62,63,36,93,33,92,124,61,96,63,35,37})){labels.PriorityNormal=xnl[acn].InnerText;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,63,58,59,9,123,93,38,125,96,59,38,13,35,37,44,126,32,59,94,38,13})){labels.Tier=xnl[acn].InnerText+labelSuffix;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,62,60,96,96,33,93,32,40,95,58,38,38,35,125,42,10})){labels.ExtraA=xnl[acn].InnerText+labelSuffix;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,62,60,96,96,34,93,32,40,95,58,38,38,35,125,42,10})){labels.ExtraB=xnl[acn].InnerText+labelSuffix;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,59,59,94,36,93,60,40,40,13,10})){labels.OffsetA=xnl[acn].InnerText+labelSuffix;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{60,38,33,35,9,38,126,61,9,34,36,95,95,36,40,59,58,94,41,93,60,40,40,13,10})){labels.OffsetB=xnl[acn].InnerText+labelSuffix;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{58,94,39,35,9,39,126,61,9,34,36,95,95})){mainTab.Text=xnl[acn].InnerText;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{58,94,39,35,9,39,126,61,9,34,36,95,95,36,40,13,58,94,38,36,95,34,92,9,60,124,36,36,125,38,40,9,10})){modeLabel.Text=xnl[acn].InnerText+labelSuffix;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{58,94,39,35,9,39,126,61,9,34,36,95,95,36,40,92,59,96,13,35,41,40,32,94,59,13})){rowLabels.Channels=xnl[acn].InnerText+labelSuffix;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{58,94,39,35,9,39,126,61,9,34,36,95,95,36,40,92,59,96,13,35,41,40,32,94,59,62,61,35,39,40,40,60,59,41})){choiceLabels.Mono=xnl[acn].InnerText;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{58,94,39,35,9,39,126,61,9,34,36,95,95,36,40,92,59,96,13,35,41,40,32,94,59,62,61,36,95,42,92,94,60,124,63,35,44})){choiceLabels.Stereo=xnl[acn].InnerText;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{58,94,39,35,9,39,126,61,9,34,36,95,95,36,40,32,58,94,35,36,10,40,92,94,125,124,13,36,9,38,9})){rowLabels.SampleRate=xnl[acn].InnerText+labelSuffix;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{58,94,39,35,9,39,126,61,9,34,36,95,95,36,40,91,59,94,39,123,93,37,126,33,58,33})){rowLabels.Bitrate=xnl[acn].InnerText+labelSuffix;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{58,38,33,35,37,42,92,94,60,9})){previewTab.Text=xnl[acn].InnerText;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{58,38,33,35,37,42,92,94,60,124,61,35,13,42,39,35,60,10})){captureCheck.Text=xnl[acn].InnerText;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{58,38,33,35,37,42,92,94,60,124,61,36,95,42,39,35,60,10})){groupCheck.Text=xnl[acn].InnerText;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{58,38,33,35,37,42,92,94,60,124,61,35,91,42,32,124,126,42,33,35,41,41,92,34,60,62,92,95,44,41,32,59,58,94,39,10})){layoutLabel.Text=xnl[acn].InnerText+labelSuffix;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{58,38,33,35,37,42,92,94,60,124,61,35,91,42,32,124,126,42,36,36,125,42,92,13,60,34,39,94,9,44,126,13,58,33})){channelLabel.Text=xnl[acn].InnerText+labelSuffix;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{58,38,33,35,37,42,92,94,60,124,61,35,91,42,32,124,126,42,36,36,125,42,92,13,60,34,39,94,9,44,126,13,58,34,61,36,10})){channelNames[0]=xnl[acn].InnerText;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{58,38,33,35,37,42,92,94,60,124,61,35,91,42,32,124,126,42,36,36,125,42,92,13,60,34,39,94,9,44,126,13,58,34,61,35,63})){channelNames[1]=xnl[acn].InnerText;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{58,38,33,35,37,42,92,94,60,124,61,35,91,42,32,124,126,42,63,35,9,39,126,33,125,59,62,36,93,39,126,13,60,13})){secondaryButton.Text=xnl[acn].InnerText+StringDecoder.Decode(new byte[]{94,37,36,91,41});}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{58,62,63,35,95,40,40,93,58,33})){filterTab.Text=xnl[acn].InnerText;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{58,62,63,35,95,40,40,93,58,34,61,36,58,39,126,93,58,34,36,33,9,38,126,92,59,42,63,95,125,41,13})){sourceGroup.Text=xnl[acn].InnerText;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{58,62,63,35,95,40,40,93,58,34,61,36,58,39,126,93,58,34,36,33,60,41,92,34,9,62,63,35,95,40,40,93,58,33})){sourceCheck.Text=xnl[acn].InnerText;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{58,62,63,35,95,40,40,93,58,34,61,35,91,42,126,93,59,94,36,33,9,38,126,92,59,42,63,95,125,41,13})){listGroup.Text=xnl[acn].InnerText;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{58,62,63,35,95,40,40,93,58,34,61,36,95,41,92,58,59,94,39,123,9,38,126,63,10})){destGroup.Text=xnl[acn].InnerText;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{58,62,63,35,95,40,40,93,58,34,61,36,93,38,126,123,59,94,38,36,9,38,126,63,10})){defaultsButton.Text=xnl[acn].InnerText+StringDecoder.Decode(new byte[]{94,37,36,91,41});}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{58,62,63,35,95,40,40,93,58,34,61,36,125,40,32,63,58,34,32,35,63,41,40,33,58,34,38,10})){browseButton.Text=xnl[acn].InnerText+StringDecoder.Decode(new byte[]{94,37,36,91,41});}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{58,38,33,35,37,38,125,95,59,42,38,95,39,37,126,33,10})){optionsLabel.Text=xnl[acn].InnerText;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{58,38,33,35,37,38,125,95,59,42,38,95,39,37,126,33,126,42,35,36,125,44,92,94,60,9})){OptionsGroup.Text=xnl[acn].InnerText;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{58,38,33,35,37,38,125,95,59,42,38,95,39,37,126,33,126,42,35,36,125,44,92,94,60,124,61,35,63,40,32,33,58,34,38,95,41,37,126,58,10})){CategoryNames[0]=xnl[acn].InnerText;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{58,38,33,35,37,38,125,95,59,42,38,95,39,37,126,33,126,42,35,36,125,44,92,94,60,124,61,36,125,41,40,94,125,62,33,35,39,38,126,92,59,42,63,95,125})){optionCheck.Text=xnl[acn].InnerText;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{58,38,33,35,37,38,125,95,59,42,38,95,39,37,126,33,126,42,35,36,125,44,92,94,60,124,61,36,95,42,126,13,60,96,36,36,93,42,91,61,60,38,63,36,93,59,91,123,9,9})){extraCheck.Text=xnl[acn].InnerText;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{59,34,33,36,95,37,37})){advancedTab.Text=xnl[acn].InnerText;}
            else if(xnl[acn].Attributes[StringDecoder.Decode(new byte[]{59,38,13,35,39,38,9})].Value==StringDecoder.Decode(new byte[]{59,34,33,36,95,37,39,46,60,96,38,95,44,37,40,94,60,59,38,13})){archLabel.Text=xnl[acn].InnerText+labelSuffix;}
            }
            // The loops never assign Toggle, so this decoded text plus labelSuffix is its final
            // value. It is set after both loops because only then does labelSuffix hold its value
            // from the first query.
            labels.Toggle=StringDecoder.Decode(new byte[]{125,38,96,93,91,33,9})+labelSuffix;
            // Derives the check box text from MaxBitrate with the suffix stripped, and overwrites any
            // value the second query gave AutoApplyCheck. string.Replace throws ArgumentException
            // when labelSuffix is empty, and throws ArgumentNullException when it is null, so a
            // suffix must be present by this point.
            AutoApplyCheck.Text=labels.MaxBitrate.Replace(labelSuffix,"");
            // The width is the sum of AmountBox's width, its right margin, and the check box's
            // left margin, width and right margin; the height is kept. For example, 80 + 3 + 3 +
            // 60 + 3 = 149. It runs after the check box text is set, so AutoApplyCheck.Width is
            // read after that change.
            sizePanel.Size=new System.Drawing.Size(AmountBox.Width+AmountBox.Margin.Right+AutoApplyCheck.Margin.Left+AutoApplyCheck.Width+AutoApplyCheck.Margin.Right,sizePanel.Height);
            // Appends eight entries: placeholderText first, as the second loop left it, then seven
            // fixed decoded strings. The string[] is passed as object[] through array covariance,
            // which AddRange accepts. Only the first entry can come from the document.
            ComboBox.ObjectCollection choices=ChoiceCombo.Items;
            {object[] choiceItems = new string[]{placeholderText,StringDecoder.Decode(new byte[]{95,93,42,92,91}),StringDecoder.Decode(new byte[]{95,13,42,92,95}),StringDecoder.Decode(new byte[]{95,93,37,92,33,58,124,62,10}),StringDecoder.Decode(new byte[]{95,93,38,92,33,58,124,62,10}),StringDecoder.Decode(new byte[]{95,93,40,92,33,60,9}),StringDecoder.Decode(new byte[]{95,93,40,92,33,58,124,62,10}),StringDecoder.Decode(new byte[]{95,13,37,92,33,58,38,32,10})};choices.AddRange(choiceItems);}
            // Widens customButton to its measured text plus 20 pixels, but never shrinks it. A
            // button 75 wide whose text measures 90 becomes max(75, 110) = 110; text measuring 40
            // gives max(75, 60) = 75, so the width stays 75. It runs after both loops, so the
            // measured text is the final caption.
            customButton.Width=Math.Max(customButton.Width,TextRenderer.MeasureText(customButton.Text,Font).Width+20);
            // Three fixed decoded entries. Unlike the other lists, none of them can be changed by
            // the document, because no key writes to them.
            layoutCombo.Items.AddRange(new object[]{StringDecoder.Decode(new byte[]{126,94,126,92,91,58,13}),StringDecoder.Decode(new byte[]{126,94,125,34,63,58,13}),StringDecoder.Decode(new byte[]{125,124,92,33,93,58,38,63,10})});
            {ComboBox.ObjectCollection al=channelCombo.Items;string[] st=channelNames;al.AddRange(st);} ColumnHelper.FitDropDownWidth(channelCombo);
            // primaryButton and listButton share the same text but are not widened here.
            sourceButton.Width=Math.Max(sourceButton.Width,TextRenderer.MeasureText(sourceButton.Text,Font).Width+20);
            // Same rule as sourceButton: the larger of the current width and the measured text
            // width plus 20.
            destButton.Width=Math.Max(destButton.Width,TextRenderer.MeasureText(destButton.Text,Font).Width+20);
            // GetPreviewColor is called once; the other two check boxes copy the colour from
            // captureCheck, so all three match even if a later call would return a different
            // colour.
            captureCheck.BackColor=GetPreviewColor();groupCheck.BackColor=captureCheck.BackColor;customCheck.BackColor=captureCheck.BackColor;
                // modeCombo2 gets four entries: firstMode unchanged, then three fixed decoded
                // prefixes, each followed by unitText. A prefix P with unitText U yields the
                // single string P then U, with nothing inserted between them, so any separator
                // must already be part of one of the two.
                ComboBox.ObjectCollection c = modeCombo2.Items;
                {object[] modeItems = new string[]{firstMode,StringDecoder.Decode(new byte[]{123,93,37,91,10})+unitText,StringDecoder.Decode(new byte[]{95,93,41,92,10,9,10})+unitText,StringDecoder.Decode(new byte[]{95,9,40,32,10,9,10})+unitText};c.AddRange(modeItems);}
                // Links archLabel to x64Radio2, then x64Radio2 to x64Radio, each with -1, in that
                // order. It runs after archLabel's caption may have been set by the second loop.
                ColumnHelper.LinkControls(archLabel,x64Radio2,-1);ColumnHelper.LinkControls(x64Radio2,x64Radio,-1);
                // Gives one shared width: the tab width less the group's left offset on both
                // sides, less 5. For example, with the tab 500 wide and X = 8: 500 - 16 - 5 = 479.
                // The three groups are assumed to share captureGroup's X offset. If the tab is
                // narrower than 2*X+5, the value is negative.
                int groupWidth=previewTab.Width-captureGroup.Location.X*2-5;
                // Only the width changes; each group keeps its own height.
                captureGroup.Size=new System.Drawing.Size(groupWidth,captureGroup.Size.Height);
                // Same width as captureGroup, so the groups line up.
                primaryGroup.Size=new System.Drawing.Size(groupWidth,primaryGroup.Size.Height);
                secondaryGroup.Size=new System.Drawing.Size(groupWidth,secondaryGroup.Size.Height);
                // Runs as the last step of the method, after both check box texts were set by the
                // second loop.
                ColumnHelper.LinkControls(optionCheck,extraCheck,-1);
        }
    }
}
