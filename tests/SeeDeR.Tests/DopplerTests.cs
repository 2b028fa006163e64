using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace SeeDeR.Tests
{
    public unsafe class DopplerTests
    {
        // waits for the next once-a-second update of the object info; returns its Doppler shift
        static int NextShift(SeeDeRForm form)
        {
            Label info = Ui.Get<Label>(form, "labelObjectInfo");
            info.Text = "";
            Ui.Until(() => info.Text != "", 3000);
            Assert.Matches("^Azimuth .*\r\nRange .*\r\nDoppler shift .* Hz$", info.Text);
            return int.Parse(Regex.Match(info.Text, "Doppler shift ([-+]?[0-9]+) Hz").Groups[1].Value);
        }

        [Fact]
        public void DopplerCorrectionTunesTheEngineByTheShownShift()
        {
            SeeDeRForm form = Ui.StartNew(null);
            Ui.Get<NumericUpDown>(form, "numericUpDownFreq").Value = 145800000;
            ComboBox satellite = Ui.Get<ComboBox>(form, "comboBoxSatelliteName");
            Assert.Contains("ISS (ZARYA)", satellite.Items.Cast<string>());
            satellite.SelectedItem = "ISS (ZARYA)";
            Ui.Get<ComboBox>(form, "comboBoxGroundStation").SelectedItem = "Munich";
            Assert.True(Ui.Get<CheckBox>(form, "checkBoxDopplerCorrection").Checked);
            int shift = NextShift(form);
            Assert.NotEqual(0, shift);
            Assert.Equal(145800000 + shift, (int)Globals.g_sdr->m_tuningFrequency);
            Assert.Equal(145800000u, Ui.Get<SeeDeRSettings>(form, "m_settings").m_tuningFreq);

            string iss = Ui.Get<Label>(form, "labelObjectInfo").Text;
            satellite.SelectedItem = "AO-7";
            NextShift(form);
            Assert.NotEqual(iss.Substring(0, 20), Ui.Get<Label>(form, "labelObjectInfo").Text.Substring(0, 20));

            Ui.Get<CheckBox>(form, "checkBoxDopplerCorrection").Checked = false;
            NextShift(form);
            Assert.Equal(145800000u, Globals.g_sdr->m_tuningFrequency);
            form.Close();

            form = Ui.Start(null);
            Assert.Equal("AO-7", Ui.Get<ComboBox>(form, "comboBoxSatelliteName").SelectedItem);
            Assert.Equal("Munich", Ui.Get<ComboBox>(form, "comboBoxGroundStation").SelectedItem);
            Assert.False(Ui.Get<CheckBox>(form, "checkBoxDopplerCorrection").Checked);
            form.Close();
        }

        [Fact]
        public void MadeUpOrbitIsSeenWhereHandWorkedGeometryPutsIt()
        {
            // a circular equatorial orbit of 15 revolutions a day, at the x axis at J2000.0, when
            // the Greenwich mean sidereal time is 280.46061837 degrees: the satellite stands over
            // 79.53938163 degrees east, and the station on the equator 10 degrees west of it.
            // By hand: a = 6945.033 km; the triangle
            // Earth's center, station, satellite gives the range and elevation; the satellite
            // draws away at a R sin(10) (n - earth rotation) / range.
            string tle = Path.Combine(Ui.Folder, "madeup.tle");
            File.WriteAllLines(tle, new[] {
                "MADE UP",
                "1 99999U 00000A   00001.50000000  .00000000  00000-0  00000-0 0  9990",
                "2 99999   0.0000   0.0000 0000000   0.0000   0.0000 15.00000000    00" });
            string stations = Path.Combine(Ui.Folder, "stations.txt");
            File.WriteAllLines(stations, new[] { "# test", "Equator, 0, 69.53938163, 0" });

            Observation seen = Satellite.Load(tle)["MADE UP"].Observe(
                GroundStation.Load(stations)["Equator"], new DateTime(2000, 1, 1, 12, 0, 0, DateTimeKind.Utc));
            Assert.Equal(90, seen.Azimuth, 2);
            Assert.Equal(20.9357, seen.Elevation, 3);
            Assert.Equal(1291.238, seen.Range, 2);
            Assert.Equal(6.0638, seen.RangeRate, 3);
            Assert.Equal(-2949.0, seen.DopplerShift(145800000), 0);
        }
    }
}
