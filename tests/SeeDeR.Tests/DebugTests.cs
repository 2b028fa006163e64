using System.IO;
using System.Windows.Forms;
using Xunit;

namespace SeeDeR.Tests
{
    public unsafe class DebugTests
    {
        [Fact]
        public void HistoryBufferSizeReachesSettingsEngineAndLabel()
        {
            SeeDeRForm form = Ui.StartNew(null);
            Ui.Get<TrackBar>(form, "trackBarHistoryBufferSize").Value = 96;
            Assert.Equal(96u, Ui.Get<SeeDeRSettings>(form, "m_settings").m_historyBufferSize);
            Assert.Equal(96u, Globals.g_sdr->m_historyBufferSize);
            Assert.Equal("96 MB", Ui.Get<Label>(form, "labelHistoryBufferSize").Text);
            form.Close();
            form = Ui.Start(null);
            Assert.Equal(96, Ui.Get<TrackBar>(form, "trackBarHistoryBufferSize").Value);
            Assert.Equal(96u, Globals.g_sdr->m_historyBufferSize);
            form.Close();
        }

        [Fact]
        public void SaveHistoryWritesTheBytesReadInOrder()
        {
            string input = Ui.IQFile(300000);
            SeeDeRForm form = Ui.StartNew(input);
            Ui.Pump(500);                           // 2.4 MS/s: read in about 60 ms
            string saved = Path.Combine(Ui.Folder, "history.iq");
            File.Delete(saved);
            Ui.AnswerFileDialog(saved);
            Ui.Get<Button>(form, "buttonSaveHistory").PerformClick();
            Assert.Equal(File.ReadAllBytes(input), File.ReadAllBytes(saved));
            form.Close();
        }

        [Fact]
        public void StreamToDiskWritesWhatIsReadWhileChecked()
        {
            string input = Ui.IQFile(2000000);
            SeeDeRForm form = Ui.StartNew(input);
            Ui.Get<ComboBox>(form, "comboBoxSampleRate").SelectedIndex = 10;     // 250 kS/s
            string stream = Path.Combine(Ui.Folder, "SeeDeR_stream.iq");
            CheckBox streamToDisk = Ui.Get<CheckBox>(form, "checkBoxStreamToDisk");
            streamToDisk.Checked = true;
            Ui.Pump(1000);                          // 250 kS/s: about 500 KB
            streamToDisk.Checked = false;
            Ui.Pump(300);
            byte[] streamed = File.ReadAllBytes(stream);
            Ui.Pump(500);
            Assert.Equal(streamed.Length, new FileInfo(stream).Length);
            Assert.InRange(streamed.Length, 200000, 1000000);

            // the streamed bytes stand in the input in one piece, in order
            byte[] data = File.ReadAllBytes(input);
            int start = 0;
            while (start + streamed.Length <= data.Length && !Same(data, start, streamed))
                start += 65536;
            Assert.True(start + streamed.Length <= data.Length, "streamed bytes are not a part of the input");
            form.Close();
        }

        static bool Same(byte[] data, int start, byte[] part)
        {
            for (int i = 0; i < part.Length; i++)
                if (data[start + i] != part[i])
                    return false;
            return true;
        }
    }
}
