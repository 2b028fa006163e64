using System;
using System.Drawing;
using System.Windows.Forms;

namespace SeeDeRControls
{
    // Shows the band from center - width/2 to center + width/2 with a frequency scale, and a
    // marker at the tuning frequency; repaints when one of them changes.
    public class FrequencyDisplay : Control
    {
        #region Member Variables
        private uint m_centerFrequency;
        private uint m_spectrumWidth;
        private uint m_tuningFrequency;
        #endregion

        public FrequencyDisplay()
        {
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
            this.BackColor = Color.Black;
            this.ForeColor = Color.LightGray;
        }

        public void setCenterFrequency(uint freq)
        {
            m_centerFrequency = freq;
            Invalidate();
        }

        public void setSpectrumWidth(uint width)
        {
            m_spectrumWidth = width;
            Invalidate();
        }

        public void setTuningFrequency(uint freq)
        {
            m_tuningFrequency = freq;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (m_spectrumWidth == 0)
                return;
            Graphics g = e.Graphics;
            double low = m_centerFrequency - m_spectrumWidth / 2.0;

            // a tick every 1, 2 or 5 times a power of ten, about eight across the band
            double rough = m_spectrumWidth / 8.0;
            double step = Math.Pow(10, Math.Floor(Math.Log10(rough)));
            step *= (step * 2 >= rough) ? 2 : (step * 5 >= rough) ? 5 : 10;
            using (Brush text = new SolidBrush(this.ForeColor))
            {
                for (double f = Math.Ceiling(low / step) * step; f <= low + m_spectrumWidth; f += step)
                {
                    float x = X(f);
                    g.DrawLine(Pens.DimGray, x, 0, x, this.Height);
                    g.DrawString((f / 1e6).ToString("0.###") + " MHz", this.Font, text, x + 2, 2);
                }
            }
            float tx = X(m_tuningFrequency);
            g.DrawLine(Pens.Red, tx, 0, tx, this.Height);
        }

        // the x coordinate of a frequency
        private float X(double freq)
        {
            return (float)((freq - (m_centerFrequency - m_spectrumWidth / 2.0)) / m_spectrumWidth * this.ClientSize.Width);
        }
    }

    // the spectrum above the waterfall
    public class SpectrumDisplay : FrequencyDisplay
    {
    }

    // the waterfall below the spectrum
    public class WaterfallDisplay : FrequencyDisplay
    {
    }
}
