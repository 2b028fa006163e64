/*
 * Drives the main form's controls the way a user would and checks that each value reaches the
 * settings object, the native engine behind Globals.g_sdr and, where there is one, the label or
 * display that shows it. The engine is read through raw pointers, hence the unsafe class and the
 * Dongle and Decoder properties. One test closes and restarts the form to check that settings
 * persist. The display tests find the tuning marker by rendering a control to a bitmap with
 * MarkerX.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SeeDeRControls;
using Xunit;

namespace SeeDeR.Tests
{
    public unsafe class ReceiverTests
    {
        /// <summary>
        /// Each access takes the address afresh from Globals.g_sdr, so after a restart the pointers
        /// follow whatever engine it then points to.
        /// </summary>
        static SDRIOSource* Dongle { get { return &Globals.g_sdr->m_ioSource; } }
        static AX25Decoder* Decoder { get { return &Globals.g_sdr->m_ax25Decoder; } }

        [Fact]
        public void FirstStartGivesTheEngineTheDesignerDefaults()
        {
            SeeDeRForm form = Ui.StartNew(null);
            // StartNew deletes the settings file, so these are the values the engine gets when
            // there are no saved settings.
            Assert.Equal(0.1, Globals.g_sdr->m_volume, 5);
            Assert.Equal(2400000u, Dongle->m_sampleRate);
            Assert.True(Dongle->m_useAGC);
            Assert.Equal(4f, Dongle->m_gain);
            Assert.Equal(1, Globals.g_sdr->m_visualizationQuality);
            Assert.Equal(32u, Globals.g_sdr->m_historyBufferSize);
            Assert.Equal(1200, Decoder->m_bitRate);
            Assert.Equal(64, Decoder->m_trainingBits);
            form.Close();
        }

        [Fact]
        public void ClosingSavesTheSettingsAndTheNextStartRestoresThem()
        {
            SeeDeRForm form = Ui.StartNew(null);
            Ui.Get<NumericUpDown>(form, "numericUpDownCenterFreq").Value = 145000000;
            Ui.Get<NumericUpDown>(form, "numericUpDownFreq").Value = 145800000;
            Ui.Get<TrackBar>(form, "trackBarVolume").Value = 70;
            // Index 10 is the last entry of the rate list, 250 kS/s, which the restart checks both
            // in the dongle and in the combo box text.
            Ui.Get<ComboBox>(form, "comboBoxSampleRate").SelectedIndex = 10;
            Ui.Get<CheckBox>(form, "checkBoxUseAGC").Checked = false;
            // AX.25 is the fourth demodulation button and comes back as decode mode 3; Very High
            // and BPSK likewise come back as 3 and 1.
            Ui.Get<RadioButton>(form, "radioButtonAX25").Checked = true;
            Ui.Get<ComboBox>(form, "comboBoxVisualizationQuality").SelectedItem = "Very High";
            Ui.Get<ComboBox>(form, "comboBoxAX25BaudRate").SelectedItem = "9600";
            Ui.Get<ComboBox>(form, "comboBoxAX25Modulation").SelectedItem = "BPSK";
            Ui.Get<TrackBar>(form, "trackBarAX25TrainingBits").Value = 128;
            form.Close();

            // Start, unlike StartNew, keeps the settings file written by Close; the 2,000,000-byte
            // IQ file gives the engine input to read.
            form = Ui.Start(Ui.IQFile(2000000));
            Assert.Equal(145000000, Globals.g_sdr->m_centerFrequency);
            Assert.Equal(145000000u, Dongle->m_centerFrequency);
            Assert.Equal(145800000u, Globals.g_sdr->m_tuningFrequency);
            Assert.Equal(0.7, Globals.g_sdr->m_volume, 5);
            Assert.Equal(250000u, Dongle->m_sampleRate);
            Assert.False(Dongle->m_useAGC);
            Assert.Equal(3, Globals.g_sdr->m_decodeMode);
            Assert.Equal(3, Globals.g_sdr->m_visualizationQuality);
            Assert.Equal(9600, Decoder->m_bitRate);
            Assert.Equal(1, Decoder->m_modulation);
            Assert.Equal(128, Decoder->m_trainingBits);
            Assert.Equal("250 kS/s", Ui.Get<ComboBox>(form, "comboBoxSampleRate").Text);
            Assert.True(Ui.Get<RadioButton>(form, "radioButtonAX25").Checked);
            form.Close();

            // the engine has stopped reading the IQ file (8 s long at 250 kS/s)
            string history = Path.Combine(Ui.Folder, "closed.iq");
            // Two history snapshots 300 ms apart must have the same size, which shows nothing was
            // added after the form closed.
            Globals.SDRMasterDevice_saveHistory(Globals.g_sdr, history);
            long length = new FileInfo(history).Length;
            // Pumping keeps the message loop running, so any reading still going on would have
            // time to grow the history.
            Ui.Pump(300);
            Globals.SDRMasterDevice_saveHistory(Globals.g_sdr, history);
            Assert.Equal(length, new FileInfo(history).Length);
            // Some history must exist, yet less than half of the 2,000,000-byte input.
            Assert.InRange(length, 1, 1000000);
        }

        [Fact]
        public void FrequenciesReachSettingsEngineAndDisplays()
        {
            SeeDeRForm form = Ui.StartNew(null);
            Ui.Get<NumericUpDown>(form, "numericUpDownCenterFreq").Value = 100000000;
            Ui.Get<NumericUpDown>(form, "numericUpDownFreq").Value = 100600000;
            SeeDeRSettings settings = Ui.Get<SeeDeRSettings>(form, "m_settings");
            // The center frequency is checked in the settings, the engine (a signed field) and the
            // dongle; the tuning frequency is checked in the settings and the engine.
            Assert.Equal(100000000u, settings.m_centerFreq);
            Assert.Equal(100600000u, settings.m_tuningFreq);
            Assert.Equal(100000000, Globals.g_sdr->m_centerFrequency);
            Assert.Equal(100000000u, Dongle->m_centerFrequency);
            // The tuning offset is 600 kHz, a quarter of the 2.4 MS/s default span, so the marker
            // should sit a quarter width right of the middle, within two pixels.
            Assert.Equal(100600000u, Globals.g_sdr->m_tuningFrequency);
            // 2.4 MS/s wide: the marker stands at 3/4 of both displays
            foreach (string name in new[] { "spectrumDisplay", "waterfallDisplay" })
                Assert.InRange(MarkerX(Ui.Get<Control>(form, name)) - Ui.Get<Control>(form, name).Width * 3 / 4, -2, 2);
            form.Close();
        }

        [Fact]
        public void VolumeReachesSettingsEngineAndLabel()
        {
            SeeDeRForm form = Ui.StartNew(null);
            Ui.Get<TrackBar>(form, "trackBarVolume").Value = 55;
            Assert.Equal(55u, Ui.Get<SeeDeRSettings>(form, "m_settings").m_volume);
            // The track bar's percent is stored as is in the settings and becomes a fraction in
            // the engine, 55 giving 0.55.
            Assert.Equal(0.55, Globals.g_sdr->m_volume, 5);
            Assert.Equal("Volume (55%):", Ui.Get<Label>(form, "labelVolumeText").Text);
            form.Close();
        }

        [Fact]
        public void DeviceSettingsReachTheDongle()
        {
            SeeDeRForm form = Ui.StartNew(null);
            ComboBox sampleRate = Ui.Get<ComboBox>(form, "comboBoxSampleRate");
            // The rates follow the combo box's item order, so index i must give rates[i] in the
            // dongle, the engine and the settings.
            uint[] rates = { 3200000, 3000000, 2800000, 2600000, 2400000, 2048000, 1920000, 1800000, 1024000, 1000000, 250000 };
            for (int i = 0; i < rates.Length; i++)
            {
                sampleRate.SelectedIndex = i;
                Assert.Equal(rates[i], Dongle->m_sampleRate);
                Assert.Equal((int)rates[i], Globals.g_sdr->m_sampleRate);
                Assert.Equal(rates[i], Ui.Get<SeeDeRSettings>(form, "m_settings").m_sampleRate);
            }

            TrackBar gain = Ui.Get<TrackBar>(form, "trackBarGain");
            // With AGC on, as it is by default, the manual gain is disabled; turning AGC off
            // enables it.
            Assert.False(gain.Enabled);
            Ui.Get<CheckBox>(form, "checkBoxUseAGC").Checked = false;
            Assert.False(Dongle->m_useAGC);
            Assert.True(gain.Enabled);
            gain.Value = 30;
            // The scroll event is raised as a drag would raise it, and only then are the dongle
            // gain, the settings and the label checked.
            Ui.Raise(gain, "OnScroll");
            Assert.Equal(30f, Dongle->m_gain);
            Assert.Equal(30, Ui.Get<SeeDeRSettings>(form, "m_settings").m_gain);
            Assert.Equal("30 dB", Ui.Get<Label>(form, "labelCurrentGain").Text);
            Ui.Get<CheckBox>(form, "checkBoxUseAGC").Checked = true;
            Assert.True(Dongle->m_useAGC);
            Assert.False(gain.Enabled);
            form.Close();
        }

        [Fact]
        public void DemodulationModesReachSettingsAndEngine()
        {
            SeeDeRForm form = Ui.StartNew(null);
            string[] buttons = { "radioButtonNone", "radioButtonWFM", "radioButtonNFM", "radioButtonAX25", "radioButtonPaging" };
            // A button's position in the array is its decode-mode number, checked as an int in the
            // engine and as EnumDecodeMode in the settings and in getDecodeMode.
            for (int mode = buttons.Length - 1; mode >= 0; mode--)
            {
                Ui.Get<RadioButton>(form, buttons[mode]).Checked = true;
                Assert.Equal(mode, Globals.g_sdr->m_decodeMode);
                Assert.Equal((EnumDecodeMode)mode, Ui.Get<SeeDeRSettings>(form, "m_settings").m_decodeMode);
                Assert.Equal((EnumDecodeMode)mode, form.getDecodeMode());
            }
            form.Close();
        }

        [Fact]
        public void VisualizationQualityReachesSettingsAndEngine()
        {
            SeeDeRForm form = Ui.StartNew(null);
            string[] qualities = { "Low", "Medium", "High", "Very High" };
            for (int i = 0; i < qualities.Length; i++)
            {
                // The engine gets the item's index, Low being 0, while the settings keep the
                // item's text.
                Ui.Get<ComboBox>(form, "comboBoxVisualizationQuality").SelectedItem = qualities[i];
                Assert.Equal(i, Globals.g_sdr->m_visualizationQuality);
                Assert.Equal(qualities[i], Ui.Get<SeeDeRSettings>(form, "m_settings").m_visualizationQuality);
            }
            form.Close();
        }

        [Fact]
        public void AX25SettingsReachSettingsAndDecoder()
        {
            SeeDeRForm form = Ui.StartNew(null);
            SeeDeRSettings settings = Ui.Get<SeeDeRSettings>(form, "m_settings");
            Ui.Get<ComboBox>(form, "comboBoxAX25BaudRate").SelectedItem = "19200";
            Assert.Equal(19200u, settings.m_ax25BaudRate);
            Assert.Equal(19200, Decoder->m_bitRate);
            // Changing the rate also sets the decoder's change flag to 1.
            Assert.Equal(1, Decoder->m_bitRateChanged);
            Ui.Get<ComboBox>(form, "comboBoxAX25Modulation").SelectedItem = "BPSK";
            Assert.Equal("BPSK", settings.m_ax25Modulation);
            Assert.Equal(1, Decoder->m_modulation);
            Ui.Get<TrackBar>(form, "trackBarAX25TrainingBits").Value = 256;
            Assert.Equal(256u, settings.m_ax25TrainingBits);
            Assert.Equal(256, Decoder->m_trainingBits);
            Assert.Equal("Training length:\r\n256 bits", Ui.Get<Label>(form, "labelAX25TrainingBits").Text);
            form.Close();
        }

        [Fact]
        public void HeaderClickCollapsesAndExpandsAPanelAndTheColumnFollows()
        {
            SeeDeRForm form = Ui.StartNew(null);
            DropDownPanel audio = Ui.Get<DropDownPanel>(form, "dropDownPanelAudioOut");
            DropDownPanel device = Ui.Get<DropDownPanel>(form, "dropDownPanelDevice");
            // Expanded, the panel is 75 pixels high; collapsed, only its 20-pixel header remains,
            // so the panel below moves up by 75 - 20 = 55.
            Assert.Equal(75, audio.Height);
            int deviceTop = device.Top;
            // A left click at (50, 10) lies within the header and so toggles the panel.
            MouseEventArgs headerClick = new MouseEventArgs(MouseButtons.Left, 1, 50, 10, 0);
            Ui.Raise(audio, "OnMouseClick", headerClick);
            Assert.False(audio.Expanded);
            Assert.Equal(20, audio.Height);
            Assert.Equal(deviceTop - 55, device.Top);
            Ui.Raise(audio, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 50, 40, 0));
            Assert.False(audio.Expanded);       // below the header: no toggle
            Ui.Raise(audio, "OnMouseClick", headerClick);
            Assert.True(audio.Expanded);
            Assert.Equal(75, audio.Height);
            Assert.Equal(deviceTop, device.Top);
            form.Close();
        }

        [Fact]
        public void DisplaysScaleTheBandAndMoveTheMarker()
        {
            // A bare control needs no form: 1 MHz over 400 pixels is 2500 Hz a pixel with the
            // center at x 200, so 250 kHz above center lands 100 pixels right, at 300.
            SpectrumDisplay display = new SpectrumDisplay();
            display.Size = new Size(400, 100);
            display.setCenterFrequency(145000000);
            display.setSpectrumWidth(1000000);
            display.setTuningFrequency(145250000);
            Assert.InRange(MarkerX(display), 300 - 1, 300 + 1);
            // Moving the center to 145.5 MHz leaves the tuning 250 kHz below it, 100 pixels left
            // of the middle, at 100.
            display.setCenterFrequency(145500000);
            Assert.InRange(MarkerX(display), 100 - 1, 100 + 1);
            // Doubling the span to 2 MHz halves the offset to 50 pixels, so the marker moves to
            // 150.
            display.setSpectrumWidth(2000000);
            Assert.InRange(MarkerX(display), 150 - 1, 150 + 1);
        }

        // the column of the red tuning marker in the control's picture
        static int MarkerX(Control display)
        {
            // The control is drawn into a bitmap of its own size, and only the bottom row is
            // scanned.
            using (Bitmap picture = new Bitmap(display.Width, display.Height))
            {
                display.DrawToBitmap(picture, new Rectangle(0, 0, display.Width, display.Height));
                for (int x = 0; x < picture.Width; x++)
                {
                    // The first column from the left whose bottom pixel is strongly red counts as
                    // the marker; if no column matches, the result is -1.
                    Color c = picture.GetPixel(x, picture.Height - 1);
                    if (c.R > 200 && c.G < 80)
                        return x;
                }
            }
            return -1;
        }
    }
}
