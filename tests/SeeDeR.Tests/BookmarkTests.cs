using System.Windows.Forms;
using Xunit;

namespace SeeDeR.Tests
{
    public unsafe class BookmarkTests
    {
        // tunes the form, presses "Add current setting" and answers the name dialog
        static void AddBookmark(SeeDeRForm form, uint center, uint freq, EnumDecodeMode mode, string baudRate, string modulation, string name, bool ok)
        {
            Ui.Get<NumericUpDown>(form, "numericUpDownCenterFreq").Value = center;
            Ui.Get<NumericUpDown>(form, "numericUpDownFreq").Value = freq;
            Ui.Get<RadioButton>(form, "radioButton" + mode).Checked = true;
            Ui.Get<ComboBox>(form, "comboBoxAX25BaudRate").SelectedItem = baudRate;
            Ui.Get<ComboBox>(form, "comboBoxAX25Modulation").SelectedItem = modulation;
            Ui.Get<Button>(form, "buttonAddBookmark").PerformClick();
            Ui.Until(() => Ui.OpenForm("BookmarkForm") != null);
            Form dialog = Ui.OpenForm("BookmarkForm");
            Ui.Get<TextBox>(dialog, "textBoxName").Text = name;
            Ui.Get<Button>(dialog, ok ? "buttonOK" : "buttonCancel").PerformClick();
            Ui.Until(() => Ui.OpenForm("BookmarkForm") == null);
        }

        // picks a bookmark and checks that controls, settings and engine follow it
        static void Recall(SeeDeRForm form, int index, uint center, uint freq, EnumDecodeMode mode, string baudRate, string modulation)
        {
            Ui.Get<ComboBox>(form, "comboBoxBookmarks").SelectedIndex = index;
            Assert.Equal(center, Ui.Get<NumericUpDown>(form, "numericUpDownCenterFreq").Value);
            Assert.Equal(freq, Ui.Get<NumericUpDown>(form, "numericUpDownFreq").Value);
            Assert.True(Ui.Get<RadioButton>(form, "radioButton" + mode).Checked);
            Assert.Equal(baudRate, Ui.Get<ComboBox>(form, "comboBoxAX25BaudRate").SelectedItem);
            Assert.Equal(modulation, Ui.Get<ComboBox>(form, "comboBoxAX25Modulation").SelectedItem);
            Assert.Equal((int)center, Globals.g_sdr->m_centerFrequency);
            Assert.Equal(freq, Globals.g_sdr->m_tuningFrequency);
            Assert.Equal((int)mode, Globals.g_sdr->m_decodeMode);
            Assert.Equal(int.Parse(baudRate), Globals.g_sdr->m_ax25Decoder.m_bitRate);
            Assert.Equal(freq, Ui.Get<SeeDeRSettings>(form, "m_settings").m_tuningFreq);
            Assert.Equal(mode, Ui.Get<SeeDeRSettings>(form, "m_settings").m_decodeMode);
        }

        [Fact]
        public void BookmarksAreAddedRecalledRemovedAndKeptAcrossRuns()
        {
            SeeDeRForm form = Ui.StartNew(null);
            AddBookmark(form, 145000000, 145825000, EnumDecodeMode.AX25, "1200", "2FSK", "ISS APRS", true);
            AddBookmark(form, 437000000, 437100000, EnumDecodeMode.NFM, "9600", "BPSK", "Cubesat", true);
            AddBookmark(form, 100000000, 100100000, EnumDecodeMode.WFM, "4800", "2FSK", "Cancelled", false);
            ComboBox bookmarks = Ui.Get<ComboBox>(form, "comboBoxBookmarks");
            Assert.Equal(2, bookmarks.Items.Count);
            Assert.Equal("Cubesat", bookmarks.Items[1].ToString());

            Recall(form, 0, 145000000, 145825000, EnumDecodeMode.AX25, "1200", "2FSK");
            Recall(form, 1, 437000000, 437100000, EnumDecodeMode.NFM, "9600", "BPSK");
            Ui.Get<Button>(form, "buttonRemoveBookmark").PerformClick();
            Assert.Single(bookmarks.Items);
            Assert.Equal("ISS APRS", bookmarks.Items[0].ToString());
            form.Close();

            form = Ui.Start(null);
            Assert.Single(Ui.Get<ComboBox>(form, "comboBoxBookmarks").Items);
            Recall(form, 0, 145000000, 145825000, EnumDecodeMode.AX25, "1200", "2FSK");
            form.Close();
        }
    }
}
