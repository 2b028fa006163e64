/*
 * Keeps the bookmarks as the combo box items themselves, with no separate list. The constructor
 * parses the saved string into items, AddBookmark and RemoveCurrentBookmark change those items,
 * and getBookmarkString writes them back in the same tab-separated form the constructor reads.
 * Selecting an item pushes all its fields to the tuning interface.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace SeeDeR
{
    // Lists the bookmarks in a combo box; picking one recalls it through the TuningInterface.
    // The bookmark string holds one bookmark a line: name, tuning frequency, center frequency,
    // decode mode, AX.25 bit rate and AX.25 modulation, separated by tabs.
    public class BookmarkManager
    {
        private ComboBox m_comboBox;
        private TuningInterface m_tuningInterface;

        public BookmarkManager(ComboBox comboBox, TuningInterface tuningInterface, string bookmarkString)
        {
            m_comboBox = comboBox;
            m_tuningInterface = tuningInterface;
            // Empty lines are skipped, so the trailing newline from getBookmarkString adds no
            // entry. A line with fewer than six fields throws IndexOutOfRangeException, and a bad
            // number or mode name throws from Parse.
            foreach (string line in bookmarkString.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] fields = line.Split('\t');
                Bookmark bookmark = new Bookmark();
                bookmark.name = fields[0];
                bookmark.tuningFrequency = UInt32.Parse(fields[1]);
                bookmark.centerFrequency = UInt32.Parse(fields[2]);
                // getBookmarkString writes the mode by its name, e.g. AX25, which Enum.Parse reads
                // back.
                bookmark.decodeMode = (EnumDecodeMode)Enum.Parse(typeof(EnumDecodeMode), fields[3]);
                bookmark.ax25BitRate = UInt32.Parse(fields[4]);
                bookmark.ax25Modulation = fields[5];
                m_comboBox.Items.Add(bookmark);
            }
            // Hooked only after the items are filled, so the handler never runs while loading.
            m_comboBox.SelectedIndexChanged += new EventHandler(comboBox_SelectedIndexChanged);
        }

        public void AddBookmark(Bookmark bookmark)
        {
            m_comboBox.Items.Add(bookmark);
        }

        public void RemoveCurrentBookmark()
        {
            if (m_comboBox.SelectedItem != null)
                m_comboBox.Items.Remove(m_comboBox.SelectedItem);
        }

        public string getBookmarkString()
        {
            StringBuilder bookmarks = new StringBuilder();
            foreach (Bookmark bookmark in m_comboBox.Items)
            {
                // String.Join formats each field with ToString, giving e.g.
                // "Home\t145800000\t145000000\tNFM\t1200\t2FSK". A name must hold no tab or
                // newline for the line to read back as one bookmark.
                bookmarks.Append(String.Join("\t", bookmark.name, bookmark.tuningFrequency, bookmark.centerFrequency,
                    bookmark.decodeMode, bookmark.ax25BitRate, bookmark.ax25Modulation)).Append('\n');
            }
            return bookmarks.ToString();
        }

        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Bookmark bookmark = (Bookmark)m_comboBox.SelectedItem;
            // SelectedItem is null when the selection is cleared; nothing is recalled then.
            if (bookmark == null)
                return;
            m_tuningInterface.setCenterFrequency(this, bookmark.centerFrequency);
            m_tuningInterface.setTuningFrequency(this, bookmark.tuningFrequency);
            m_tuningInterface.setDecodeMode(this, bookmark.decodeMode);
            m_tuningInterface.setAX25BitRate(this, bookmark.ax25BitRate);
            m_tuningInterface.setAX25Modulation(this, bookmark.ax25Modulation);
        }
    }
}
