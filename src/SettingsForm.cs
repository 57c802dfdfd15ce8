/*
 * Fills the settings form's labels, check boxes, tabs and combo boxes with text read from the XML
 * in DeviceProfile.ConfigDocument. PopulateControls makes three passes, and each one selects a
 * node list with an XPath query, then compares one named attribute of every node against a chain
 * of decoded strings. On a match, the node's inner text goes into a control, into one of the local
 * default arrays, or into the shared Level2Names, LevelNames and ModeNames arrays. Values built
 * with ByteText.Decode serve as defaults, so a key the document lacks leaves its default in place.
 * After the passes, the arrays fill the combo boxes and one captured background color is copied
 * onto several check boxes.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Resources;
using Microsoft.Win32;
using System.IO.Compression;


namespace App
{
    public partial class SettingsForm : Form
    {

        /// <summary>
        /// DeviceProfile.ConfigDocument must already hold a loaded document, because every
        /// SelectNodes call reads it directly and a null reference throws at the first query. The
        /// method adds combo items with Add and AddRange and never clears them. Calling it twice
        /// therefore appends a second copy of every item to each combo box filled here.
        /// </summary>
        private void PopulateControls()
        {
            // Suffix appended to many label and check box texts in the later passes. It starts as
            // a decoded default and is replaced only when the first pass finds its key. For
            // example, a label whose node text is T ends up showing T followed by this suffix.
            string qqArtist = ByteText.Decode(new byte[] { 123, 9 });
            // Six default entries for SourceCombo. The third pass can overwrite each index from 0
            // to 5 on its own, and any index whose key is absent keeps its decoded default, so the
            // combo always receives exactly six items.
            string[] adb = { ByteText.Decode(new byte[] { 9, 94, 39, 36, 9, 40, 37 }), ByteText.Decode(new byte[] { 9, 124, 36, 35, 93 }), ByteText.Decode(new byte[] { 9, 94, 63, 95, 91, 41, 92, 33, 59, 94, 40, 95, 125 }), ByteText.Decode(new byte[] { 124, 34, 36, 36, 9, 39, 126, 61, 59, 37, 13, 93, 91, 38, 92, 96, 60, 96, 39, 95, 63, 42, 32, 94, 10 }), ByteText.Decode(new byte[] { 125, 38, 63, 35, 95, 42, 92, 61, 60, 9, 13, 93, 91, 38, 92, 96, 60, 96, 39, 95, 63, 42, 32, 94, 10 }), ByteText.Decode(new byte[] { 9, 62, 33, 36, 93, 38, 126, 92, 60, 62, 33, 35, 44, 40, 62, 10, 9, 94, 63, 95, 91, 41, 92, 33, 59, 94, 40, 95, 125 }) };
            // Three defaults for SubsetCombo. Index 0 can be replaced in the second pass and
            // indexes 1 and 2 in the third, so one combo's entries can come from two different
            // passes.
            string[] aeb = { ByteText.Decode(new byte[] { 9, 94, 39, 36, 9, 40, 37 }), ByteText.Decode(new byte[] { 124, 34, 36, 35, 9, 38, 124, 10, 95, 93 }), ByteText.Decode(new byte[] { 124, 34, 36, 35, 9, 38, 124, 10, 95, 9 }) };
            // Three defaults that feed TargetCombo and also follow LevelNames[0] in Choice3Combo
            // and Choice4Combo. The third pass can replace each index separately.
            string[] ahb = { ByteText.Decode(new byte[] { 124, 62, 36, 36, 60 }), ByteText.Decode(new byte[] { 124, 34, 63, 35, 9, 39, 126, 34, 59, 33 }), ByteText.Decode(new byte[] { 124, 96, 33, 35, 60, 39, 10 }) };
            // Two decoded defaults, one per index, each replaceable by its own key in the third
            // pass.
            string[] akb = { ByteText.Decode(new byte[] { 9, 124, 13, 36, 95, 39, 126, 92, 93, 96, 95, 35, 44, 38, 92, 94, 10 }), ByteText.Decode(new byte[] { 9, 59, 39, 36, 95, 42, 92, 61, 59, 33, 13, 93, 39, 40, 40, 93, 58, 33 }) };
            // Shared suffix joined to each of the three decoded prefixes in the last Choice5Combo
            // entries. The second pass replaces it when its key is present.
            string unitText = ByteText.Decode(new byte[] { 9, 62, 63, 35, 60, 41, 32, 94, 58, 33 });
            // Becomes the first Choice5Combo entry. A single branch of the second pass assigns it,
            // so without that node the item stays as this initial value.
            string firstMode = "";
            // Reused for all three query results. Each assignment replaces the previous list, so
            // each loop sees only the nodes of its own pass.
            XmlNodeList GenData;

            // First pass. SelectNodes on an XmlDocument returns an empty list when nothing
            // matches, so a missing section makes the loop run zero times rather than fail, and
            // the defaults survive.
            GenData = DeviceProfile.ConfigDocument.SelectNodes(ByteText.Decode(new byte[] { 59, 62, 13, 35, 41, 38, 40, 34, 58, 94, 32, 35, 125, 33, 32, 94, 60, 59, 36, 36, 125, 41, 32, 92, 58, 33, 36, 35, 95, 40, 40, 59, 59, 34, 36, 35, 41, 126, 40, 32, 60, 62, 38, 95, 63, 40, 32, 123, 60, 58, 36, 36, 95, 42, 92, 63, 59, 94, 36, 95, 60 }));
            for (int i = 0; i < GenData.Count; i++)
            {
                // Every branch looks up the same decoded attribute name. If a selected node lacks
                // that attribute, the indexer yields null and reading Value throws
                // NullReferenceException, so each node the query returns must carry it. The ==
                // comparison is ordinal and case-sensitive.
                if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 59, 42, 34, 33, 93, 42, 126, 33, 60, 62, 36, 35, 41 }))
                {
                    // If several nodes share this key, the last one in document order wins,
                    // because each match overwrites the label text.
                    HeaderLabel.Text = GenData[i].InnerText;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 59, 13, 35, 41, 37, 40, 94, 59, 62, 96, 123, 125, 42, 92, 33, 59, 42, 36, 10 }))
                {
                    SubHeaderLabel.Text = GenData[i].InnerText;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 59, 36, 35, 37, 40, 40, 60, 10 }))
                {
                    // The local suffix and the LabelSuffix field take the same text. The remaining
                    // passes append only the local copy, so this pass has to run before them for
                    // labels to get the document's suffix.
                    qqArtist = GenData[i].InnerText;
                    LabelSuffix = GenData[i].InnerText;
                }
            }
            // Second pass. It fills the low indexes of the shared name arrays, aeb[0], the
            // Choice5Label text and unitText.
            GenData = DeviceProfile.ConfigDocument.SelectNodes(ByteText.Decode(new byte[] { 59, 62, 13, 35, 41, 38, 40, 34, 58, 94, 32, 35, 125, 33, 32, 94, 60, 59, 36, 36, 125, 41, 32, 92, 58, 33, 36, 36, 9, 41, 32, 96, 59, 38, 38, 35, 95, 40, 40, 93, 58, 34, 124, 35, 125, 42, 92, 33, 59, 94, 36, 95, 60, 126, 40, 32, 60, 62, 38, 95, 63, 40, 32, 123, 60, 58, 36, 36, 95, 42, 92, 63, 59, 94, 36, 95, 60 }));
            for (int i = 0; i < GenData.Count; i++)
            {
                // Writes the same text to index 1 of Level2Names and LevelNames and to aeb[0].
                // LevelBCombo and LevelACombo both start at index 1, so this name becomes the
                // first item in each.
                if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 59, 36, 35, 39, 40, 126, 61, 59, 38, 61, 35, 91, 42, 126, 33, 59, 41 }))
                {
                    Level2Names[1] = GenData[i].InnerText;
                    LevelNames[1] = GenData[i].InnerText;
                    aeb[0] = GenData[i].InnerText;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 59, 36, 35, 39, 40, 126, 61, 59, 38, 61, 35, 44, 38, 32, 95, 10 }))
                {
                    // This branch and the next one both write Level2Names[0] and LevelNames[0], so
                    // whichever matching node comes later in document order decides those two
                    // slots. Only this branch sets ModeNames[0] and firstMode.
                    Level2Names[0] = GenData[i].InnerText;
                    LevelNames[0] = GenData[i].InnerText;
                    ModeNames[0] = GenData[i].InnerText;
                    firstMode = GenData[i].InnerText;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 59, 36, 35, 39, 40, 126, 61, 59, 38, 61, 35, 44, 40, 13 }))
                {
                    // Writes ModeNames[1] instead of [0] and leaves firstMode alone, so firstMode
                    // can come only from the previous branch.
                    Level2Names[0] = GenData[i].InnerText;
                    LevelNames[0] = GenData[i].InnerText;
                    ModeNames[1] = GenData[i].InnerText;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 59, 36, 35, 39, 40, 126, 61, 59, 38, 61, 36, 93, 40, 40, 33, 58, 94, 39, 95, 63, 40, 40, 60, 10 }))
                {
                    // This label is set in the second pass, not the third, and it already gets the
                    // suffix taken from the first pass.
                    Choice5Label.Text = GenData[i].InnerText + qqArtist;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 59, 36, 35, 39, 40, 126, 61, 59, 38, 61, 35, 9, 38, 126, 123, 60, 124, 63, 35, 125 }))
                {
                    // Replaces the decoded default that is later joined to each Choice5Combo
                    // prefix.
                    unitText = GenData[i].InnerText;
                }
            }
            // Third and largest pass. It sets the form caption, most check box, tab and label
            // texts, every remaining entry of adb, ahb, aeb and akb, and the upper indexes of the
            // name arrays. For each node the else-if chain stops at the first equal key.
            GenData = DeviceProfile.ConfigDocument.SelectNodes(ByteText.Decode(new byte[] { 59, 62, 13, 35, 41, 38, 40, 34, 58, 94, 32, 35, 125, 33, 32, 94, 60, 59, 36, 36, 125, 41, 32, 92, 58, 33, 36, 36, 58, 39, 126, 93, 58, 34, 36, 34, 10, 41, 32, 61, 58, 59, 63, 36, 95, 41, 40, 61, 60, 124, 124, 35, 125, 42, 92, 33, 59, 94, 36, 95, 60, 126, 40, 32, 60, 62, 38, 95, 63, 40, 32, 123, 60, 58, 36, 36, 95, 42, 92, 63, 59, 94, 36, 95, 60 }));
            for (int i = 0; i < GenData.Count; i++)
            {
                if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 59, 96, 40, 34, 44, 42, 92, 124, 60, 62, 35, 95, 125, 58, 13 }))
                {
                    // Assigning Text here sets the form's own caption, not a child control's text.
                    Text = GenData[i].InnerText;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 94, 35, 35, 9, 63, 92, 36, 126, 42, 32, 35, 37, 40, 40, 91, 58, 94, 35, 94, 95, 38, 126, 33, 60, 62, 33, 35, 41, 38, 37 }))
                {
                    ModeLabel.Text = GenData[i].InnerText + qqArtist;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 94, 35, 35, 9, 63, 92, 36, 126, 42, 32, 35, 37, 40, 40, 91, 58, 94, 35, 94, 95, 38, 126, 33, 60, 62, 33, 35, 41, 38, 39, 46, 58, 124, 13, 36, 95, 39, 126, 92, 10 }))
                {
                    // ModeNames[2] and [3] are filled only in this pass, so ModeNames needs at
                    // least four slots, or these writes throw IndexOutOfRangeException.
                    ModeNames[2] = GenData[i].InnerText;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 94, 35, 35, 9, 63, 92, 36, 126, 42, 32, 35, 37, 40, 40, 91, 58, 94, 35, 94, 95, 38, 126, 33, 60, 62, 33, 35, 41, 38, 39, 46, 58, 94, 63, 123, 58, 37, 126, 60, 58, 59, 63, 35, 9 }))
                {
                    ModeNames[3] = GenData[i].InnerText;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 94, 35, 35, 9, 63, 92, 36, 126, 42, 35, 95, 44, 42, 37 }))
                {
                    // Each TargetCombo default is replaced by its own key. The ahb array later
                    // feeds TargetCombo, Choice3Combo and Choice4Combo, so one node's text shows
                    // up in all three lists.
                    ahb[0] = GenData[i].InnerText;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 94, 35, 35, 9, 63, 92, 36, 126, 42, 35, 35, 125, 38, 92, 124, 60, 34, 35, 13 }))
                {
                    ahb[1] = GenData[i].InnerText;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 94, 35, 35, 9, 63, 92, 36, 126, 42, 33, 95, 63, 38, 40, 9, 10 }))
                {
                    ahb[2] = GenData[i].InnerText;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 59, 36, 35, 39, 40, 126, 61, 59, 38, 61, 35, 58, 41, 32, 96, 59, 34, 63, 13 }))
                {
                    BackgroundTab.Text = GenData[i].InnerText;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 59, 36, 35, 39, 40, 126, 61, 59, 38, 61, 36, 93, 38, 126, 32, 59, 94, 42, 95, 125 }))
                {
                    ColorSourceCheck.Text = GenData[i].InnerText;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 59, 36, 35, 39, 40, 126, 61, 59, 38, 61, 36, 95, 39, 126, 39, 58, 33 }))
                {
                    // Labels in this pass get the node text plus the suffix. Most check boxes and
                    // tabs take the plain text, but a few check boxes, such as ValueOneCheck and
                    // SpeedCheck, also get the suffix.
                    ProfileLabel.Text = GenData[i].InnerText + qqArtist;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 59, 96, 40, 34, 44, 39, 92, 62, 58, 62, 38, 13 }))
                {
                    InvertCheck.Text = GenData[i].InnerText;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 59, 36, 35, 39, 40, 126, 61, 59, 38, 61, 35, 95, 41, 32, 61, 60, 10 }))
                {
                    RangeCheck.Text = GenData[i].InnerText;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 59, 36, 35, 39, 40, 126, 61, 59, 38, 61, 35, 95, 41, 32, 61, 60, 96, 61, 36, 9, 40, 40, 13, 10 }))
                {
                    RangeLabelA.Text = GenData[i].InnerText + qqArtist;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 59, 36, 35, 39, 40, 126, 61, 59, 38, 61, 35, 95, 41, 32, 61, 60, 96, 61, 35, 37, 38, 126, 95, 60, 13 }))
                {
                    RangeLabelB.Text = GenData[i].InnerText + qqArtist;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 59, 36, 35, 39, 40, 126, 61, 59, 38, 61, 35, 95, 41, 32, 61, 60, 96, 61, 36, 93, 39, 126, 123, 59, 96, 39, 10 }))
                {
                    RangeLabelC.Text = GenData[i].InnerText + qqArtist;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 59, 36, 35, 39, 40, 126, 61, 59, 38, 61, 35, 95, 41, 32, 61, 60, 96, 61, 35, 93, 40, 40, 33, 60, 62, 36, 35, 39 }))
                {
                    RangeLabelD.Text = GenData[i].InnerText + qqArtist;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 59, 36, 35, 39, 40, 126, 61, 59, 38, 61, 35, 9, 38, 126, 124, 59, 38, 39, 95, 125, 41, 32, 58, 58, 94, 62, 35, 125 }))
                {
                    ExtendedCheck.Text = GenData[i].InnerText;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 59, 36, 35, 39, 40, 126, 61, 59, 38, 61, 35, 39, 40, 40, 93, 58, 33 }))
                {
                    // One node fills four labels with identical suffixed text, so they cannot be
                    // given different captions from the document.
                    AmountLabelA.Text = GenData[i].InnerText + qqArtist;
                    AmountLabelB.Text = GenData[i].InnerText + qqArtist;
                    AmountLabelC.Text = GenData[i].InnerText + qqArtist;
                    AmountLabelD.Text = GenData[i].InnerText + qqArtist;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 94, 35, 35, 9, 63, 92, 36, 126, 42, 63, 95, 125, 39, 126, 60, 60, 62, 63, 36, 93, 40, 92, 96, 58, 59, 63, 33, 39, 40, 40, 93, 58, 34, 61, 35, 91, 42, 126, 33, 59, 41 }))
                {
                    // Each SourceCombo entry has its own key, so adb can mix node text with
                    // defaults. For example, if only adb[1]'s key is present, the combo shows a
                    // default, then the node text, then four more defaults.
                    adb[0] = GenData[i].InnerText;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 94, 35, 35, 9, 63, 92, 36, 126, 42, 63, 95, 125, 39, 126, 60, 60, 62, 63, 36, 93, 40, 92, 96, 58, 59, 63, 33, 39, 40, 40, 93, 58, 34, 61, 35, 93, 40, 40, 91, 10 }))
                {
                    adb[1] = GenData[i].InnerText;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 94, 35, 35, 9, 63, 92, 36, 126, 42, 63, 95, 125, 39, 126, 60, 60, 62, 63, 36, 93, 40, 92, 96, 58, 59, 63, 33, 39, 40, 40, 93, 58, 34, 61, 35, 91, 38, 92, 96, 60, 96, 39, 95, 63, 42, 32, 94, 10 }))
                {
                    adb[2] = GenData[i].InnerText;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 94, 35, 35, 9, 63, 92, 36, 126, 42, 63, 95, 125, 39, 126, 60, 60, 62, 63, 36, 93, 40, 92, 96, 58, 59, 63, 33, 39, 40, 40, 93, 58, 34, 61, 35, 39, 40, 40, 33, 59, 94, 36, 35, 41, 13, 126, 93, 58, 94, 37, 123, 9, 39, 126, 35, 58, 33 }))
                {
                    adb[3] = GenData[i].InnerText;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 94, 35, 35, 9, 63, 92, 36, 126, 42, 63, 95, 125, 39, 126, 60, 60, 62, 63, 36, 93, 40, 92, 96, 58, 59, 63, 33, 39, 40, 40, 93, 58, 34, 61, 36, 58, 38, 126, 92, 60, 62, 36, 36, 93, 13, 126, 93, 58, 94, 37, 123, 9, 39, 126, 35, 58, 33 }))
                {
                    adb[4] = GenData[i].InnerText;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 94, 35, 35, 9, 63, 92, 36, 126, 42, 63, 95, 125, 39, 126, 60, 60, 62, 63, 36, 93, 40, 92, 96, 58, 59, 63, 33, 39, 40, 40, 93, 58, 34, 61, 35, 9, 39, 126, 63, 58, 34, 62, 36, 9, 39, 126, 61, 59, 38, 10, 35, 9, 37, 126, 13, 60, 62, 33, 36, 58, 38, 9 }))
                {
                    adb[5] = GenData[i].InnerText;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 94, 35, 35, 9, 63, 92, 36, 126, 42, 63, 95, 125, 39, 126, 60, 60, 62, 63, 36, 93, 40, 92, 96, 58, 59, 63, 34, 10, 42, 126, 58, 59, 62, 63, 95, 44, 42, 40, 60, 10 }))
                {
                    AutoDetectCheck.Text = GenData[i].InnerText;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 59, 96, 40, 34, 44, 58, 32, 37, 9, 62, 63, 35, 63, 40, 32, 33, 10 }))
                {
                    ReverseCheck.Text = GenData[i].InnerText;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 94, 35, 35, 9, 63, 92, 36, 126, 42, 63, 95, 125, 39, 126, 60, 60, 62, 63, 36, 93, 40, 92, 96, 58, 59, 63, 34, 10, 42, 126, 58, 59, 62, 63, 95, 44, 42, 40, 60, 10 }))
                {
                    AutoDetectCheck.Text = GenData[i].InnerText;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 59, 36, 35, 39, 40, 126, 61, 59, 38, 61, 35, 95, 40, 40, 58, 59, 42, 38, 10 }))
                {
                    // One node names two tabs with the same plain text.
                    AdvancedTab.Text = GenData[i].InnerText;
                    LastTab.Text = GenData[i].InnerText;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 59, 36, 35, 39, 40, 126, 61, 59, 38, 61, 35, 58, 41, 32, 92, 10 }))
                {
                    PresetCheck.Text = GenData[i].InnerText;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 59, 36, 35, 39, 40, 126, 61, 59, 38, 61, 35, 58, 41, 32, 92, 126, 42, 32, 123, 93, 37, 126, 59, 58, 34, 124, 95, 91, 42, 92, 94, 10 }))
                {
                    PresetLabel.Text = GenData[i].InnerText + qqArtist;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 94, 35, 35, 9, 63, 92, 36, 126, 42, 13, 35, 58, 40, 9 }))
                {
                    SubsetCheck.Text = GenData[i].InnerText;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 94, 35, 35, 9, 63, 92, 36, 126, 42, 13, 35, 58, 40, 125, 46, 59, 34, 36, 35, 9, 38, 124, 62, 10 }))
                {
                    // aeb[1] and aeb[2] are set here, while aeb[0] was set in the second pass, so
                    // SubsetCombo draws on both passes for its node-supplied names.
                    aeb[1] = GenData[i].InnerText;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 94, 35, 35, 9, 63, 92, 36, 126, 42, 13, 35, 58, 40, 125, 46, 59, 34, 36, 35, 9, 38, 124, 63, 10 }))
                {
                    aeb[2] = GenData[i].InnerText;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 59, 36, 35, 39, 40, 126, 61, 59, 38, 61, 36, 95, 42, 92, 63, 58, 34, 36, 95, 60, 42, 92, 9, 10 }))
                {
                    // Four target labels share one key and receive the same suffixed text.
                    LevelATargetLabel.Text = GenData[i].InnerText + qqArtist;
                    LevelBTargetLabel.Text = GenData[i].InnerText + qqArtist;
                    TargetLabel.Text = GenData[i].InnerText + qqArtist;
                    ExtraLabel.Text = GenData[i].InnerText + qqArtist;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 59, 96, 40, 34, 44, 37, 126, 95, 58, 124, 35, 13 }))
                {
                    FlagTenCheck.Text = GenData[i].InnerText;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 59, 36, 35, 39, 40, 126, 61, 59, 38, 61, 35, 95, 40, 40, 58, 59, 42, 38, 93, 95, 40, 40, 60, 60, 62, 38, 95, 44, 40, 10 }))
                {
                    AutoExposureCheck.Text = GenData[i].InnerText;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 59, 36, 35, 39, 40, 126, 61, 59, 38, 61, 35, 93, 41, 32, 124, 58, 42, 33, 123, 9, 40, 32, 94, 60, 59, 38, 13 }))
                {
                    // ValueLabel is written here and again by a later branch in this chain. When
                    // both keys are present, the node later in document order sets its final text.
                    AltValueLabel.Text = GenData[i].InnerText + qqArtist;
                    ValueLabel.Text = GenData[i].InnerText + qqArtist;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 59, 36, 35, 39, 40, 126, 61, 59, 38, 61, 35, 95, 40, 40, 60, 60, 62, 38, 95, 91, 41, 40, 33, 10 }))
                {
                    OptionLabelA.Text = GenData[i].InnerText + qqArtist;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 59, 36, 35, 39, 40, 126, 61, 59, 38, 61, 35, 13, 42, 126, 94, 10 }))
                {
                    OptionLabelB.Text = GenData[i].InnerText + qqArtist;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 59, 36, 35, 39, 40, 126, 61, 59, 38, 61, 36, 95, 37, 126, 33, 60, 34, 38, 95, 91, 42, 92, 124, 59, 42, 36, 10 }))
                {
                    OptionLabelC.Text = GenData[i].InnerText + qqArtist;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 59, 36, 35, 39, 40, 126, 61, 59, 38, 61, 36, 91, 42, 126, 96, 59, 62, 33, 36, 9, 44, 9 }))
                {
                    TimingTab.Text = GenData[i].InnerText;
                    ExtrasTab.Text = GenData[i].InnerText;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 94, 35, 35, 9, 63, 92, 36, 126, 42, 62, 35, 44, 40, 92, 61, 60, 124, 126, 95, 63, 37, 32, 63, 58, 94, 36, 95, 95, 38, 9 }))
                {
                    ValueThreeCheck.Text = GenData[i].InnerText + qqArtist;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 94, 35, 35, 9, 63, 92, 36, 126, 42, 38, 35, 35, 39, 126, 60, 60, 62, 36, 35, 41, 38, 9 }))
                {
                    ValueFourCheck.Text = GenData[i].InnerText + qqArtist;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 94, 35, 35, 9, 63, 92, 36, 126, 42, 32, 35, 91, 40, 126, 59, 58, 93 }))
                {
                    LimitCheck.Text = GenData[i].InnerText + qqArtist;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 94, 35, 35, 9, 63, 92, 36, 126, 42, 62, 123, 93, 39, 126, 123, 59, 96, 39, 95, 125, 41, 63, 36, 59, 96, 33, 36, 9, 38, 126, 32, 10 }))
                {
                    FlagSevenCheck.Text = GenData[i].InnerText;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 59, 36, 35, 39, 40, 126, 61, 59, 38, 61, 35, 9, 38, 126, 33, 58, 94, 33, 35, 37, 62, 32, 124, 59, 62, 39, 95, 125, 41, 13 }))
                {
                    // A single key sets a check box's plain text and a label's suffixed text.
                    LevelACheck.Text = GenData[i].InnerText;
                    LevelALabel.Text = GenData[i].InnerText + qqArtist;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 59, 36, 35, 39, 40, 126, 61, 59, 38, 61, 35, 41, 40, 40, 124, 60, 59, 63, 33, 58, 39, 126, 58, 60, 62, 63, 36, 93 }))
                {
                    LevelBCheck.Text = GenData[i].InnerText;
                    LevelBLabel.Text = GenData[i].InnerText + qqArtist;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 59, 36, 35, 39, 40, 126, 61, 59, 38, 61, 35, 125, 38, 92, 123, 58, 34, 91, 35, 41, 39, 92, 96, 59, 38, 62, 35, 125, 40, 126, 94, 59, 38, 39, 10 }))
                {
                    // LevelNames[2] through [4] are filled here, and [0] and [1] come from the
                    // second pass. LevelNames therefore needs at least five slots, or these writes
                    // throw IndexOutOfRangeException.
                    LevelNames[2] = GenData[i].InnerText;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 94, 35, 35, 9, 63, 92, 36, 126, 42, 63, 95, 125, 42, 92, 96, 59, 94, 35, 93, 125, 40, 32, 9, 58, 94, 36, 95, 95, 38, 126, 59, 58, 34, 36, 123, 9 }))
                {
                    LevelNames[3] = GenData[i].InnerText;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 94, 35, 35, 9, 63, 92, 36, 126, 42, 38, 95, 125, 41, 40, 61, 59, 62, 39, 36, 9, 39, 126, 61, 59, 38, 91, 35, 41, 39, 92, 96, 59, 38, 62, 35, 125, 40, 126, 94, 59, 38, 39, 10 }))
                {
                    LevelNames[4] = GenData[i].InnerText;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 94, 35, 35, 9, 63, 92, 36, 126, 42, 39, 95, 41, 41, 13 }))
                {
                    // Level2Names[2] and [3] are filled here, so Level2Names needs at least four
                    // slots.
                    Level2Names[2] = GenData[i].InnerText;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 94, 35, 35, 9, 63, 92, 36, 126, 42, 35, 35, 95, 42, 92, 60, 60, 9 }))
                {
                    Level2Names[3] = GenData[i].InnerText;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 94, 35, 35, 9, 63, 92, 36, 126, 42, 35, 35, 41, 41, 13 }))
                {
                    // The same node text goes to a suffixed check box and, without the suffix, to
                    // MirrorCheck.
                    ValueTwoCheck.Text = GenData[i].InnerText + qqArtist;
                    MirrorCheck.Text = GenData[i].InnerText;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 94, 35, 35, 9, 63, 92, 36, 126, 42, 63, 95, 93 }))
                {
                    ValueOneCheck.Text = GenData[i].InnerText + qqArtist;
                    AutoFocusCheck.Text = GenData[i].InnerText;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 94, 35, 35, 9, 63, 92, 36, 126, 42, 32, 95, 95, 41, 13 }))
                {
                    SpeedCheck.Text = GenData[i].InnerText + qqArtist;
                    Option2Check.Text = GenData[i].InnerText;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 94, 35, 35, 9, 63, 92, 36, 126, 42, 63, 95, 95 }))
                {
                    FlagEightCheck.Text = GenData[i].InnerText;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 94, 35, 35, 9, 63, 92, 36, 126, 42, 39, 36, 10, 13, 126, 63, 60, 62, 33, 35, 58, 37, 126, 92, 60, 13 }))
                {
                    FlagNineCheck.Text = GenData[i].InnerText;
                    HorizontalFlipCheck.Text = GenData[i].InnerText;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 94, 35, 35, 9, 63, 92, 36, 126, 42, 38, 36, 9, 38, 126, 96, 58, 62, 41, 34, 58, 39, 126, 93, 58, 34, 36, 13 }))
                {
                    ExtraCheck.Text = GenData[i].InnerText;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 94, 35, 35, 9, 63, 92, 36, 126, 42, 38, 36, 9, 38, 126, 96, 58, 62, 41, 34, 58, 39, 126, 93, 58, 34, 36, 34, 44, 38, 92, 94, 59, 62, 13, 36, 63 }))
                {
                    LevelDLabel.Text = GenData[i].InnerText + qqArtist;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 94, 35, 35, 9, 63, 92, 36, 126, 42, 38, 36, 9, 38, 126, 96, 58, 62, 41, 34, 58, 39, 126, 93, 58, 34, 36, 34, 44, 44, 32, 61, 59, 42, 35, 13 }))
                {
                    LevelCLabel.Text = GenData[i].InnerText + qqArtist;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 94, 35, 35, 9, 63, 92, 36, 126, 42, 62, 35, 41, 62, 32, 124, 59, 62, 39, 95, 125, 41, 63, 59, 59, 42, 63, 95, 125, 36, 40, 91, 58, 94, 38, 35, 63, 37, 37 }))
                {
                    // Each akb index has its own key, and an index whose key is absent keeps its
                    // decoded default.
                    akb[0] = GenData[i].InnerText;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 94, 35, 35, 9, 63, 92, 36, 126, 42, 62, 35, 41, 62, 32, 124, 59, 62, 39, 95, 125, 41, 63, 59, 59, 42, 63, 95, 125, 36, 40, 92, 60, 34, 38, 36, 9, 40, 40, 59, 10 }))
                {
                    akb[1] = GenData[i].InnerText;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 94, 35, 35, 9, 63, 92, 36, 126, 42, 62, 35, 41, 33, 40, 9, 58, 94, 38, 123, 10, 40, 32, 94, 60, 59, 38, 13 }))
                {
                    Choice4Label.Text = GenData[i].InnerText + qqArtist;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 94, 35, 35, 9, 63, 92, 36, 126, 42, 62, 35, 41, 13, 40, 61, 59, 62, 36, 36, 93, 34, 32, 124, 58, 124, 38, 95, 91, 40, 32, 92, 58, 33 }))
                {
                    Choice3Label.Text = GenData[i].InnerText + qqArtist;
                }
                else if (GenData[i].Attributes[ByteText.Decode(new byte[] { 59, 38, 13, 35, 39, 38, 9 })].Value == ByteText.Decode(new byte[] { 58, 94, 35, 35, 9, 63, 92, 36, 126, 42, 62, 35, 41, 13, 32, 63, 59, 94, 32, 35, 13, 42, 92, 60, 58, 34, 38, 36, 95 }))
                {
                    ValueLabel.Text = GenData[i].InnerText + qqArtist;
                }
            }

            // Runs after all three passes, so these controls already carry their final text. The
            // label is linked to the combo and the combo to InvertCheck, each with -1 as the last
            // argument.
            ColumnHelper.LinkControls(ProfileLabel, ProfileCombo, -1);
            ColumnHelper.LinkControls(ProfileCombo, InvertCheck, -1);

            ColumnHelper.LinkControls(PresetLabel, PresetCombo, -1);

            // adb always holds six entries, so SourceCombo gets six items no matter which keys the
            // document contained.
            SourceCombo.Items.AddRange(adb);

            // SubsetCombo and TargetCombo each receive three items from their arrays, in index
            // order.
            SubsetCombo.Items.AddRange(aeb);
            TargetCombo.Items.AddRange(ahb);

            // LevelBCombo skips index 0 and lists Level2Names[1] through [3]. SelectDefault is
            // called only after the items have been added.
            LevelBCombo.Items.Add(Level2Names[1]);
            LevelBCombo.Items.Add(Level2Names[2]);
            LevelBCombo.Items.Add(Level2Names[3]);
            ColumnHelper.SelectDefault(LevelBCombo);

            // LevelACombo likewise skips LevelNames[0] and lists indexes 1 through 4, giving four
            // items.
            LevelACombo.Items.Add(LevelNames[1]);
            LevelACombo.Items.Add(LevelNames[2]);
            LevelACombo.Items.Add(LevelNames[3]);
            LevelACombo.Items.Add(LevelNames[4]);
            ColumnHelper.SelectDefault(LevelACombo);

            // Choice3Combo and Choice4Combo each start with LevelNames[0], followed by the three
            // ahb entries, for four items. For example, index 1 of either combo is ahb[0].
            Choice3Combo.Items.Add(LevelNames[0]);
            Choice3Combo.Items.AddRange(ahb);
            // Whole arrays go into Choice2Combo and Choice1Combo, index 0 included, so each
            // combo's item count equals its array's length.
            Choice2Combo.Items.AddRange(LevelNames);
            ColumnHelper.SelectDefault(Choice2Combo);
            Choice1Combo.Items.AddRange(Level2Names);
            ColumnHelper.SelectDefault(Choice1Combo);
            Choice4Combo.Items.Add(LevelNames[0]);
            Choice4Combo.Items.AddRange(ahb);

            // CaptureBackgroundColor runs once. The other check boxes copy
            // ColorSourceCheck.BackColor instead of calling it again, so they all share that
            // single result.
            ColorSourceCheck.BackColor = CaptureBackgroundColor();
            RangeCheck.BackColor = ColorSourceCheck.BackColor;
            ExtendedCheck.BackColor = ColorSourceCheck.BackColor;
            SubsetCheck.BackColor = ColorSourceCheck.BackColor;
            ExtraCheck.BackColor = ColorSourceCheck.BackColor;
            PresetCheck.BackColor = ColorSourceCheck.BackColor;
            LevelACheck.BackColor = ColorSourceCheck.BackColor;
            LevelBCheck.BackColor = ColorSourceCheck.BackColor;

            AutoExposureCheck.BackColor = ColorSourceCheck.BackColor;

            // Linked after the third pass has set ModeLabel's text, using the same -1 argument as
            // the other links.
            ColumnHelper.LinkControls(ModeLabel, ModeCombo, -1);

            // Four entries: the name set at 60, then three decoded prefixes, each joined to the
            // same unitText suffix. The entry order matches the array order.
            Choice5Combo.Items.AddRange(new string[] { firstMode, ByteText.Decode(new byte[] { 123, 93, 37, 91, 10 }) + unitText, ByteText.Decode(new byte[] { 95, 93, 41, 92, 10, 9, 10 }) + unitText, ByteText.Decode(new byte[] { 95, 9, 40, 32, 10, 9, 10 }) + unitText });
        }

    }



}
