/*
 * Runs the main window of a software radio receiver. Each tuning control feeds a native engine,
 * reached through Globals.g_sdr, its I/O source and its AX.25 decoder, and the same values are
 * mirrored into a settings object. The Load handler creates the settings and engine and pushes
 * every stored value through the same setters the controls use, then starts the engine and a
 * one-second timer. The setters take a source argument: a call from the form writes to the engine,
 * and a call from anywhere else only moves the control, whose change event then calls back in with
 * the form as source. The timer thread computes satellite position and Doppler shift and retunes
 * the engine, reaching the UI only through the BeginInvoke helpers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.IO;
using SeeDeRControls;
using System.Drawing.Imaging;

namespace SeeDeR
{
    public partial class SeeDeRForm : Form, TuningInterface
    {
        #region Member Variables
        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.RichTextBox messageBox;
        private SeeDeRControls.SpectrumDisplay spectrumDisplay;
        private System.Windows.Forms.SplitContainer splitContainerUpper;
        private System.Windows.Forms.SplitContainer splitContainerVisualizers;
        private SeeDeRControls.WaterfallDisplay waterfallDisplay;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelDropDowns;
        private SeeDeRControls.DropDownPanel dropDownPanelFrequency;
        private SeeDeRControls.DropDownPanel dropDownPanelAudioOut;
        private SeeDeRControls.DropDownPanel dropDownPanelDevice;
        private System.Windows.Forms.Label labelCenterFreq;
        private System.Windows.Forms.NumericUpDown numericUpDownCenterFreq;
        private System.Windows.Forms.NumericUpDown numericUpDownFreq;
        private System.Windows.Forms.Label labelFreq;
        private System.Windows.Forms.TrackBar trackBarVolume;
        private System.Windows.Forms.Label labelVolumeText;
        /// <summary>
        /// Created in the Load handler, not in the constructor, so every handler that writes to it
        /// depends on Load having run first.
        /// </summary>
        private SeeDeRSettings m_settings;
        private System.Windows.Forms.ComboBox comboBoxSampleRate;
        private System.Windows.Forms.Label labelSampleRate;
        private SeeDeRControls.DropDownPanel dropDownPanelDemodulation;
        private System.Windows.Forms.RadioButton radioButtonWFM;
        private System.Windows.Forms.RadioButton radioButtonNFM;
        private SeeDeRControls.DropDownPanel dropDownPanelBookmarks;
        private System.Windows.Forms.ComboBox comboBoxBookmarks;
        private System.Windows.Forms.Button buttonRemoveBookmark;
        private System.Windows.Forms.Button buttonAddBookmark;
        private System.Windows.Forms.RadioButton radioButtonNone;
        /// <summary>
        /// Owns the bookmark combo box. Its string form is written back into the settings on
        /// disposal.
        /// </summary>
        private BookmarkManager m_bookmarkManager;
        private System.Windows.Forms.RadioButton radioButtonAX25;
        /// <summary>
        /// Path of an IQ file taken from the first command-line argument. It stays null when there
        /// is no argument and is passed unchanged to the engine's create call.
        /// </summary>
        private string m_iqFilename;
        private SeeDeRControls.DropDownPanel dropDownPanelAX25;
        private System.Windows.Forms.ComboBox comboBoxAX25BaudRate;
        private System.Windows.Forms.Label labelAX25BaudRate;
        private System.Windows.Forms.RadioButton radioButtonPaging;
        private SeeDeRControls.DropDownPanel dropDownPanelDebug;
        private System.Windows.Forms.Button buttonSaveHistory;
        private System.Windows.Forms.TrackBar trackBarHistoryBufferSize;
        private System.Windows.Forms.Label labelHistoryBufferSize;
        private System.Windows.Forms.CheckBox checkBoxUseAGC;
        private System.Windows.Forms.TrackBar trackBarGain;
        private SeeDeRControls.DropDownPanel dropDownPanelVisualization;
        private System.Windows.Forms.ComboBox comboBoxVisualizationQuality;
        private System.Windows.Forms.Label labelVisualizationQuality;
        private System.Windows.Forms.ComboBox comboBoxAX25Modulation;
        private System.Windows.Forms.Label labelAX25Modulation;
        private System.Windows.Forms.Label labelAX25TrainingBits;
        private System.Windows.Forms.TrackBar trackBarAX25TrainingBits;
        private SeeDeRControls.DropDownPanel dropDownPanelDoppler;
        private System.Windows.Forms.ComboBox comboBoxSatelliteName;
        private System.Windows.Forms.Label labelSatelliteName;
        private System.Windows.Forms.Label labelGroundStation;
        private System.Windows.Forms.ComboBox comboBoxGroundStation;
        private System.Windows.Forms.Label labelObjectInfo;
        private System.Windows.Forms.CheckBox checkBoxDopplerCorrection;
        private System.Windows.Forms.CheckBox checkBoxStreamToDisk;
        private System.Windows.Forms.Label labelGainMax;
        private System.Windows.Forms.Label labelGainMin;
        private System.Windows.Forms.Label labelCurrentGain;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripMessageBox;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemClearLog;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSaveLog;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCopyLog;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Thread-pool timer that drives stateTimer_Tick. It is stopped and awaited in FormClosing
        /// before the engine stops.
        /// </summary>
        private System.Threading.Timer m_stateTimer;

        /// <summary>
        /// Written by the combo box handler on the UI thread and read by the timer thread, which
        /// copies it to a local before using it.
        /// </summary>
        private string m_satelliteName;

        private string m_groundStation;

        private ImageViewerForm m_imageViewerForm;

        /// <summary>
        /// Keyed by satellite name. The keys fill the satellite combo box in sorted key order, and
        /// the timer looks the chosen name up here.
        /// </summary>
        private SortedDictionary<string, Satellite> m_satellites;

        private SortedDictionary<string, GroundStation> m_groundStations;
        #endregion

        /// <summary>
        /// The four delegate types let worker-thread callers marshal a call back onto the UI thread
        /// through BeginInvoke.
        /// </summary>
        public delegate void SetColorTextDelegate(Color color, String str);
        public delegate void SetControlTextDelegate(Control control, String str);
        public delegate void SetImageFileDelegate(string filename);
        public delegate void SetTextDelegate(String str);

        /// <summary>
        /// Only reads the command line and builds the controls. The engine and settings wait for
        /// the Load event.
        /// </summary>
        public SeeDeRForm()
        {
            // Stays false if InitializeComponent throws, so the finally block can dispose the
            // partly built form before the exception propagates.
            bool initialized = false;
            try
            {
                // get the command line passed in. first parameter
                // contains the file to use as IQ data source
                string[] args = Environment.GetCommandLineArgs();
                // args[0] is the program path itself, so an IQ file is used only when at least one
                // extra argument is given.
                if (args.Length > 1)
                    m_iqFilename = args[1];

                InitializeComponent();
                initialized = true;
            }
            finally
            {
                // base.Dispose is called directly so that ReleaseResources, which uses the
                // settings and bookmark manager created in Load, is not run.
                if (!initialized)
                    base.Dispose(true);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // The finally block makes sure the base form is disposed even if releasing the
                    // settings throws.
                    ReleaseResources();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        private void ReleaseResources()
        {
            if (components != null)
                components.Dispose();
            // The current bookmark list is copied into the settings before they are disposed, so
            // the settings' disposal sees the latest bookmarks.
            m_settings.m_bookmarks = m_bookmarkManager.getBookmarkString();
            if (m_settings != null)
                m_settings.Dispose();
        }

        #region Client-accessible UI Helper Functions
        // Thread-safe way for the processing thread to set the window title
        public void SetTitleText(String str)
        {
            // The message box was created on the form's UI thread, so its InvokeRequired answers
            // the question for the form title as well.
            if (messageBox.InvokeRequired == true)
            {
                // Set delegate for Invoke (this is used so that we're executing in the main thread)
                SeeDeRForm.SetTextDelegate d = new SeeDeRForm.SetTextDelegate(SetTitleText);
                // BeginInvoke queues the call and returns at once, so the worker thread never
                // waits for the UI thread.
                this.BeginInvoke(d, new object[] { str });
            }
            else
                // If we're on the main thread, we can display what we have
                this.Text = "SeeDeR by Fenmenix Nornerex " + str;
        }

        // Thread-safe way for the processing thread to set a control's text
        public void SetControlText(Control control, String str)
        {
            if (control.InvokeRequired == true)
            {
                // Set delegate for Invoke (this is used so that we're executing in the main thread)
                SeeDeRForm.SetControlTextDelegate d = new SeeDeRForm.SetControlTextDelegate(SetControlText);
                // The re-posted call is checked again on the UI thread, where InvokeRequired is
                // false, so it takes the else branch and sets the text.
                this.BeginInvoke(d, new object[] { control, str });
            }
            else
                // If we're on the main thread, we can display what we have
                control.Text = str;
        }

        // Thread-safe way for the processing thread to log messages
        public void Log(Color color, String str)
        {
            // Calls may come from any thread. Off the UI thread the message is queued, so log
            // lines keep the order in which they were posted.
            if (messageBox.InvokeRequired == true)
            {

                // Set delegate for Invoke (this is used so that we're executing in the main thread)
                SeeDeRForm.SetColorTextDelegate d = new SeeDeRForm.SetColorTextDelegate(Log);
                this.BeginInvoke(d, new object[] { color, str });
            }
            else
            {
                // If we're on the main thread, we can display what we have
                int nPreIndex = messageBox.TextLength;
                // The text is appended first and then colored: the range between the lengths
                // measured before and after is selected and given the color. For example,
                // appending "ok\n" at length 100 selects 100 to 103.
                messageBox.AppendText(str);
                int nPostIndex = messageBox.TextLength;
                messageBox.Select(nPreIndex, nPostIndex - nPreIndex);
                messageBox.SelectionColor = color;
                // Collapsing the selection keeps later appends from taking on this color, and
                // moving the caret to the end lets ScrollToCaret bring the newest line into view.
                messageBox.SelectionLength = 0;
                messageBox.SelectionStart = messageBox.Text.Length - 1;     // Scroll to end of text
                messageBox.ScrollToCaret();
            }
        }
        #endregion
		
        #region Windows Form Designer
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        	this.components = new System.ComponentModel.Container();
        	System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SeeDeRForm));
        	this.splitContainerMain = new System.Windows.Forms.SplitContainer();
        	this.splitContainerUpper = new System.Windows.Forms.SplitContainer();
        	this.flowLayoutPanelDropDowns = new System.Windows.Forms.FlowLayoutPanel();
        	this.dropDownPanelFrequency = new SeeDeRControls.DropDownPanel();
        	this.labelCenterFreq = new System.Windows.Forms.Label();
        	this.numericUpDownCenterFreq = new System.Windows.Forms.NumericUpDown();
        	this.numericUpDownFreq = new System.Windows.Forms.NumericUpDown();
        	this.labelFreq = new System.Windows.Forms.Label();
        	this.dropDownPanelAudioOut = new SeeDeRControls.DropDownPanel();
        	this.trackBarVolume = new System.Windows.Forms.TrackBar();
        	this.labelVolumeText = new System.Windows.Forms.Label();
        	this.dropDownPanelDevice = new SeeDeRControls.DropDownPanel();
        	this.labelCurrentGain = new System.Windows.Forms.Label();
        	this.labelGainMax = new System.Windows.Forms.Label();
        	this.labelGainMin = new System.Windows.Forms.Label();
        	this.comboBoxSampleRate = new System.Windows.Forms.ComboBox();
        	this.trackBarGain = new System.Windows.Forms.TrackBar();
        	this.checkBoxUseAGC = new System.Windows.Forms.CheckBox();
        	this.labelSampleRate = new System.Windows.Forms.Label();
        	this.dropDownPanelDemodulation = new SeeDeRControls.DropDownPanel();
        	this.radioButtonPaging = new System.Windows.Forms.RadioButton();
        	this.radioButtonAX25 = new System.Windows.Forms.RadioButton();
        	this.radioButtonNone = new System.Windows.Forms.RadioButton();
        	this.radioButtonNFM = new System.Windows.Forms.RadioButton();
        	this.radioButtonWFM = new System.Windows.Forms.RadioButton();
        	this.dropDownPanelBookmarks = new SeeDeRControls.DropDownPanel();
        	this.comboBoxBookmarks = new System.Windows.Forms.ComboBox();
        	this.buttonRemoveBookmark = new System.Windows.Forms.Button();
        	this.buttonAddBookmark = new System.Windows.Forms.Button();
        	this.dropDownPanelVisualization = new SeeDeRControls.DropDownPanel();
        	this.comboBoxVisualizationQuality = new System.Windows.Forms.ComboBox();
        	this.labelVisualizationQuality = new System.Windows.Forms.Label();
        	this.dropDownPanelDebug = new SeeDeRControls.DropDownPanel();
        	this.checkBoxStreamToDisk = new System.Windows.Forms.CheckBox();
        	this.buttonSaveHistory = new System.Windows.Forms.Button();
        	this.trackBarHistoryBufferSize = new System.Windows.Forms.TrackBar();
        	this.labelHistoryBufferSize = new System.Windows.Forms.Label();
        	this.dropDownPanelAX25 = new SeeDeRControls.DropDownPanel();
        	this.labelAX25TrainingBits = new System.Windows.Forms.Label();
        	this.trackBarAX25TrainingBits = new System.Windows.Forms.TrackBar();
        	this.labelAX25Modulation = new System.Windows.Forms.Label();
        	this.comboBoxAX25Modulation = new System.Windows.Forms.ComboBox();
        	this.comboBoxAX25BaudRate = new System.Windows.Forms.ComboBox();
        	this.labelAX25BaudRate = new System.Windows.Forms.Label();
        	this.dropDownPanelDoppler = new SeeDeRControls.DropDownPanel();
        	this.checkBoxDopplerCorrection = new System.Windows.Forms.CheckBox();
        	this.labelObjectInfo = new System.Windows.Forms.Label();
        	this.labelGroundStation = new System.Windows.Forms.Label();
        	this.comboBoxGroundStation = new System.Windows.Forms.ComboBox();
        	this.comboBoxSatelliteName = new System.Windows.Forms.ComboBox();
        	this.labelSatelliteName = new System.Windows.Forms.Label();
        	this.splitContainerVisualizers = new System.Windows.Forms.SplitContainer();
        	this.spectrumDisplay = new SeeDeRControls.SpectrumDisplay();
        	this.waterfallDisplay = new SeeDeRControls.WaterfallDisplay();
        	this.messageBox = new System.Windows.Forms.RichTextBox();
        	this.contextMenuStripMessageBox = new System.Windows.Forms.ContextMenuStrip(this.components);
        	this.toolStripMenuItemClearLog = new System.Windows.Forms.ToolStripMenuItem();
        	this.toolStripMenuItemSaveLog = new System.Windows.Forms.ToolStripMenuItem();
        	this.toolStripMenuItemCopyLog = new System.Windows.Forms.ToolStripMenuItem();
        	((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
        	this.splitContainerMain.Panel1.SuspendLayout();
        	this.splitContainerMain.Panel2.SuspendLayout();
        	this.splitContainerMain.SuspendLayout();
        	((System.ComponentModel.ISupportInitialize)(this.splitContainerUpper)).BeginInit();
        	this.splitContainerUpper.Panel1.SuspendLayout();
        	this.splitContainerUpper.Panel2.SuspendLayout();
        	this.splitContainerUpper.SuspendLayout();
        	this.flowLayoutPanelDropDowns.SuspendLayout();
        	this.dropDownPanelFrequency.SuspendLayout();
        	((System.ComponentModel.ISupportInitialize)(this.numericUpDownCenterFreq)).BeginInit();
        	((System.ComponentModel.ISupportInitialize)(this.numericUpDownFreq)).BeginInit();
        	this.dropDownPanelAudioOut.SuspendLayout();
        	((System.ComponentModel.ISupportInitialize)(this.trackBarVolume)).BeginInit();
        	this.dropDownPanelDevice.SuspendLayout();
        	((System.ComponentModel.ISupportInitialize)(this.trackBarGain)).BeginInit();
        	this.dropDownPanelDemodulation.SuspendLayout();
        	this.dropDownPanelBookmarks.SuspendLayout();
        	this.dropDownPanelVisualization.SuspendLayout();
        	this.dropDownPanelDebug.SuspendLayout();
        	((System.ComponentModel.ISupportInitialize)(this.trackBarHistoryBufferSize)).BeginInit();
        	this.dropDownPanelAX25.SuspendLayout();
        	((System.ComponentModel.ISupportInitialize)(this.trackBarAX25TrainingBits)).BeginInit();
        	this.dropDownPanelDoppler.SuspendLayout();
        	((System.ComponentModel.ISupportInitialize)(this.splitContainerVisualizers)).BeginInit();
        	this.splitContainerVisualizers.Panel1.SuspendLayout();
        	this.splitContainerVisualizers.Panel2.SuspendLayout();
        	this.splitContainerVisualizers.SuspendLayout();
        	this.contextMenuStripMessageBox.SuspendLayout();
        	this.SuspendLayout();
        	// 
        	// splitContainerMain
        	// 
        	this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.splitContainerMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
        	this.splitContainerMain.Location = new System.Drawing.Point(0, 0);
        	this.splitContainerMain.Name = "splitContainerMain";
        	this.splitContainerMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
        	// 
        	// splitContainerMain.Panel1
        	// 
        	this.splitContainerMain.Panel1.Controls.Add(this.splitContainerUpper);
        	// 
        	// splitContainerMain.Panel2
        	// 
        	this.splitContainerMain.Panel2.Controls.Add(this.messageBox);
        	this.splitContainerMain.Size = new System.Drawing.Size(1119, 870);
        	this.splitContainerMain.SplitterDistance = 687;
        	this.splitContainerMain.TabIndex = 0;
        	// 
        	// splitContainerUpper
        	// 
        	this.splitContainerUpper.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.splitContainerUpper.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
        	this.splitContainerUpper.IsSplitterFixed = true;
        	this.splitContainerUpper.Location = new System.Drawing.Point(0, 0);
        	this.splitContainerUpper.Name = "splitContainerUpper";
        	// 
        	// splitContainerUpper.Panel1
        	// 
        	this.splitContainerUpper.Panel1.Controls.Add(this.flowLayoutPanelDropDowns);
        	// 
        	// splitContainerUpper.Panel2
        	// 
        	this.splitContainerUpper.Panel2.Controls.Add(this.splitContainerVisualizers);
        	this.splitContainerUpper.Size = new System.Drawing.Size(1119, 687);
        	this.splitContainerUpper.SplitterDistance = 301;
        	this.splitContainerUpper.TabIndex = 1;
        	// 
        	// flowLayoutPanelDropDowns
        	// 
        	this.flowLayoutPanelDropDowns.AutoScroll = true;
        	this.flowLayoutPanelDropDowns.Controls.Add(this.dropDownPanelFrequency);
        	this.flowLayoutPanelDropDowns.Controls.Add(this.dropDownPanelAudioOut);
        	this.flowLayoutPanelDropDowns.Controls.Add(this.dropDownPanelDevice);
        	this.flowLayoutPanelDropDowns.Controls.Add(this.dropDownPanelDemodulation);
        	this.flowLayoutPanelDropDowns.Controls.Add(this.dropDownPanelBookmarks);
        	this.flowLayoutPanelDropDowns.Controls.Add(this.dropDownPanelVisualization);
        	this.flowLayoutPanelDropDowns.Controls.Add(this.dropDownPanelDebug);
        	this.flowLayoutPanelDropDowns.Controls.Add(this.dropDownPanelAX25);
        	this.flowLayoutPanelDropDowns.Controls.Add(this.dropDownPanelDoppler);
        	this.flowLayoutPanelDropDowns.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.flowLayoutPanelDropDowns.Location = new System.Drawing.Point(0, 0);
        	this.flowLayoutPanelDropDowns.Name = "flowLayoutPanelDropDowns";
        	this.flowLayoutPanelDropDowns.Size = new System.Drawing.Size(301, 687);
        	this.flowLayoutPanelDropDowns.TabIndex = 0;
        	// 
        	// dropDownPanelFrequency
        	// 
        	this.dropDownPanelFrequency.AutoCollapseDelay = -1;
        	this.dropDownPanelFrequency.Controls.Add(this.labelCenterFreq);
        	this.dropDownPanelFrequency.Controls.Add(this.numericUpDownCenterFreq);
        	this.dropDownPanelFrequency.Controls.Add(this.numericUpDownFreq);
        	this.dropDownPanelFrequency.Controls.Add(this.labelFreq);
        	this.dropDownPanelFrequency.EnableHeaderMenu = false;
        	this.dropDownPanelFrequency.ExpandAnimationSpeed = SeeDeRControls.AnimationSpeed.Fastest;
        	this.dropDownPanelFrequency.Expanded = true;
        	this.dropDownPanelFrequency.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.dropDownPanelFrequency.HeaderHeight = 20;
        	this.dropDownPanelFrequency.HeaderIconNormal = null;
        	this.dropDownPanelFrequency.HeaderIconOver = null;
        	this.dropDownPanelFrequency.HeaderText = "Frequency";
        	this.dropDownPanelFrequency.HomeLocation = new System.Drawing.Point(3, 3);
        	this.dropDownPanelFrequency.HotTrackStyleProp = SeeDeRControls.HotTrackStyle.Both;
        	this.dropDownPanelFrequency.Location = new System.Drawing.Point(3, 3);
        	this.dropDownPanelFrequency.ManageControls = false;
        	this.dropDownPanelFrequency.Moveable = false;
        	this.dropDownPanelFrequency.Name = "dropDownPanelFrequency";
        	this.dropDownPanelFrequency.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
        	this.dropDownPanelFrequency.RoundedCorners = true;
        	this.dropDownPanelFrequency.Size = new System.Drawing.Size(273, 106);
        	this.dropDownPanelFrequency.TabIndex = 0;
        	// 
        	// labelCenterFreq
        	// 
        	this.labelCenterFreq.AutoSize = true;
        	this.labelCenterFreq.Location = new System.Drawing.Point(75, 73);
        	this.labelCenterFreq.Name = "labelCenterFreq";
        	this.labelCenterFreq.Size = new System.Drawing.Size(41, 13);
        	this.labelCenterFreq.TabIndex = 4;
        	this.labelCenterFreq.Text = "Center:";
        	this.labelCenterFreq.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        	// 
        	// numericUpDownCenterFreq
        	// 
        	this.numericUpDownCenterFreq.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.numericUpDownCenterFreq.Increment = new decimal(new int[] {
        	        	        	1000,
        	        	        	0,
        	        	        	0,
        	        	        	0});
        	this.numericUpDownCenterFreq.Location = new System.Drawing.Point(122, 62);
        	this.numericUpDownCenterFreq.Maximum = new decimal(new int[] {
        	        	        	-294967296,
        	        	        	0,
        	        	        	0,
        	        	        	0});
        	this.numericUpDownCenterFreq.Name = "numericUpDownCenterFreq";
        	this.numericUpDownCenterFreq.Size = new System.Drawing.Size(148, 33);
        	this.numericUpDownCenterFreq.TabIndex = 3;
        	this.numericUpDownCenterFreq.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        	this.numericUpDownCenterFreq.ThousandsSeparator = true;
        	this.numericUpDownCenterFreq.ValueChanged += new System.EventHandler(this.numericUpDownCenterFreq_ValueChanged);
        	// 
        	// numericUpDownFreq
        	// 
        	this.numericUpDownFreq.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.numericUpDownFreq.Increment = new decimal(new int[] {
        	        	        	100,
        	        	        	0,
        	        	        	0,
        	        	        	0});
        	this.numericUpDownFreq.Location = new System.Drawing.Point(122, 23);
        	this.numericUpDownFreq.Maximum = new decimal(new int[] {
        	        	        	-294967296,
        	        	        	0,
        	        	        	0,
        	        	        	0});
        	this.numericUpDownFreq.Name = "numericUpDownFreq";
        	this.numericUpDownFreq.Size = new System.Drawing.Size(148, 33);
        	this.numericUpDownFreq.TabIndex = 2;
        	this.numericUpDownFreq.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        	this.numericUpDownFreq.ThousandsSeparator = true;
        	this.numericUpDownFreq.ValueChanged += new System.EventHandler(this.numericUpDownFreq_ValueChanged);
        	// 
        	// labelFreq
        	// 
        	this.labelFreq.AutoSize = true;
        	this.labelFreq.Location = new System.Drawing.Point(56, 34);
        	this.labelFreq.Name = "labelFreq";
        	this.labelFreq.Size = new System.Drawing.Size(60, 13);
        	this.labelFreq.TabIndex = 1;
        	this.labelFreq.Text = "Frequency:";
        	this.labelFreq.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        	// 
        	// dropDownPanelAudioOut
        	// 
        	this.dropDownPanelAudioOut.AutoCollapseDelay = -1;
        	this.dropDownPanelAudioOut.Controls.Add(this.trackBarVolume);
        	this.dropDownPanelAudioOut.Controls.Add(this.labelVolumeText);
        	this.dropDownPanelAudioOut.EnableHeaderMenu = false;
        	this.dropDownPanelAudioOut.ExpandAnimationSpeed = SeeDeRControls.AnimationSpeed.Fastest;
        	this.dropDownPanelAudioOut.Expanded = true;
        	this.dropDownPanelAudioOut.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.dropDownPanelAudioOut.HeaderHeight = 20;
        	this.dropDownPanelAudioOut.HeaderIconNormal = null;
        	this.dropDownPanelAudioOut.HeaderIconOver = null;
        	this.dropDownPanelAudioOut.HeaderText = "Audio Out";
        	this.dropDownPanelAudioOut.HomeLocation = new System.Drawing.Point(3, 115);
        	this.dropDownPanelAudioOut.HotTrackStyleProp = SeeDeRControls.HotTrackStyle.Both;
        	this.dropDownPanelAudioOut.Location = new System.Drawing.Point(3, 115);
        	this.dropDownPanelAudioOut.ManageControls = false;
        	this.dropDownPanelAudioOut.Moveable = false;
        	this.dropDownPanelAudioOut.Name = "dropDownPanelAudioOut";
        	this.dropDownPanelAudioOut.RoundedCorners = true;
        	this.dropDownPanelAudioOut.Size = new System.Drawing.Size(273, 75);
        	this.dropDownPanelAudioOut.TabIndex = 1;
        	// 
        	// trackBarVolume
        	// 
        	this.trackBarVolume.Location = new System.Drawing.Point(95, 24);
        	this.trackBarVolume.Maximum = 100;
        	this.trackBarVolume.Name = "trackBarVolume";
        	this.trackBarVolume.Size = new System.Drawing.Size(175, 45);
        	this.trackBarVolume.TabIndex = 1;
        	this.trackBarVolume.TickFrequency = 10;
        	this.trackBarVolume.Value = 10;
        	this.trackBarVolume.ValueChanged += new System.EventHandler(this.trackBarVolume_Scroll);
        	// 
        	// labelVolumeText
        	// 
        	this.labelVolumeText.AutoSize = true;
        	this.labelVolumeText.Location = new System.Drawing.Point(9, 33);
        	this.labelVolumeText.Name = "labelVolumeText";
        	this.labelVolumeText.Size = new System.Drawing.Size(74, 13);
        	this.labelVolumeText.TabIndex = 2;
        	this.labelVolumeText.Text = "Volume (10%):";
        	this.labelVolumeText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        	// 
        	// dropDownPanelDevice
        	// 
        	this.dropDownPanelDevice.AutoCollapseDelay = -1;
        	this.dropDownPanelDevice.Controls.Add(this.labelCurrentGain);
        	this.dropDownPanelDevice.Controls.Add(this.labelGainMax);
        	this.dropDownPanelDevice.Controls.Add(this.labelGainMin);
        	this.dropDownPanelDevice.Controls.Add(this.comboBoxSampleRate);
        	this.dropDownPanelDevice.Controls.Add(this.trackBarGain);
        	this.dropDownPanelDevice.Controls.Add(this.checkBoxUseAGC);
        	this.dropDownPanelDevice.Controls.Add(this.labelSampleRate);
        	this.dropDownPanelDevice.EnableHeaderMenu = false;
        	this.dropDownPanelDevice.ExpandAnimationSpeed = SeeDeRControls.AnimationSpeed.Fastest;
        	this.dropDownPanelDevice.Expanded = true;
        	this.dropDownPanelDevice.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.dropDownPanelDevice.HeaderHeight = 20;
        	this.dropDownPanelDevice.HeaderIconNormal = null;
        	this.dropDownPanelDevice.HeaderIconOver = null;
        	this.dropDownPanelDevice.HeaderText = "Device Settings";
        	this.dropDownPanelDevice.HomeLocation = new System.Drawing.Point(3, 196);
        	this.dropDownPanelDevice.HotTrackStyleProp = SeeDeRControls.HotTrackStyle.Both;
        	this.dropDownPanelDevice.Location = new System.Drawing.Point(3, 196);
        	this.dropDownPanelDevice.ManageControls = false;
        	this.dropDownPanelDevice.Moveable = false;
        	this.dropDownPanelDevice.Name = "dropDownPanelDevice";
        	this.dropDownPanelDevice.RoundedCorners = true;
        	this.dropDownPanelDevice.Size = new System.Drawing.Size(273, 146);
        	this.dropDownPanelDevice.TabIndex = 2;
        	// 
        	// labelCurrentGain
        	// 
        	this.labelCurrentGain.AutoSize = true;
        	this.labelCurrentGain.Location = new System.Drawing.Point(63, 112);
        	this.labelCurrentGain.Name = "labelCurrentGain";
        	this.labelCurrentGain.Size = new System.Drawing.Size(29, 13);
        	this.labelCurrentGain.TabIndex = 7;
        	this.labelCurrentGain.Text = "Gain";
        	this.labelCurrentGain.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        	// 
        	// labelGainMax
        	// 
        	this.labelGainMax.AutoSize = true;
        	this.labelGainMax.Location = new System.Drawing.Point(233, 69);
        	this.labelGainMax.Name = "labelGainMax";
        	this.labelGainMax.Size = new System.Drawing.Size(27, 13);
        	this.labelGainMax.TabIndex = 6;
        	this.labelGainMax.Text = "Max";
        	this.labelGainMax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// labelGainMin
        	// 
        	this.labelGainMin.AutoSize = true;
        	this.labelGainMin.Location = new System.Drawing.Point(9, 69);
        	this.labelGainMin.Name = "labelGainMin";
        	this.labelGainMin.Size = new System.Drawing.Size(24, 13);
        	this.labelGainMin.TabIndex = 3;
        	this.labelGainMin.Text = "Min";
        	this.labelGainMin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        	// 
        	// comboBoxSampleRate
        	// 
        	this.comboBoxSampleRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.comboBoxSampleRate.FormattingEnabled = true;
        	this.comboBoxSampleRate.Items.AddRange(new object[] {
        	        	        	"3.2 MS/s",
        	        	        	"3.0 MS/s",
        	        	        	"2.8 MS/s",
        	        	        	"2.6 MS/s",
        	        	        	"2.4 MS/s",
        	        	        	"2.048 MS/s",
        	        	        	"1.92 MS/s",
        	        	        	"1.8 MS/s",
        	        	        	"1.024 MS/s",
        	        	        	"1.0 MS/s",
        	        	        	"250 kS/s"});
        	this.comboBoxSampleRate.Location = new System.Drawing.Point(86, 24);
        	this.comboBoxSampleRate.Name = "comboBoxSampleRate";
        	this.comboBoxSampleRate.Size = new System.Drawing.Size(121, 21);
        	this.comboBoxSampleRate.TabIndex = 1;
        	this.comboBoxSampleRate.SelectedIndexChanged += new System.EventHandler(this.comboBoxSampleRate_SelectedIndexChanged);
        	// 
        	// trackBarGain
        	// 
        	this.trackBarGain.Location = new System.Drawing.Point(39, 60);
        	this.trackBarGain.Maximum = 42;
        	this.trackBarGain.Minimum = -1;
        	this.trackBarGain.Name = "trackBarGain";
        	this.trackBarGain.Size = new System.Drawing.Size(194, 45);
        	this.trackBarGain.TabIndex = 5;
        	this.trackBarGain.TickFrequency = 2;
        	this.trackBarGain.Value = 4;
        	this.trackBarGain.Scroll += new System.EventHandler(this.trackBarGain_Scroll);
        	// 
        	// checkBoxUseAGC
        	// 
        	this.checkBoxUseAGC.AutoSize = true;
        	this.checkBoxUseAGC.Checked = true;
        	this.checkBoxUseAGC.CheckState = System.Windows.Forms.CheckState.Checked;
        	this.checkBoxUseAGC.Location = new System.Drawing.Point(9, 111);
        	this.checkBoxUseAGC.Name = "checkBoxUseAGC";
        	this.checkBoxUseAGC.Size = new System.Drawing.Size(48, 17);
        	this.checkBoxUseAGC.TabIndex = 4;
        	this.checkBoxUseAGC.Text = "AGC";
        	this.checkBoxUseAGC.UseVisualStyleBackColor = true;
        	this.checkBoxUseAGC.CheckedChanged += new System.EventHandler(this.checkBoxUseAGC_CheckedChanged);
        	// 
        	// labelSampleRate
        	// 
        	this.labelSampleRate.AutoSize = true;
        	this.labelSampleRate.Location = new System.Drawing.Point(9, 27);
        	this.labelSampleRate.Name = "labelSampleRate";
        	this.labelSampleRate.Size = new System.Drawing.Size(71, 13);
        	this.labelSampleRate.TabIndex = 3;
        	this.labelSampleRate.Text = "Sample Rate:";
        	this.labelSampleRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        	// 
        	// dropDownPanelDemodulation
        	// 
        	this.dropDownPanelDemodulation.AutoCollapseDelay = -1;
        	this.dropDownPanelDemodulation.Controls.Add(this.radioButtonPaging);
        	this.dropDownPanelDemodulation.Controls.Add(this.radioButtonAX25);
        	this.dropDownPanelDemodulation.Controls.Add(this.radioButtonNone);
        	this.dropDownPanelDemodulation.Controls.Add(this.radioButtonNFM);
        	this.dropDownPanelDemodulation.Controls.Add(this.radioButtonWFM);
        	this.dropDownPanelDemodulation.EnableHeaderMenu = true;
        	this.dropDownPanelDemodulation.ExpandAnimationSpeed = SeeDeRControls.AnimationSpeed.Fastest;
        	this.dropDownPanelDemodulation.Expanded = true;
        	this.dropDownPanelDemodulation.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.dropDownPanelDemodulation.HeaderHeight = 20;
        	this.dropDownPanelDemodulation.HeaderIconNormal = null;
        	this.dropDownPanelDemodulation.HeaderIconOver = null;
        	this.dropDownPanelDemodulation.HeaderText = "Demodulation";
        	this.dropDownPanelDemodulation.HomeLocation = new System.Drawing.Point(3, 348);
        	this.dropDownPanelDemodulation.HotTrackStyleProp = SeeDeRControls.HotTrackStyle.None;
        	this.dropDownPanelDemodulation.Location = new System.Drawing.Point(3, 348);
        	this.dropDownPanelDemodulation.ManageControls = false;
        	this.dropDownPanelDemodulation.Moveable = false;
        	this.dropDownPanelDemodulation.Name = "dropDownPanelDemodulation";
        	this.dropDownPanelDemodulation.RoundedCorners = true;
        	this.dropDownPanelDemodulation.Size = new System.Drawing.Size(273, 100);
        	this.dropDownPanelDemodulation.TabIndex = 3;
        	// 
        	// radioButtonPaging
        	// 
        	this.radioButtonPaging.AutoSize = true;
        	this.radioButtonPaging.Location = new System.Drawing.Point(177, 24);
        	this.radioButtonPaging.Name = "radioButtonPaging";
        	this.radioButtonPaging.Size = new System.Drawing.Size(58, 17);
        	this.radioButtonPaging.TabIndex = 6;
        	this.radioButtonPaging.TabStop = true;
        	this.radioButtonPaging.Text = "Paging";
        	this.radioButtonPaging.UseVisualStyleBackColor = true;
        	this.radioButtonPaging.CheckedChanged += new System.EventHandler(this.radioButtonDemodulation_CheckedChanged);
        	// 
        	// radioButtonAX25
        	// 
        	this.radioButtonAX25.AutoSize = true;
        	this.radioButtonAX25.Location = new System.Drawing.Point(9, 47);
        	this.radioButtonAX25.Name = "radioButtonAX25";
        	this.radioButtonAX25.Size = new System.Drawing.Size(54, 17);
        	this.radioButtonAX25.TabIndex = 5;
        	this.radioButtonAX25.TabStop = true;
        	this.radioButtonAX25.Text = "AX.25";
        	this.radioButtonAX25.UseVisualStyleBackColor = true;
        	this.radioButtonAX25.CheckedChanged += new System.EventHandler(this.radioButtonDemodulation_CheckedChanged);
        	// 
        	// radioButtonNone
        	// 
        	this.radioButtonNone.AutoSize = true;
        	this.radioButtonNone.Location = new System.Drawing.Point(9, 24);
        	this.radioButtonNone.Name = "radioButtonNone";
        	this.radioButtonNone.Size = new System.Drawing.Size(51, 17);
        	this.radioButtonNone.TabIndex = 3;
        	this.radioButtonNone.TabStop = true;
        	this.radioButtonNone.Text = "None";
        	this.radioButtonNone.UseVisualStyleBackColor = true;
        	this.radioButtonNone.CheckedChanged += new System.EventHandler(this.radioButtonDemodulation_CheckedChanged);
        	// 
        	// radioButtonNFM
        	// 
        	this.radioButtonNFM.AutoSize = true;
        	this.radioButtonNFM.Location = new System.Drawing.Point(123, 24);
        	this.radioButtonNFM.Name = "radioButtonNFM";
        	this.radioButtonNFM.Size = new System.Drawing.Size(48, 17);
        	this.radioButtonNFM.TabIndex = 2;
        	this.radioButtonNFM.TabStop = true;
        	this.radioButtonNFM.Text = "NFM";
        	this.radioButtonNFM.UseVisualStyleBackColor = true;
        	this.radioButtonNFM.CheckedChanged += new System.EventHandler(this.radioButtonDemodulation_CheckedChanged);
        	// 
        	// radioButtonWFM
        	// 
        	this.radioButtonWFM.AutoSize = true;
        	this.radioButtonWFM.Location = new System.Drawing.Point(66, 24);
        	this.radioButtonWFM.Name = "radioButtonWFM";
        	this.radioButtonWFM.Size = new System.Drawing.Size(51, 17);
        	this.radioButtonWFM.TabIndex = 1;
        	this.radioButtonWFM.TabStop = true;
        	this.radioButtonWFM.Text = "WFM";
        	this.radioButtonWFM.UseVisualStyleBackColor = true;
        	this.radioButtonWFM.CheckedChanged += new System.EventHandler(this.radioButtonDemodulation_CheckedChanged);
        	// 
        	// dropDownPanelBookmarks
        	// 
        	this.dropDownPanelBookmarks.AutoCollapseDelay = -1;
        	this.dropDownPanelBookmarks.Controls.Add(this.comboBoxBookmarks);
        	this.dropDownPanelBookmarks.Controls.Add(this.buttonRemoveBookmark);
        	this.dropDownPanelBookmarks.Controls.Add(this.buttonAddBookmark);
        	this.dropDownPanelBookmarks.EnableHeaderMenu = true;
        	this.dropDownPanelBookmarks.ExpandAnimationSpeed = SeeDeRControls.AnimationSpeed.Fastest;
        	this.dropDownPanelBookmarks.Expanded = true;
        	this.dropDownPanelBookmarks.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.dropDownPanelBookmarks.HeaderHeight = 20;
        	this.dropDownPanelBookmarks.HeaderIconNormal = null;
        	this.dropDownPanelBookmarks.HeaderIconOver = null;
        	this.dropDownPanelBookmarks.HeaderText = "Bookmarks";
        	this.dropDownPanelBookmarks.HomeLocation = new System.Drawing.Point(3, 454);
        	this.dropDownPanelBookmarks.HotTrackStyleProp = SeeDeRControls.HotTrackStyle.None;
        	this.dropDownPanelBookmarks.Location = new System.Drawing.Point(3, 454);
        	this.dropDownPanelBookmarks.ManageControls = false;
        	this.dropDownPanelBookmarks.Moveable = false;
        	this.dropDownPanelBookmarks.Name = "dropDownPanelBookmarks";
        	this.dropDownPanelBookmarks.RoundedCorners = true;
        	this.dropDownPanelBookmarks.Size = new System.Drawing.Size(273, 100);
        	this.dropDownPanelBookmarks.TabIndex = 4;
        	// 
        	// comboBoxBookmarks
        	// 
        	this.comboBoxBookmarks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.comboBoxBookmarks.FormattingEnabled = true;
        	this.comboBoxBookmarks.Location = new System.Drawing.Point(3, 25);
        	this.comboBoxBookmarks.MaxDropDownItems = 100;
        	this.comboBoxBookmarks.Name = "comboBoxBookmarks";
        	this.comboBoxBookmarks.Size = new System.Drawing.Size(267, 21);
        	this.comboBoxBookmarks.TabIndex = 1;
        	// 
        	// buttonRemoveBookmark
        	// 
        	this.buttonRemoveBookmark.Location = new System.Drawing.Point(122, 52);
        	this.buttonRemoveBookmark.Name = "buttonRemoveBookmark";
        	this.buttonRemoveBookmark.Size = new System.Drawing.Size(148, 23);
        	this.buttonRemoveBookmark.TabIndex = 2;
        	this.buttonRemoveBookmark.Text = "Remove current selection";
        	this.buttonRemoveBookmark.UseVisualStyleBackColor = true;
        	this.buttonRemoveBookmark.Click += new System.EventHandler(this.buttonRemoveBookmark_Click);
        	// 
        	// buttonAddBookmark
        	// 
        	this.buttonAddBookmark.Location = new System.Drawing.Point(3, 52);
        	this.buttonAddBookmark.Name = "buttonAddBookmark";
        	this.buttonAddBookmark.Size = new System.Drawing.Size(113, 23);
        	this.buttonAddBookmark.TabIndex = 3;
        	this.buttonAddBookmark.Text = "Add current setting";
        	this.buttonAddBookmark.UseVisualStyleBackColor = true;
        	this.buttonAddBookmark.Click += new System.EventHandler(this.buttonAddBookmark_Click);
        	// 
        	// dropDownPanelVisualization
        	// 
        	this.dropDownPanelVisualization.AutoCollapseDelay = -1;
        	this.dropDownPanelVisualization.Controls.Add(this.comboBoxVisualizationQuality);
        	this.dropDownPanelVisualization.Controls.Add(this.labelVisualizationQuality);
        	this.dropDownPanelVisualization.EnableHeaderMenu = true;
        	this.dropDownPanelVisualization.ExpandAnimationSpeed = SeeDeRControls.AnimationSpeed.Fastest;
        	this.dropDownPanelVisualization.Expanded = true;
        	this.dropDownPanelVisualization.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.dropDownPanelVisualization.HeaderHeight = 20;
        	this.dropDownPanelVisualization.HeaderIconNormal = null;
        	this.dropDownPanelVisualization.HeaderIconOver = null;
        	this.dropDownPanelVisualization.HeaderText = "Visualization";
        	this.dropDownPanelVisualization.HomeLocation = new System.Drawing.Point(3, 560);
        	this.dropDownPanelVisualization.HotTrackStyleProp = SeeDeRControls.HotTrackStyle.None;
        	this.dropDownPanelVisualization.Location = new System.Drawing.Point(3, 560);
        	this.dropDownPanelVisualization.ManageControls = false;
        	this.dropDownPanelVisualization.Moveable = false;
        	this.dropDownPanelVisualization.Name = "dropDownPanelVisualization";
        	this.dropDownPanelVisualization.RoundedCorners = true;
        	this.dropDownPanelVisualization.Size = new System.Drawing.Size(273, 100);
        	this.dropDownPanelVisualization.TabIndex = 7;
        	// 
        	// comboBoxVisualizationQuality
        	// 
        	this.comboBoxVisualizationQuality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.comboBoxVisualizationQuality.FormattingEnabled = true;
        	this.comboBoxVisualizationQuality.Items.AddRange(new object[] {
        	        	        	"Low",
        	        	        	"Medium",
        	        	        	"High",
        	        	        	"Very High"});
        	this.comboBoxVisualizationQuality.Location = new System.Drawing.Point(136, 26);
        	this.comboBoxVisualizationQuality.Name = "comboBoxVisualizationQuality";
        	this.comboBoxVisualizationQuality.Size = new System.Drawing.Size(121, 21);
        	this.comboBoxVisualizationQuality.TabIndex = 1;
        	this.comboBoxVisualizationQuality.SelectedIndexChanged += new System.EventHandler(this.comboBoxVisualizationQuality_SelectedIndexChanged);
        	// 
        	// labelVisualizationQuality
        	// 
        	this.labelVisualizationQuality.AutoSize = true;
        	this.labelVisualizationQuality.Location = new System.Drawing.Point(27, 29);
        	this.labelVisualizationQuality.Name = "labelVisualizationQuality";
        	this.labelVisualizationQuality.Size = new System.Drawing.Size(103, 13);
        	this.labelVisualizationQuality.TabIndex = 2;
        	this.labelVisualizationQuality.Text = "Visualization Quality:";
        	// 
        	// dropDownPanelDebug
        	// 
        	this.dropDownPanelDebug.AutoCollapseDelay = -1;
        	this.dropDownPanelDebug.Controls.Add(this.checkBoxStreamToDisk);
        	this.dropDownPanelDebug.Controls.Add(this.buttonSaveHistory);
        	this.dropDownPanelDebug.Controls.Add(this.trackBarHistoryBufferSize);
        	this.dropDownPanelDebug.Controls.Add(this.labelHistoryBufferSize);
        	this.dropDownPanelDebug.EnableHeaderMenu = true;
        	this.dropDownPanelDebug.ExpandAnimationSpeed = SeeDeRControls.AnimationSpeed.Fastest;
        	this.dropDownPanelDebug.Expanded = true;
        	this.dropDownPanelDebug.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.dropDownPanelDebug.HeaderHeight = 20;
        	this.dropDownPanelDebug.HeaderIconNormal = null;
        	this.dropDownPanelDebug.HeaderIconOver = null;
        	this.dropDownPanelDebug.HeaderText = "Debug";
        	this.dropDownPanelDebug.HomeLocation = new System.Drawing.Point(3, 666);
        	this.dropDownPanelDebug.HotTrackStyleProp = SeeDeRControls.HotTrackStyle.None;
        	this.dropDownPanelDebug.Location = new System.Drawing.Point(3, 666);
        	this.dropDownPanelDebug.ManageControls = false;
        	this.dropDownPanelDebug.Moveable = false;
        	this.dropDownPanelDebug.Name = "dropDownPanelDebug";
        	this.dropDownPanelDebug.RoundedCorners = true;
        	this.dropDownPanelDebug.Size = new System.Drawing.Size(273, 100);
        	this.dropDownPanelDebug.TabIndex = 6;
        	// 
        	// checkBoxStreamToDisk
        	// 
        	this.checkBoxStreamToDisk.AutoSize = true;
        	this.checkBoxStreamToDisk.Location = new System.Drawing.Point(9, 75);
        	this.checkBoxStreamToDisk.Name = "checkBoxStreamToDisk";
        	this.checkBoxStreamToDisk.Size = new System.Drawing.Size(130, 17);
        	this.checkBoxStreamToDisk.TabIndex = 7;
        	this.checkBoxStreamToDisk.Text = "Stream all data to disk";
        	this.checkBoxStreamToDisk.UseVisualStyleBackColor = true;
        	this.checkBoxStreamToDisk.CheckedChanged += new System.EventHandler(this.checkBoxStreamToDisk_CheckedChanged);
        	// 
        	// buttonSaveHistory
        	// 
        	this.buttonSaveHistory.Location = new System.Drawing.Point(3, 24);
        	this.buttonSaveHistory.Name = "buttonSaveHistory";
        	this.buttonSaveHistory.Size = new System.Drawing.Size(98, 23);
        	this.buttonSaveHistory.TabIndex = 1;
        	this.buttonSaveHistory.Text = "Save History...";
        	this.buttonSaveHistory.UseVisualStyleBackColor = true;
        	this.buttonSaveHistory.Click += new System.EventHandler(this.buttonSaveHistory_Click);
        	// 
        	// trackBarHistoryBufferSize
        	// 
        	this.trackBarHistoryBufferSize.LargeChange = 32;
        	this.trackBarHistoryBufferSize.Location = new System.Drawing.Point(107, 24);
        	this.trackBarHistoryBufferSize.Maximum = 512;
        	this.trackBarHistoryBufferSize.Minimum = 32;
        	this.trackBarHistoryBufferSize.Name = "trackBarHistoryBufferSize";
        	this.trackBarHistoryBufferSize.Size = new System.Drawing.Size(163, 45);
        	this.trackBarHistoryBufferSize.SmallChange = 32;
        	this.trackBarHistoryBufferSize.TabIndex = 2;
        	this.trackBarHistoryBufferSize.TickFrequency = 32;
        	this.trackBarHistoryBufferSize.Value = 32;
        	this.trackBarHistoryBufferSize.ValueChanged += new System.EventHandler(this.trackBarHistoryBufferSize_Scroll);
        	// 
        	// labelHistoryBufferSize
        	// 
        	this.labelHistoryBufferSize.AutoSize = true;
        	this.labelHistoryBufferSize.Location = new System.Drawing.Point(30, 50);
        	this.labelHistoryBufferSize.Name = "labelHistoryBufferSize";
        	this.labelHistoryBufferSize.Size = new System.Drawing.Size(32, 13);
        	this.labelHistoryBufferSize.TabIndex = 3;
        	this.labelHistoryBufferSize.Text = "0 MB";
        	// 
        	// dropDownPanelAX25
        	// 
        	this.dropDownPanelAX25.AutoCollapseDelay = -1;
        	this.dropDownPanelAX25.Controls.Add(this.labelAX25TrainingBits);
        	this.dropDownPanelAX25.Controls.Add(this.trackBarAX25TrainingBits);
        	this.dropDownPanelAX25.Controls.Add(this.labelAX25Modulation);
        	this.dropDownPanelAX25.Controls.Add(this.comboBoxAX25Modulation);
        	this.dropDownPanelAX25.Controls.Add(this.comboBoxAX25BaudRate);
        	this.dropDownPanelAX25.Controls.Add(this.labelAX25BaudRate);
        	this.dropDownPanelAX25.EnableHeaderMenu = true;
        	this.dropDownPanelAX25.ExpandAnimationSpeed = SeeDeRControls.AnimationSpeed.Fastest;
        	this.dropDownPanelAX25.Expanded = true;
        	this.dropDownPanelAX25.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.dropDownPanelAX25.HeaderHeight = 20;
        	this.dropDownPanelAX25.HeaderIconNormal = null;
        	this.dropDownPanelAX25.HeaderIconOver = null;
        	this.dropDownPanelAX25.HeaderText = "AX.25 Settings";
        	this.dropDownPanelAX25.HomeLocation = new System.Drawing.Point(3, 772);
        	this.dropDownPanelAX25.HotTrackStyleProp = SeeDeRControls.HotTrackStyle.None;
        	this.dropDownPanelAX25.Location = new System.Drawing.Point(3, 772);
        	this.dropDownPanelAX25.ManageControls = false;
        	this.dropDownPanelAX25.Moveable = false;
        	this.dropDownPanelAX25.Name = "dropDownPanelAX25";
        	this.dropDownPanelAX25.RoundedCorners = true;
        	this.dropDownPanelAX25.Size = new System.Drawing.Size(273, 134);
        	this.dropDownPanelAX25.TabIndex = 5;
        	// 
        	// labelAX25TrainingBits
        	// 
        	this.labelAX25TrainingBits.AutoSize = true;
        	this.labelAX25TrainingBits.Location = new System.Drawing.Point(9, 81);
        	this.labelAX25TrainingBits.Name = "labelAX25TrainingBits";
        	this.labelAX25TrainingBits.Size = new System.Drawing.Size(80, 26);
        	this.labelAX25TrainingBits.TabIndex = 6;
        	this.labelAX25TrainingBits.Text = "Training length:\r\n64 bits";
        	this.labelAX25TrainingBits.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        	// 
        	// trackBarAX25TrainingBits
        	// 
        	this.trackBarAX25TrainingBits.LargeChange = 64;
        	this.trackBarAX25TrainingBits.Location = new System.Drawing.Point(95, 81);
        	this.trackBarAX25TrainingBits.Maximum = 1024;
        	this.trackBarAX25TrainingBits.Minimum = 8;
        	this.trackBarAX25TrainingBits.Name = "trackBarAX25TrainingBits";
        	this.trackBarAX25TrainingBits.Size = new System.Drawing.Size(162, 45);
        	this.trackBarAX25TrainingBits.SmallChange = 8;
        	this.trackBarAX25TrainingBits.TabIndex = 5;
        	this.trackBarAX25TrainingBits.TickFrequency = 64;
        	this.trackBarAX25TrainingBits.Value = 8;
        	this.trackBarAX25TrainingBits.ValueChanged += new System.EventHandler(this.trackBarAX25TrainingBits_ValueChanged);
        	// 
        	// labelAX25Modulation
        	// 
        	this.labelAX25Modulation.AutoSize = true;
        	this.labelAX25Modulation.Location = new System.Drawing.Point(27, 56);
        	this.labelAX25Modulation.Name = "labelAX25Modulation";
        	this.labelAX25Modulation.Size = new System.Drawing.Size(62, 13);
        	this.labelAX25Modulation.TabIndex = 4;
        	this.labelAX25Modulation.Text = "Modulation:";
        	this.labelAX25Modulation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        	// 
        	// comboBoxAX25Modulation
        	// 
        	this.comboBoxAX25Modulation.DisplayMember = "BPSK";
        	this.comboBoxAX25Modulation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.comboBoxAX25Modulation.FormattingEnabled = true;
        	this.comboBoxAX25Modulation.Items.AddRange(new object[] {
        	        	        	"2FSK",
        	        	        	"BPSK"});
        	this.comboBoxAX25Modulation.Location = new System.Drawing.Point(95, 53);
        	this.comboBoxAX25Modulation.Name = "comboBoxAX25Modulation";
        	this.comboBoxAX25Modulation.Size = new System.Drawing.Size(121, 21);
        	this.comboBoxAX25Modulation.TabIndex = 3;
        	this.comboBoxAX25Modulation.SelectedIndexChanged += new System.EventHandler(this.comboBoxAX25Modulation_SelectedIndexChanged);
        	// 
        	// comboBoxAX25BaudRate
        	// 
        	this.comboBoxAX25BaudRate.DisplayMember = "57600";
        	this.comboBoxAX25BaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.comboBoxAX25BaudRate.FormattingEnabled = true;
        	this.comboBoxAX25BaudRate.Items.AddRange(new object[] {
        	        	        	"1200",
        	        	        	"2400",
        	        	        	"4800",
        	        	        	"9600",
        	        	        	"19200",
        	        	        	"38400",
        	        	        	"57600",
        	        	        	"115200"});
        	this.comboBoxAX25BaudRate.Location = new System.Drawing.Point(95, 26);
        	this.comboBoxAX25BaudRate.Name = "comboBoxAX25BaudRate";
        	this.comboBoxAX25BaudRate.Size = new System.Drawing.Size(121, 21);
        	this.comboBoxAX25BaudRate.TabIndex = 1;
        	this.comboBoxAX25BaudRate.SelectedIndexChanged += new System.EventHandler(this.comboBoxAX25BaudRate_SelectedIndexChanged);
        	// 
        	// labelAX25BaudRate
        	// 
        	this.labelAX25BaudRate.AutoSize = true;
        	this.labelAX25BaudRate.Location = new System.Drawing.Point(28, 29);
        	this.labelAX25BaudRate.Name = "labelAX25BaudRate";
        	this.labelAX25BaudRate.Size = new System.Drawing.Size(61, 13);
        	this.labelAX25BaudRate.TabIndex = 2;
        	this.labelAX25BaudRate.Text = "Baud Rate:";
        	this.labelAX25BaudRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        	// 
        	// dropDownPanelDoppler
        	// 
        	this.dropDownPanelDoppler.AutoCollapseDelay = -1;
        	this.dropDownPanelDoppler.Controls.Add(this.checkBoxDopplerCorrection);
        	this.dropDownPanelDoppler.Controls.Add(this.labelObjectInfo);
        	this.dropDownPanelDoppler.Controls.Add(this.labelGroundStation);
        	this.dropDownPanelDoppler.Controls.Add(this.comboBoxGroundStation);
        	this.dropDownPanelDoppler.Controls.Add(this.comboBoxSatelliteName);
        	this.dropDownPanelDoppler.Controls.Add(this.labelSatelliteName);
        	this.dropDownPanelDoppler.EnableHeaderMenu = true;
        	this.dropDownPanelDoppler.ExpandAnimationSpeed = SeeDeRControls.AnimationSpeed.Fastest;
        	this.dropDownPanelDoppler.Expanded = true;
        	this.dropDownPanelDoppler.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.dropDownPanelDoppler.HeaderHeight = 20;
        	this.dropDownPanelDoppler.HeaderIconNormal = null;
        	this.dropDownPanelDoppler.HeaderIconOver = null;
        	this.dropDownPanelDoppler.HeaderText = "Satellite Doppler Correction";
        	this.dropDownPanelDoppler.HomeLocation = new System.Drawing.Point(3, 912);
        	this.dropDownPanelDoppler.HotTrackStyleProp = SeeDeRControls.HotTrackStyle.None;
        	this.dropDownPanelDoppler.Location = new System.Drawing.Point(3, 912);
        	this.dropDownPanelDoppler.ManageControls = false;
        	this.dropDownPanelDoppler.Moveable = false;
        	this.dropDownPanelDoppler.Name = "dropDownPanelDoppler";
        	this.dropDownPanelDoppler.RoundedCorners = true;
        	this.dropDownPanelDoppler.Size = new System.Drawing.Size(273, 177);
        	this.dropDownPanelDoppler.TabIndex = 7;
        	// 
        	// checkBoxDopplerCorrection
        	// 
        	this.checkBoxDopplerCorrection.AutoSize = true;
        	this.checkBoxDopplerCorrection.Checked = true;
        	this.checkBoxDopplerCorrection.CheckState = System.Windows.Forms.CheckState.Checked;
        	this.checkBoxDopplerCorrection.Location = new System.Drawing.Point(6, 26);
        	this.checkBoxDopplerCorrection.Name = "checkBoxDopplerCorrection";
        	this.checkBoxDopplerCorrection.Size = new System.Drawing.Size(150, 17);
        	this.checkBoxDopplerCorrection.TabIndex = 6;
        	this.checkBoxDopplerCorrection.Text = "Enable Doppler Correction";
        	this.checkBoxDopplerCorrection.UseVisualStyleBackColor = true;
        	this.checkBoxDopplerCorrection.CheckedChanged += new System.EventHandler(this.checkBoxDopplerCorrection_CheckedChanged);
        	// 
        	// labelObjectInfo
        	// 
        	this.labelObjectInfo.AutoSize = true;
        	this.labelObjectInfo.Location = new System.Drawing.Point(9, 109);
        	this.labelObjectInfo.Name = "labelObjectInfo";
        	this.labelObjectInfo.Size = new System.Drawing.Size(0, 13);
        	this.labelObjectInfo.TabIndex = 5;
        	this.labelObjectInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// labelGroundStation
        	// 
        	this.labelGroundStation.AutoSize = true;
        	this.labelGroundStation.Location = new System.Drawing.Point(3, 79);
        	this.labelGroundStation.Name = "labelGroundStation";
        	this.labelGroundStation.Size = new System.Drawing.Size(81, 13);
        	this.labelGroundStation.TabIndex = 4;
        	this.labelGroundStation.Text = "Ground Station:";
        	this.labelGroundStation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        	// 
        	// comboBoxGroundStation
        	// 
        	this.comboBoxGroundStation.DisplayMember = "57600";
        	this.comboBoxGroundStation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.comboBoxGroundStation.FormattingEnabled = true;
        	this.comboBoxGroundStation.Items.AddRange(new object[] {
        	        	        	"1200",
        	        	        	"2400",
        	        	        	"4800",
        	        	        	"9600",
        	        	        	"19200",
        	        	        	"38400",
        	        	        	"57600",
        	        	        	"115200"});
        	this.comboBoxGroundStation.Location = new System.Drawing.Point(90, 76);
        	this.comboBoxGroundStation.Name = "comboBoxGroundStation";
        	this.comboBoxGroundStation.Size = new System.Drawing.Size(180, 21);
        	this.comboBoxGroundStation.TabIndex = 3;
        	this.comboBoxGroundStation.SelectedIndexChanged += new System.EventHandler(this.comboBoxGroundStation_SelectedIndexChanged);
        	// 
        	// comboBoxSatelliteName
        	// 
        	this.comboBoxSatelliteName.DisplayMember = "57600";
        	this.comboBoxSatelliteName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.comboBoxSatelliteName.FormattingEnabled = true;
        	this.comboBoxSatelliteName.Items.AddRange(new object[] {
        	        	        	"1200",
        	        	        	"2400",
        	        	        	"4800",
        	        	        	"9600",
        	        	        	"19200",
        	        	        	"38400",
        	        	        	"57600",
        	        	        	"115200"});
        	this.comboBoxSatelliteName.Location = new System.Drawing.Point(90, 49);
        	this.comboBoxSatelliteName.Name = "comboBoxSatelliteName";
        	this.comboBoxSatelliteName.Size = new System.Drawing.Size(180, 21);
        	this.comboBoxSatelliteName.TabIndex = 1;
        	this.comboBoxSatelliteName.SelectedIndexChanged += new System.EventHandler(this.comboBoxSatelliteName_SelectedIndexChanged);
        	// 
        	// labelSatelliteName
        	// 
        	this.labelSatelliteName.AutoSize = true;
        	this.labelSatelliteName.Location = new System.Drawing.Point(3, 52);
        	this.labelSatelliteName.Name = "labelSatelliteName";
        	this.labelSatelliteName.Size = new System.Drawing.Size(47, 13);
        	this.labelSatelliteName.TabIndex = 2;
        	this.labelSatelliteName.Text = "Satellite:";
        	this.labelSatelliteName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        	// 
        	// splitContainerVisualizers
        	// 
        	this.splitContainerVisualizers.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.splitContainerVisualizers.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
        	this.splitContainerVisualizers.IsSplitterFixed = true;
        	this.splitContainerVisualizers.Location = new System.Drawing.Point(0, 0);
        	this.splitContainerVisualizers.Name = "splitContainerVisualizers";
        	this.splitContainerVisualizers.Orientation = System.Windows.Forms.Orientation.Horizontal;
        	// 
        	// splitContainerVisualizers.Panel1
        	// 
        	this.splitContainerVisualizers.Panel1.Controls.Add(this.spectrumDisplay);
        	// 
        	// splitContainerVisualizers.Panel2
        	// 
        	this.splitContainerVisualizers.Panel2.Controls.Add(this.waterfallDisplay);
        	this.splitContainerVisualizers.Size = new System.Drawing.Size(814, 687);
        	this.splitContainerVisualizers.SplitterDistance = 213;
        	this.splitContainerVisualizers.TabIndex = 0;
        	// 
        	// spectrumDisplay
        	// 
        	this.spectrumDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.spectrumDisplay.Location = new System.Drawing.Point(0, 0);
        	this.spectrumDisplay.Name = "spectrumDisplay";
        	this.spectrumDisplay.Size = new System.Drawing.Size(814, 213);
        	this.spectrumDisplay.TabIndex = 0;
        	this.spectrumDisplay.Text = "spectrumDisplay1";
        	// 
        	// waterfallDisplay
        	// 
        	this.waterfallDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.waterfallDisplay.Location = new System.Drawing.Point(0, 0);
        	this.waterfallDisplay.Name = "waterfallDisplay";
        	this.waterfallDisplay.Size = new System.Drawing.Size(814, 470);
        	this.waterfallDisplay.TabIndex = 0;
        	this.waterfallDisplay.Text = "waterfallDisplay";
        	// 
        	// messageBox
        	// 
        	this.messageBox.ContextMenuStrip = this.contextMenuStripMessageBox;
        	this.messageBox.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.messageBox.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.messageBox.Location = new System.Drawing.Point(0, 0);
        	this.messageBox.Name = "messageBox";
        	this.messageBox.ReadOnly = true;
        	this.messageBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
        	this.messageBox.Size = new System.Drawing.Size(1119, 179);
        	this.messageBox.TabIndex = 0;
        	this.messageBox.Text = "";
        	// 
        	// contextMenuStripMessageBox
        	// 
        	this.contextMenuStripMessageBox.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        	        	        	this.toolStripMenuItemClearLog,
        	        	        	this.toolStripMenuItemSaveLog,
        	        	        	this.toolStripMenuItemCopyLog});
        	this.contextMenuStripMessageBox.Name = "contextMenuStripMessageBox";
        	this.contextMenuStripMessageBox.Size = new System.Drawing.Size(190, 92);
        	// 
        	// toolStripMenuItemClearLog
        	// 
        	this.toolStripMenuItemClearLog.Name = "toolStripMenuItemClearLog";
        	this.toolStripMenuItemClearLog.Size = new System.Drawing.Size(189, 22);
        	this.toolStripMenuItemClearLog.Text = "Clear log";
        	this.toolStripMenuItemClearLog.Click += new System.EventHandler(this.toolStripMenuItemClearLog_Click);
        	// 
        	// toolStripMenuItemSaveLog
        	// 
        	this.toolStripMenuItemSaveLog.Name = "toolStripMenuItemSaveLog";
        	this.toolStripMenuItemSaveLog.Size = new System.Drawing.Size(189, 22);
        	this.toolStripMenuItemSaveLog.Text = "Save Log...";
        	this.toolStripMenuItemSaveLog.Click += new System.EventHandler(this.toolStripMenuItemSaveLog_Click);
        	// 
        	// toolStripMenuItemCopyLog
        	// 
        	this.toolStripMenuItemCopyLog.Name = "toolStripMenuItemCopyLog";
        	this.toolStripMenuItemCopyLog.Size = new System.Drawing.Size(189, 22);
        	this.toolStripMenuItemCopyLog.Text = "Copy log to clipboard";
        	this.toolStripMenuItemCopyLog.Click += new System.EventHandler(this.toolStripMenuItemCopyLog_Click);
        	// 
        	// SeeDeRForm
        	// 
        	this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        	this.ClientSize = new System.Drawing.Size(1119, 870);
        	this.Controls.Add(this.splitContainerMain);
        	this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        	this.Name = "SeeDeRForm";
        	this.Text = "SeeDeR by Fenmenix Nornerex";
        	this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SeeDeRForm_FormClosing);
        	this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SeeDeRForm_FormClosed);
        	this.Load += new System.EventHandler(this.SeeDeRForm_Load);
        	this.splitContainerMain.Panel1.ResumeLayout(false);
        	this.splitContainerMain.Panel2.ResumeLayout(false);
        	((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
        	this.splitContainerMain.ResumeLayout(false);
        	this.splitContainerUpper.Panel1.ResumeLayout(false);
        	this.splitContainerUpper.Panel2.ResumeLayout(false);
        	((System.ComponentModel.ISupportInitialize)(this.splitContainerUpper)).EndInit();
        	this.splitContainerUpper.ResumeLayout(false);
        	this.flowLayoutPanelDropDowns.ResumeLayout(false);
        	this.dropDownPanelFrequency.ResumeLayout(false);
        	this.dropDownPanelFrequency.PerformLayout();
        	((System.ComponentModel.ISupportInitialize)(this.numericUpDownCenterFreq)).EndInit();
        	((System.ComponentModel.ISupportInitialize)(this.numericUpDownFreq)).EndInit();
        	this.dropDownPanelAudioOut.ResumeLayout(false);
        	this.dropDownPanelAudioOut.PerformLayout();
        	((System.ComponentModel.ISupportInitialize)(this.trackBarVolume)).EndInit();
        	this.dropDownPanelDevice.ResumeLayout(false);
        	this.dropDownPanelDevice.PerformLayout();
        	((System.ComponentModel.ISupportInitialize)(this.trackBarGain)).EndInit();
        	this.dropDownPanelDemodulation.ResumeLayout(false);
        	this.dropDownPanelDemodulation.PerformLayout();
        	this.dropDownPanelBookmarks.ResumeLayout(false);
        	this.dropDownPanelVisualization.ResumeLayout(false);
        	this.dropDownPanelVisualization.PerformLayout();
        	this.dropDownPanelDebug.ResumeLayout(false);
        	this.dropDownPanelDebug.PerformLayout();
        	((System.ComponentModel.ISupportInitialize)(this.trackBarHistoryBufferSize)).EndInit();
        	this.dropDownPanelAX25.ResumeLayout(false);
        	this.dropDownPanelAX25.PerformLayout();
        	((System.ComponentModel.ISupportInitialize)(this.trackBarAX25TrainingBits)).EndInit();
        	this.dropDownPanelDoppler.ResumeLayout(false);
        	this.dropDownPanelDoppler.PerformLayout();
        	this.splitContainerVisualizers.Panel1.ResumeLayout(false);
        	this.splitContainerVisualizers.Panel2.ResumeLayout(false);
        	((System.ComponentModel.ISupportInitialize)(this.splitContainerVisualizers)).EndInit();
        	this.splitContainerVisualizers.ResumeLayout(false);
        	this.contextMenuStripMessageBox.ResumeLayout(false);
        	this.ResumeLayout(false);
        }
        #endregion
        #region TuningInterface Functions
        // ********** Tuning Interface **********
        public virtual unsafe void setCenterFrequency(object source, UInt32 freq)
        {
            // With the form as source, the value goes to the settings, the engine's I/O source,
            // the engine field and both displays. With any other source, only the numeric control
            // is set, and its ValueChanged event calls back here with the form as source.
            if (source == this)
            {
                m_settings.m_centerFreq = freq;
                // The I/O source is reached at a fixed byte offset from g_sdr, and the other
                // engine calls in this class use the same offset.
                Globals.SDRIOSource_setCenterFrequency((SDRIOSource*)((System.IntPtr)Globals.g_sdr + 232), freq);
                Globals.g_sdr->m_centerFrequency = (int)freq;
                spectrumDisplay.setCenterFrequency(freq);
                waterfallDisplay.setCenterFrequency(freq);
            }
            else
            {
                // If the control already shows this value, ValueChanged does not fire and nothing
                // reaches the engine, which is why Load calls both forms.
                this.numericUpDownCenterFreq.Value = new decimal(freq);
            }
        }

        public virtual unsafe void setTuningFrequency(object source, UInt32 freq)
        {
            // Follows the same two-way pattern as setCenterFrequency, but the tuning frequency
            // goes to the master device rather than the I/O source.
            if (source == this)
            {
                m_settings.m_tuningFreq = freq;
                Globals.SDRMasterDevice_setTuningFrequency(Globals.g_sdr, freq);
                spectrumDisplay.setTuningFrequency(freq);
                waterfallDisplay.setTuningFrequency(freq);
            }
            else
            {
                this.numericUpDownFreq.Value = new decimal(freq);
            }
        }

        public EnumDecodeMode getDecodeMode()
        {
            // The radio buttons are exclusive, so at most one test succeeds. When none is checked,
            // the result is NONE.
            if (this.radioButtonNFM.Checked == true) return EnumDecodeMode.NFM;
            else if (this.radioButtonWFM.Checked == true) return EnumDecodeMode.WFM;
            else if (this.radioButtonAX25.Checked == true) return EnumDecodeMode.AX25;
            else if (this.radioButtonPaging.Checked == true) return EnumDecodeMode.PAGING;
            else return EnumDecodeMode.NONE;
        }

        public virtual void setDecodeMode(object source, EnumDecodeMode decodeMode)
        {
            // Indexed by the enum's numeric value, so this array order has to follow
            // EnumDecodeMode's numbering. A value outside 0 to 4 throws IndexOutOfRangeException.
            RadioButton[] modeButtons = { radioButtonNone, radioButtonWFM, radioButtonNFM, radioButtonAX25, radioButtonPaging };
            // Checking a button raises CheckedChanged, which updates the settings and switches the
            // engine's mode. The source argument is not used here.
            modeButtons[(int)decodeMode].Checked = true;
        }

        public virtual void setAX25BitRate(object source, uint ax25BitRate)
        {
            // The items are strings, so the number is matched by its decimal text, for example
            // 9600 becomes "9600". A value with no matching item leaves the selection unchanged.
            this.comboBoxAX25BaudRate.SelectedItem = ax25BitRate.ToString();
        }

        public virtual void setAX25Modulation(object source, string ax25Modulation)
        {
            // A string not in the list, which holds "2FSK" and "BPSK", leaves the selection
            // unchanged.
            this.comboBoxAX25Modulation.SelectedItem = ax25Modulation;
        }
        #endregion
        #region Event Handlers

        private unsafe void SeeDeRForm_Load(object sender, EventArgs e)
        {
            // Created before anything else, because every handler run during the restore below
            // writes into it.
            m_settings = new SeeDeRSettings();
            Globals.g_sdr = Globals.SDRMasterDevice_create(m_iqFilename);  // the IQ file stands in for the dongle
            // The engine must exist before any handler touches g_sdr. The bookmark manager is
            // seeded with the bookmark string saved in the settings.
            m_bookmarkManager = new BookmarkManager(this.comboBoxBookmarks, this, m_settings.m_bookmarks);
            m_imageViewerForm = new ImageViewerForm();

            // pair each sample rate string with its rate ("2.4 MS/s" is 2400000)
            for (int i = 0; i < this.comboBoxSampleRate.Items.Count; i++)
            {
                SampleRatePair srPair = new SampleRatePair();
                srPair.m_sampleRateString = (string)this.comboBoxSampleRate.Items[i];
                string[] parts = srPair.m_sampleRateString.Split(' ');
                // The text before the space is parsed with the invariant culture, so "." is always
                // the decimal point. The unit's first letter picks the scale: "250 kS/s" gives 250
                // × 1e3 = 250000, and "2.048 MS/s" gives 2048000.
                srPair.m_sampleRate = (UInt32)Math.Round(Double.Parse(parts[0], CultureInfo.InvariantCulture) * (parts[1].StartsWith("M") ? 1e6 : 1e3));
                // Replacing each string with a pair keeps the same display text through ToString,
                // and it must be done before setSampleRate, which casts every item to
                // SampleRatePair.
                this.comboBoxSampleRate.Items[i] = srPair;
            }

            // the satellites and ground stations ship beside the program
            string dataFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
            m_satellites = Satellite.Load(Path.Combine(dataFolder, "satellites.tle"));
            m_groundStations = GroundStation.Load(Path.Combine(dataFolder, "groundstations.txt"));
            this.comboBoxSatelliteName.Items.Clear();
            // The combo boxes are refilled from the loaded dictionaries, replacing the designer's
            // placeholder items.
            this.comboBoxSatelliteName.Items.AddRange(new List<string>(m_satellites.Keys).ToArray());
            this.comboBoxGroundStation.Items.Clear();
            this.comboBoxGroundStation.Items.AddRange(new List<string>(m_groundStations.Keys).ToArray());

            // restore the last run: each value reaches the engine even when the control shows it already
            setCenterFrequency(m_settings, m_settings.m_centerFreq);
            setCenterFrequency(this, m_settings.m_centerFreq);
            setTuningFrequency(m_settings, m_settings.m_tuningFreq);
            setTuningFrequency(this, m_settings.m_tuningFreq);
            // The volume, gain and other controls below are set and then have their handlers
            // called directly, because setting a control to the value it already holds raises no
            // event.
            this.trackBarVolume.Value = (int)m_settings.m_volume;
            trackBarVolume_Scroll(this, EventArgs.Empty);
            setSampleRate(m_settings, m_settings.m_sampleRate);
            setSampleRate(this, m_settings.m_sampleRate);
            this.trackBarGain.Value = m_settings.m_gain;
            trackBarGain_Scroll(this, EventArgs.Empty);
            setUseAGC(m_settings, m_settings.m_useAGC);
            setUseAGC(this, m_settings.m_useAGC);
            setDecodeMode(m_settings, m_settings.m_decodeMode);         // no button starts checked: checking one raises CheckedChanged
            this.comboBoxVisualizationQuality.SelectedItem = m_settings.m_visualizationQuality;
            comboBoxVisualizationQuality_SelectedIndexChanged(this, EventArgs.Empty);
            this.trackBarHistoryBufferSize.Value = (int)m_settings.m_historyBufferSize;
            trackBarHistoryBufferSize_Scroll(this, EventArgs.Empty);
            setAX25BitRate(m_settings, m_settings.m_ax25BaudRate);
            comboBoxAX25BaudRate_SelectedIndexChanged(this, EventArgs.Empty);
            setAX25Modulation(m_settings, m_settings.m_ax25Modulation);
            comboBoxAX25Modulation_SelectedIndexChanged(this, EventArgs.Empty);
            this.trackBarAX25TrainingBits.Value = (int)m_settings.m_ax25TrainingBits;
            trackBarAX25TrainingBits_ValueChanged(this, EventArgs.Empty);
            // Assigning SelectedItem raises SelectedIndexChanged, which copies the name into
            // m_satelliteName for the timer. A stored name not in the list leaves it null, and the
            // timer does nothing.
            this.comboBoxSatelliteName.SelectedItem = m_settings.m_satelliteName;
            this.comboBoxGroundStation.SelectedItem = m_settings.m_groundStation;
            this.checkBoxDopplerCorrection.Checked = m_settings.m_enableDopplerCorrection;

            // The engine starts only after every setting has been pushed to it. The timer starts
            // last because its callback reads the satellite tables and settings, and a due time of
            // 0 makes the first tick run at once.
            Globals.SDRMasterDevice_start(Globals.g_sdr);
            m_stateTimer = new System.Threading.Timer(stateTimer_Tick, null, 0, 1000);
        }

        public void SeeDeRForm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        public unsafe void SeeDeRForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Dispose(WaitHandle) signals the event once any callback already running has
            // finished. Waiting on it means no tick retunes the engine after the stop call below.
            System.Threading.ManualResetEvent timerStopped = new System.Threading.ManualResetEvent(false);
            m_stateTimer.Dispose(timerStopped);                           // stop the satellite tracking
            timerStopped.WaitOne();
            Globals.SDRMasterDevice_stop(Globals.g_sdr);                  // stop the main demod
        }

        private void numericUpDownFreq_ValueChanged(object sender, System.EventArgs e)
        {
            // Decimal.ToUInt32 truncates the control's decimal value. Going through
            // setTuningFrequency with the form as source reaches the engine.
            setTuningFrequency(this, Decimal.ToUInt32(numericUpDownFreq.Value));
        }

        private void numericUpDownCenterFreq_ValueChanged(object sender, System.EventArgs e)
        {
            setCenterFrequency(this, Decimal.ToUInt32(numericUpDownCenterFreq.Value));
        }

        public unsafe void trackBarVolume_Scroll(object sender, EventArgs e)
        {
            m_settings.m_volume = (uint)trackBarVolume.Value;
            // Maps the 0 to 100 track bar value to a linear factor, so 10 becomes 0.1.
            Globals.g_sdr->m_volume = trackBarVolume.Value * 0.01f;
            labelVolumeText.Text = "Volume (" + trackBarVolume.Value.ToString() + "%):";
        }

        /// <summary>
        /// Every demodulation radio button shares this handler. Unchecking the previous button also
        /// raises the event, so only the button that became checked is acted on.
        /// </summary>
        public unsafe void radioButtonDemodulation_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            if (rb.Checked == true)
            {
                if (rb == this.radioButtonWFM)
                {
                    m_settings.m_decodeMode = EnumDecodeMode.WFM;
                    Globals.SDRMasterDevice_setModeWFM(Globals.g_sdr);                  // WFM
                }
                else if (rb == this.radioButtonNFM)
                {
                    m_settings.m_decodeMode = EnumDecodeMode.NFM;
                    Globals.SDRMasterDevice_setModeNFM(Globals.g_sdr);                  // NFM
                }
                else if (rb == this.radioButtonPaging)
                {
                    m_settings.m_decodeMode = EnumDecodeMode.PAGING;
                    Globals.SDRMasterDevice_setModePaging(Globals.g_sdr);                  // paging
                }
                else if (rb == this.radioButtonAX25)
                {
                    m_settings.m_decodeMode = EnumDecodeMode.AX25;
                    Globals.SDRMasterDevice_setModeAX25(Globals.g_sdr);                  // AX.25
                }
                else if (rb == this.radioButtonNone)
                {
                    m_settings.m_decodeMode = EnumDecodeMode.NONE;
                    Globals.SDRMasterDevice_setModeNone(Globals.g_sdr);                  // none
                }
            }
        }

        public void buttonAddBookmark_Click(object sender, EventArgs e)
        {
            // The bookmark captures both frequencies, the decode mode and the AX.25 settings, so
            // applying it later can restore all of them.
            Bookmark bookmark = new Bookmark();
            bookmark.tuningFrequency = Decimal.ToUInt32(this.numericUpDownFreq.Value);
            bookmark.centerFrequency = Decimal.ToUInt32(numericUpDownCenterFreq.Value);
            bookmark.decodeMode = getDecodeMode();
            // Convert.ToUInt32 parses the selected text, for example "1200" becomes 1200.
            bookmark.ax25BitRate = Convert.ToUInt32(this.comboBoxAX25BaudRate.SelectedItem);
            bookmark.ax25Modulation = this.comboBoxAX25Modulation.SelectedItem.ToString();
            BookmarkForm b = new BookmarkForm(m_bookmarkManager, bookmark);
            // Shown modeless, so the main window stays usable while the bookmark is named. The
            // bookmark manager is handed over for the form to use.
            b.Show();
        }

        private void buttonRemoveBookmark_Click(object sender, EventArgs e)
        {
            m_bookmarkManager.RemoveCurrentBookmark();
        }

        private unsafe void comboBoxAX25BaudRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_settings.m_ax25BaudRate = Convert.ToUInt32(this.comboBoxAX25BaudRate.SelectedItem);
            // The decoder is reached at a fixed byte offset inside the engine, and the modulation
            // and training-length handlers use the same offset.
            AX25Decoder* ax25Decoder = (AX25Decoder*)((IntPtr)Globals.g_sdr + 8304);
            ax25Decoder->m_bitRate = (int)m_settings.m_ax25BaudRate;
            // The rate is written before the changed flag is raised, so whatever reads the flag
            // finds the new rate already in place.
            ax25Decoder->m_bitRateChanged = 1;
        }

        private void checkBoxUseAGC_CheckedChanged(object sender, EventArgs e)
        {
            setUseAGC(this, this.checkBoxUseAGC.Checked);
        }

        private unsafe void trackBarGain_Scroll(object sender, EventArgs e)
        {
            m_settings.m_gain = this.trackBarGain.Value;
            // Called for every scroll step, so the gain is sent to the I/O source even while AGC
            // is on. The label shows the raw track bar value in dB.
            Globals.SDRIOSource_setGain((SDRIOSource*)((System.IntPtr)Globals.g_sdr + 232), this.trackBarGain.Value);
            labelCurrentGain.Text = this.trackBarGain.Value.ToString() + " dB";
        }

        private unsafe void comboBoxAX25Modulation_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_settings.m_ax25Modulation = (string)this.comboBoxAX25Modulation.SelectedItem;
            AX25Decoder* ax25Decoder = (AX25Decoder*)((IntPtr)Globals.g_sdr + 8304);
            // The engine receives the list position rather than the text, so 0 means "2FSK" and 1
            // means "BPSK". Reordering the items changes what the decoder is told.
            ax25Decoder->m_modulation = this.comboBoxAX25Modulation.SelectedIndex;
        }

        private unsafe void trackBarAX25TrainingBits_ValueChanged(object sender, EventArgs e)
        {
            m_settings.m_ax25TrainingBits = (uint)this.trackBarAX25TrainingBits.Value;
            AX25Decoder* ax25Decoder = (AX25Decoder*)((IntPtr)Globals.g_sdr + 8304);
            ax25Decoder->m_trainingBits = this.trackBarAX25TrainingBits.Value;
            // Example: a value of 64 gives the two-line label "Training length:" and "64 bits".
            labelAX25TrainingBits.Text = "Training length:\r\n" + this.trackBarAX25TrainingBits.Value.ToString() + " bits";
        }

        private unsafe void comboBoxVisualizationQuality_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps the four list entries to the levels 0 to 3. A string matching none of them,
            // such as null when nothing is selected, leaves the engine's level unchanged.
            m_settings.m_visualizationQuality = (string)this.comboBoxVisualizationQuality.SelectedItem;
            if (m_settings.m_visualizationQuality == "Low")
            {
                Globals.g_sdr->m_visualizationQuality = 0;
            }
            else if (m_settings.m_visualizationQuality == "Medium")
            {
                Globals.g_sdr->m_visualizationQuality = 1;
            }
            else if (m_settings.m_visualizationQuality == "High")
            {
                Globals.g_sdr->m_visualizationQuality = 2;
            }
            else if (m_settings.m_visualizationQuality == "Very High")
            {
                Globals.g_sdr->m_visualizationQuality = 3;
            }
        }

        public void DoSetImageFile(string filename)
        {
            // Runs on the UI thread, because SetImageFile always reaches it through BeginInvoke.
            m_imageViewerForm.SetImageFile(filename);
        }

        public void SetImageFile(string filename)
        {
            // Always queues, even when called on the UI thread, so the image viewer is updated
            // only from the message loop and the caller never blocks.
            this.BeginInvoke(new SeeDeRForm.SetImageFileDelegate(DoSetImageFile), new object[] { filename });
        }

        private void comboBoxSatelliteName_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_satelliteName = (string)this.comboBoxSatelliteName.SelectedItem;
            // Kept both in the field the timer reads and in the settings for the next run.
            m_settings.m_satelliteName = m_satelliteName;
        }

        private void comboBoxGroundStation_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_groundStation = (string)this.comboBoxGroundStation.SelectedItem;
            m_settings.m_groundStation = m_groundStation;
        }

        private void checkBoxDopplerCorrection_CheckedChanged(object sender, EventArgs e)
        {
            // Only the settings flag changes here. The timer reads it each second to choose
            // between the corrected and the nominal frequency.
            m_settings.m_enableDopplerCorrection = this.checkBoxDopplerCorrection.Checked;
        }

        private unsafe void checkBoxStreamToDisk_CheckedChanged(object sender, EventArgs e)
        {
            Globals.g_sdr->m_streamToDisk = this.checkBoxStreamToDisk.Checked;
        }

        private unsafe void trackBarHistoryBufferSize_Scroll(object sender, EventArgs e)
        {
            m_settings.m_historyBufferSize = (uint)this.trackBarHistoryBufferSize.Value;
            // The track bar steps by 32 within 32 to 512, and the label reads the value as
            // megabytes, for example 96 becomes "96 MB".
            Globals.SDRMasterDevice_setHistoryBufferSize(Globals.g_sdr, m_settings.m_historyBufferSize);
            labelHistoryBufferSize.Text = this.trackBarHistoryBufferSize.Value.ToString() + " MB";
        }

        private unsafe void buttonSaveHistory_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "IQ data (*.iq)|*.iq|All files (*.*)|*.*";
            // The engine writes the history only if the dialog returns OK. Cancelling does
            // nothing.
            if (dialog.ShowDialog(this) == DialogResult.OK)
                Globals.SDRMasterDevice_saveHistory(Globals.g_sdr, dialog.FileName);
        }

        private void toolStripMenuItemClearLog_Click(object sender, EventArgs e)
        {
            messageBox.ResetText();
        }

        private void toolStripMenuItemSaveLog_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
            if (dialog.ShowDialog(this) == DialogResult.OK)
                File.WriteAllText(dialog.FileName, messageBox.Text);
        }

        private void toolStripMenuItemCopyLog_Click(object sender, EventArgs e)
        {
            // Clipboard.SetText rejects an empty string, so an empty log is not copied.
            if (messageBox.TextLength > 0)
                Clipboard.SetText(messageBox.Text, TextDataFormat.UnicodeText);
        }

        /// <summary>
        /// Stores a combo item's display text together with its rate in samples per second.
        /// ToString returns the text, so the combo box shows the items unchanged.
        /// </summary>
        private class SampleRatePair
        {
            // implementation
            public string m_sampleRateString;
            public UInt32 m_sampleRate;

            // overrides
            public override string ToString()
            {
                return m_sampleRateString;
            }
        }
        #endregion
        #region SeeDeRForm Helper Functions

        private unsafe void setUseAGC(object source, bool useAGC)
        {
            // Uses the same source pattern as the frequency setters. Setting the check box from
            // another source raises CheckedChanged, which calls back here with the form as source.
            if (source == this)
            {
                m_settings.m_useAGC = useAGC;
                Globals.SDRIOSource_setUseAGC((SDRIOSource*)((System.IntPtr)Globals.g_sdr + 232), m_settings.m_useAGC);
                // When AGC is turned off, the track bar's gain is sent again so the device has a
                // manual gain to use.
                if (useAGC == false)
                {
                    Globals.SDRIOSource_setGain((SDRIOSource*)((System.IntPtr)Globals.g_sdr + 232), trackBarGain.Value);
                }
            }
            else
            {
                this.checkBoxUseAGC.Checked = useAGC;
            }

            // Runs for both sources and reads the check box rather than the argument, so the
            // manual gain controls are enabled only while AGC is unchecked.
            this.trackBarGain.Enabled = !this.checkBoxUseAGC.Checked;
            this.labelGainMin.Enabled = !this.checkBoxUseAGC.Checked;
            this.labelGainMax.Enabled = !this.checkBoxUseAGC.Checked;
            this.labelCurrentGain.Enabled = !this.checkBoxUseAGC.Checked;
        }

        private unsafe void setSampleRate(object source, uint rate)
        {
            // With the form as source, the rate goes to the settings, the I/O source, the engine
            // field, and both displays as their spectrum width.
            if (source == this)
            {
                m_settings.m_sampleRate = rate;
                Globals.SDRIOSource_setSampleRate((SDRIOSource*)((System.IntPtr)Globals.g_sdr + 232), rate);
                Globals.g_sdr->m_sampleRate = (int)rate;
                spectrumDisplay.setSpectrumWidth(rate);
                waterfallDisplay.setSpectrumWidth(rate);
            }
            else
            {
                // Searches for the item whose parsed rate equals the request. Selecting it raises
                // SelectedIndexChanged, which calls back with the form as source. A rate in no
                // item leaves the selection and the engine unchanged.
                for (int i = 0; i < this.comboBoxSampleRate.Items.Count; i++)
                {
                    SampleRatePair srPair = (SampleRatePair)this.comboBoxSampleRate.Items[i];
                    if (srPair.m_sampleRate == rate)
                    {
                        this.comboBoxSampleRate.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        private unsafe void comboBoxSampleRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Items are pairs by the time Load finishes, so the cast assumes this event does not
            // fire earlier.
            SampleRatePair srPair = (SampleRatePair)this.comboBoxSampleRate.SelectedItem;
            setSampleRate(this, srPair.m_sampleRate);
        }

        // once a second: where the chosen satellite is seen from the chosen ground station, and
        // with Doppler correction on, the engine tuned to the tuning frequency as received
        private unsafe void stateTimer_Tick(object state)
        {
            // Both names are copied once, so a selection made on the UI thread during this tick
            // cannot make them differ between the null check and the lookups. Nothing happens
            // until both are chosen.
            string satelliteName = m_satelliteName, groundStation = m_groundStation;
            if (satelliteName == null || groundStation == null)
                return;
            // The nominal tuning frequency comes from the settings. The corrected value goes
            // straight to the engine, so the numeric control and settings keep the nominal value.
            uint freq = m_settings.m_tuningFreq;
            Observation observation = m_satellites[satelliteName].Observe(m_groundStations[groundStation], DateTime.UtcNow);
            // Example: a tuning frequency of 145800000 Hz and a shift of -2500.4 Hz give
            // Math.Round(145797499.6) = 145797500 sent to the engine.
            double shift = observation.DopplerShift(freq);
            if (m_settings.m_enableDopplerCorrection)
                Globals.SDRMasterDevice_setTuningFrequency(Globals.g_sdr, (uint)Math.Round(freq + shift));
            else
                Globals.SDRMasterDevice_setTuningFrequency(Globals.g_sdr, freq);
            // The timer runs on a pool thread, so the label is updated through SetControlText. The
            // "+0;-0;0" format always shows a sign, for example 1234.6 prints as "+1235".
            SetControlText(this.labelObjectInfo, String.Format(CultureInfo.InvariantCulture,
                "Azimuth {0:0.0}\u00B0, elevation {1:0.0}\u00B0\r\nRange {2:0} km, range rate {3:0.000} km/s\r\nDoppler shift {4:+0;-0;0} Hz",
                observation.Azimuth, observation.Elevation, observation.Range, observation.RangeRate, shift));
        }

        #endregion
    }
}
