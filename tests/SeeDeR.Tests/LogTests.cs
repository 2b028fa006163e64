/*
 * Checks that the main form's log, title, label and image-viewer calls work when made from a
 * thread other than the one that created the form. Each test starts a fresh form and makes the
 * calls on a worker thread that is joined before going on. It then polls with Ui.Until, which
 * pumps the test thread's messages, until the result is visible. The log test goes on to drive the
 * Save, Copy and Clear menu items.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SeeDeR.Tests
{
    public class LogTests
    {
        /// <summary>
        /// Runs work on a new thread and blocks until it ends, so every call in it has been made
        /// before the test starts waiting for its visible effect.
        /// </summary>
        static void FromWorker(ThreadStart work)
        {
            Thread worker = new Thread(work);
            worker.Start();
            worker.Join();
        }

        [Fact]
        public void LogFromAWorkerThreadIsShownInColourSavedCopiedAndCleared()
        {
            SeeDeRForm form = Ui.StartNew(null);
            RichTextBox log = Ui.Get<RichTextBox>(form, "messageBox");
            FromWorker(delegate
            {
                form.Log(Color.Red, "decoded frame\n");
                form.Log(Color.Blue, "bad checksum\n");
            });
            Ui.Until(() => log.Text.Contains("bad checksum"));
            Assert.Equal("decoded frame\nbad checksum\n", log.Text);
            // The first line, with its newline, is 14 characters long, so index 2 lies in the red
            // text and index 16 in the blue.
            log.Select(2, 1);
            Assert.Equal(Color.Red.ToArgb(), log.SelectionColor.ToArgb());
            log.Select(16, 1);
            Assert.Equal(Color.Blue.ToArgb(), log.SelectionColor.ToArgb());

            string saved = Path.Combine(Ui.Folder, "log.txt");
            // Deleting first keeps a file left from an earlier run from satisfying the comparison.
            File.Delete(saved);
            // The answer has to be armed before the click, since the timer is what fills in and
            // confirms the dialog that the click opens.
            Ui.AnswerFileDialog(saved);
            Ui.Get<ToolStripMenuItem>(form, "toolStripMenuItemSaveLog").PerformClick();
            Assert.Equal(log.Text, File.ReadAllText(saved));

            Ui.Get<ToolStripMenuItem>(form, "toolStripMenuItemCopyLog").PerformClick();
            Assert.Equal(log.Text, Clipboard.GetText());

            Ui.Get<ToolStripMenuItem>(form, "toolStripMenuItemClearLog").PerformClick();
            Assert.Equal("", log.Text);
            form.Close();
        }

        [Fact]
        public void WorkerThreadSetsTitleAndControlText()
        {
            SeeDeRForm form = Ui.StartNew(null);
            Label info = Ui.Get<Label>(form, "labelObjectInfo");
            FromWorker(delegate
            {
                form.SetTitleText("- 3 frames");
                form.SetControlText(info, "no satellite");
            });
            Ui.Until(() => info.Text == "no satellite");
            // The worker's text is appended, after a space, to the fixed title.
            Assert.Equal("SeeDeR by Fenmenix Nornerex - 3 frames", form.Text);
            form.Close();
        }

        [Fact]
        public void SetImageFileShowsTheImageInTheViewer()
        {
            SeeDeRForm form = Ui.StartNew(null);
            string first = Path.Combine(Ui.Folder, "first.png"), second = Path.Combine(Ui.Folder, "second.png");
            new Bitmap(30, 20).Save(first, ImageFormat.Png);
            new Bitmap(50, 40).Save(second, ImageFormat.Png);
            Form viewer = Ui.Get<Form>(form, "m_imageViewerForm");
            PictureBox picture = Ui.Get<PictureBox>(viewer, "pictureBox");
            // The viewer already exists but starts hidden; the first image shows it.
            Assert.False(viewer.Visible);

            FromWorker(delegate { form.SetImageFile(first); });
            Ui.Until(() => picture.Image != null);
            Assert.True(viewer.Visible);
            Assert.Equal(new Size(30, 20), picture.Image.Size);

            viewer.Close();                         // the user closes the viewer: it hides
            Assert.False(viewer.Visible);
            FromWorker(delegate { form.SetImageFile(second); });
            // Image is still set from the first file, so the wait is for the new width instead.
            Ui.Until(() => picture.Image.Width == 50);
            Assert.True(viewer.Visible);
            Assert.Equal(new Size(50, 40), picture.Image.Size);
            form.Close();
        }
    }
}
