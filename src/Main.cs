/*
 * A fixed-size dialog that detects which GPU transcoder can be used, then shows a row for each
 * requirement (acceleration, drivers, codec packs) with an Ok or Warning icon and a download link
 * where something is missing. Main_Load starts StartupTimer, whose single tick runs CheckAll.
 * CheckAll picks the transcoder kind, attaches link targets and draws the first state through
 * UpdateState. Clicking a download link starts UpdateStateTimer, which polls the availability once
 * a second and redraws when it changes. mGpu and mGpuAvailability are the state shared by these
 * steps.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using CONST = AlnoZa.AppFxApi.Const;
using AlnoZa.AppFxApi;
using AlnoZa.Utils;
using AlnoZa.VideoFileToIPOD_EXTERN;

namespace PrerequisiteCheck
{
    public class Main : AlnoZa.AppFx.DvsMain
    {
        /// <summary>
        /// Link targets attached to the link labels in CheckAll and read back from e.Link.LinkData
        /// by the click handlers.
        /// </summary>
        private const string kxAtiDriverDownloader = "http://www2.ati.com/drivers/auto/amddriverdownloader.exe";
        private const string kxNvidiaDriverDownloader = @"http://www.nvidia.com/Download/Scan.aspx?lang=en-us";
        private const string kxAtiDriverManual = @"http://www2.ati.com/drivers/12-6_vista_win7_32-64_xcode.exe";
        private const string kxCodecDownloader = "http://www.alnoza.com/r/FreeCodecPack.html";

        private const string kXcodePackPath = @"http://tools.alnoza.com/utils/AtiXcodePack.exe";

        /// <summary>
        /// The transcoder kind chosen by CheckAll; kGpu_None until then, and it stays kGpu_None if
        /// neither query qualifies. UpdateState and the poll both read it.
        /// </summary>
        private EGpuTranscoder mGpu = EGpuTranscoder.kGpu_None;
        /// <summary>
        /// The last availability that was drawn; the poll compares each new reading against it to
        /// decide whether to redraw.
        /// </summary>
        private SystemHelper.ETranscoderAvailability mGpuAvailability = SystemHelper.ETranscoderAvailability.kUnknown;

        /// <summary>
        /// Counts poll ticks since the last change and is reset to 0 when a change is drawn.
        /// </summary>
        private int mPollRetry = 0;
        private int mLastHeight;

        private IContainer components;
        private Label lblStatus;
        private Label lblDriversStatus;
        private Label lblCodecsStatus;
        private LinkLabel lnkCodecDownloader;
        private LinkLabel lnkDriversDownloader;
        private Label lblTopBar;
        private Button btnClose;
        private System.Windows.Forms.Timer StartupTimer;
        private System.Windows.Forms.Timer UpdateStateTimer;
        private Label lblTitle;
        private Label lblBottomBar;
        private LinkLabel lnkAMDXCode;
        private PictureBox imgStatus;
        private PictureBox imgDrivers;
        private PictureBox imgCodecs;
        private Label lblCodecsNote;
        private CheckBox cbDontShow;
        private PictureBox imgKLite;
        private LinkLabel lnkKLiteDownloader;
        private Label lblKLiteStatus;
        private Label lblKLite64Note;
        private Label lblDriversManual;
        private LinkLabel lnkDriversManual;

        public Main()
        {
            // Must run first: the controls have to exist before Height is read and before culture
            // is applied to them.
            InitializeComponent();

            LICENSE = CONST.Apps.PrerequisiteCheck.LICENSE;

            mLastHeight = Height;

            locMgr.ApplyCultureForAll();

            SetHelpFile("Prerequisites.html");
        }

        /// <summary>
        /// Disabling the timer before the check makes this tick run once.
        /// </summary>
        private void StartupTimer_Tick(object sender, EventArgs e)
        {
            StartupTimer.Enabled = false;
            CheckAll();
        }

        /// <summary>
        /// Queries kGpu_CUDA first and falls back to kGpu_ATI, sets mGpu and mGpuAvailability, and
        /// draws the result. Returns true only when the final availability is kReady.
        /// </summary>
        bool CheckAll()
        {
            mGpu = EGpuTranscoder.kGpu_None;
            mGpuAvailability = SystemHelper.GetTranscoderAvailability(EGpuTranscoder.kGpu_CUDA);

            // Each call marks the first N characters of the label as the clickable area, with the
            // URL as LinkData. For example, "here".Length is 4, so characters 0 to 3 open
            // kxAtiDriverManual. lnkCodecDownloader and lnkKLiteDownloader share the same target.
            lnkDriversManual.Links.Add(0, "here".Length, kxAtiDriverManual);
            lnkCodecDownloader.Links.Add(0, "Codec Pack Download".Length, kxCodecDownloader);
            lnkKLiteDownloader.Links.Add(0, "K-Lite Download".Length, kxCodecDownloader);
            lnkAMDXCode.Links.Add(0, "AMD XCode Pack Download".Length, kXcodePackPath);

            // A kGpu_CUDA result of kNoGPUsFound, kUnsupported or kUnknown counts as unusable. Any
            // other value, such as kNoDriverFound, selects kGpu_CUDA in the else branch.
            if (mGpuAvailability == SystemHelper.ETranscoderAvailability.kNoGPUsFound ||
                mGpuAvailability == SystemHelper.ETranscoderAvailability.kUnsupported ||
                mGpuAvailability == SystemHelper.ETranscoderAvailability.kUnknown)
            {
                mGpuAvailability = SystemHelper.GetTranscoderAvailability(EGpuTranscoder.kGpu_ATI);
                // kNoGPUsFound is not excluded here, so an ATI query that returns it still sets
                // mGpu to kGpu_ATI. If the ATI result is kUnsupported or kUnknown, mGpu stays
                // kGpu_None and the drivers link gets no target.
                if (mGpuAvailability != SystemHelper.ETranscoderAvailability.kUnsupported &&
                    mGpuAvailability != SystemHelper.ETranscoderAvailability.kUnknown)
                {
                    mGpu = EGpuTranscoder.kGpu_ATI;
                    lnkDriversDownloader.Links.Add(0, "Drivers Download".Length, kxAtiDriverDownloader);
                }
            }
            else
            {
                mGpu = EGpuTranscoder.kGpu_CUDA;
                lnkDriversDownloader.Links.Add(0, "Drivers Download".Length, kxNvidiaDriverDownloader);
            }

            UpdateState(mGpuAvailability);

            return mGpuAvailability == SystemHelper.ETranscoderAvailability.kReady;
        }

        /// <summary>
        /// Fills the resource template with one vendor word: the ATI word when mGpu is kGpu_ATI,
        /// the other word for any other value, including kGpu_None.
        /// </summary>
        private string GpuFoundStatusText()
        {
            return String.Format(StringResources.GpuAccelerationIsSupported_template, mGpu == EGpuTranscoder.kGpu_ATI ? "AMD" : "NVIDIA");
        }

        /// <summary>
        /// The form height is the bottom of the last visible row plus a margin: 118 when
        /// lblCodecsNote is empty, 153 otherwise. For example, a Bottom of 200 with an empty note
        /// gives 318. A current Height of 320 is left alone because the difference of 2 is within
        /// the 4-pixel tolerance.
        /// </summary>
        private void AdjustHeight(Label lastLabel)
        {
            int height = lastLabel.Bottom + (string.IsNullOrEmpty(lblCodecsNote.Text) ? 118 : 153);
            if (Math.Abs(height - Height) > 4)
                Height = height;
        }

        /// <summary>
        /// Redraws every row for the given availability. Each case sets visibility for each row it
        /// uses, so the result does not depend on what was drawn before. Only the availability
        /// passed in is read, plus mGpu for the vendor text and the rows specific to kGpu_ATI.
        /// </summary>
        private void UpdateState(SystemHelper.ETranscoderAvailability availability)
        {
            Text = StringResources.GpuPrerequisiteCheck;
            lblTitle.Text = StringResources.PrerequisiteCheck;
            // Hidden up front so the manual-download line appears only in the kNoDriverFound case
            // with kGpu_ATI.
            lblDriversManual.Visible = false;
            lnkDriversManual.Visible = false;

            switch (availability)
            {
                case SystemHelper.ETranscoderAvailability.kNoGPUsFound:
                case SystemHelper.ETranscoderAvailability.kUnsupported:
                case SystemHelper.ETranscoderAvailability.kUnknown:
                    {
                        int topOffset;
                        // dpiX above 96 puts the two messages on separate lines and nudges the
                        // icon down by 1. Otherwise they share one line and the icon is raised by
                        // 4.
                        if (dpiX > 96f)
                        {
                            lblStatus.Text = String.Format("{0}\n{1}", StringResources.GpuAccelerationNotSupported, StringResources.AccelerationNotAvailable);
                            topOffset = 1;
                        }
                        else
                        {
                            lblStatus.Text = String.Format("{0} {1}", StringResources.GpuAccelerationNotSupported, StringResources.AccelerationNotAvailable);
                            topOffset = -4;
                        }
                        imgStatus.Image = Properties.Resources.Warning;
                        // Centres the icon vertically on the label using integer division. For
                        // example, a label at Top 100 with Height 13 and an icon of Height 16
                        // gives 100 - (3 / 2) = 99, before the offset is added.
                        imgStatus.Top = lblStatus.Top - (imgStatus.Height - lblStatus.Height) / 2 + topOffset;
                        lblDriversStatus.Visible = false;
                        lnkDriversDownloader.Visible = false;
                        imgDrivers.Visible = false;
                        lblCodecsStatus.Visible = false;
                        lnkCodecDownloader.Visible = false;
                        imgCodecs.Visible = false;
                        lblKLiteStatus.Visible = false;
                        lnkKLiteDownloader.Visible = false;
                        imgKLite.Visible = false;
                        lblKLite64Note.Visible = false;
                        // Clearing the note makes AdjustHeight use the smaller 118 margin.
                        lblCodecsNote.Text = "";
                        AdjustHeight(lblStatus);
                        break;
                    }
                case SystemHelper.ETranscoderAvailability.kNoDriverFound:
                    // AutoSize lets the label resize to fit the vendor text that replaces the
                    // designer text.
                    lblStatus.AutoSize = true;
                    lblStatus.Text = GpuFoundStatusText();
                    imgStatus.Image = Properties.Resources.Ok;
                    lblDriversStatus.Text = String.Format(StringResources.DriversNotUpToDate_template, mGpu == EGpuTranscoder.kGpu_ATI ? "AMD" : "NVIDIA");
                    if (mGpu == EGpuTranscoder.kGpu_ATI)
                    {
                        lblDriversManual.Visible = true;
                        lnkDriversManual.Visible = true;
                    }
                    lblDriversStatus.Visible = true;
                    lnkDriversDownloader.Visible = true;
                    imgDrivers.Image = Properties.Resources.Warning;
                    imgDrivers.Visible = true;
                    imgDrivers.Top = lblDriversStatus.Top - (imgDrivers.Height - lblDriversStatus.Height) / 2;
                    lblCodecsStatus.Visible = false;
                    lnkCodecDownloader.Visible = false;
                    imgCodecs.Visible = false;
                    lblKLiteStatus.Visible = false;
                    lnkKLiteDownloader.Visible = false;
                    imgKLite.Visible = false;
                    lblKLite64Note.Visible = false;
                    // With kGpu_ATI, the manual-download line sits below the drivers row, so the
                    // height is measured from it.
                    if (mGpu == EGpuTranscoder.kGpu_ATI)
                        AdjustHeight(lblDriversManual);
                    else
                        AdjustHeight(lblDriversStatus);
                    break;
                // The drivers are fine but the first codec pack is missing, so its row shows a
                // Warning and its download link.
                case SystemHelper.ETranscoderAvailability.kNoAmdCodecs:
                    lblStatus.AutoSize = true;
                    lblStatus.Text = GpuFoundStatusText();
                    imgStatus.Image = Properties.Resources.Ok;
                    lblDriversStatus.Text = String.Format(StringResources.DriversUpToDate_template, mGpu == EGpuTranscoder.kGpu_ATI ? "AMD" : "NVIDIA");
                    lblDriversStatus.Visible = true;
                    lnkDriversDownloader.Visible = false;
                    imgDrivers.Image = Properties.Resources.Ok;
                    imgDrivers.Visible = true;
                    imgDrivers.Top = lblDriversStatus.Top - (imgDrivers.Height - lblDriversStatus.Height) / 2;
                    lblCodecsStatus.Text = String.Format(StringResources.CodecPackOutOfDate_template, "AMD");
                    lblCodecsStatus.Visible = true;
                    lnkCodecDownloader.Visible = true;
                    imgCodecs.Image = Properties.Resources.Warning;
                    imgCodecs.Visible = true;
                    imgCodecs.Top = lblCodecsStatus.Top - (imgCodecs.Height - lblCodecsStatus.Height) / 2;
                    lblKLiteStatus.Visible = false;
                    lnkKLiteDownloader.Visible = false;
                    imgKLite.Visible = false;
                    lblKLite64Note.Visible = false;
                    AdjustHeight(lblCodecsStatus);
                    break;
                // Both values show the second codec pack row with a Warning and its link. Only
                // kNoKLite32 also shows lblKLite64Note.
                case SystemHelper.ETranscoderAvailability.kNoKLite:
                case SystemHelper.ETranscoderAvailability.kNoKLite32:
                    lblStatus.AutoSize = true;
                    lblStatus.Text = GpuFoundStatusText();
                    imgStatus.Image = Properties.Resources.Ok;
                    lblDriversStatus.Text = String.Format(StringResources.DriversUpToDate_template, mGpu == EGpuTranscoder.kGpu_ATI ? "AMD" : "NVIDIA");
                    lblDriversStatus.Visible = true;
                    lnkDriversDownloader.Visible = false;
                    imgDrivers.Image = Properties.Resources.Ok;
                    imgDrivers.Visible = true;
                    imgDrivers.Top = lblDriversStatus.Top - (imgDrivers.Height - lblDriversStatus.Height) / 2;
                    lblCodecsStatus.Text = String.Format(StringResources.CodecPackUpToDate_template, "AMD");
                    lblCodecsStatus.Visible = true;
                    lnkCodecDownloader.Visible = false;
                    imgCodecs.Image = Properties.Resources.Ok;
                    imgCodecs.Visible = true;
                    imgCodecs.Top = lblCodecsStatus.Top - (imgCodecs.Height - lblCodecsStatus.Height) / 2;
                    lblKLiteStatus.Text = String.Format(StringResources.CodecPackOutOfDate_template, "K-Lite");
                    lblKLiteStatus.Visible = true;
                    lnkKLiteDownloader.Visible = true;
                    if (availability == SystemHelper.ETranscoderAvailability.kNoKLite32)
                    {
                        lblKLite64Note.Visible = true;
                        lblKLite64Note.Text = StringResources.KLite64Note;
                        // Places the note directly under lblKLiteStatus, aligned to its left edge.
                        lblKLite64Note.Location = new Point(lblKLiteStatus.Left, lblKLiteStatus.Top + lblKLiteStatus.Height);
                    }
                    else
                    {
                        lblKLite64Note.Visible = false;
                    }
                    imgKLite.Image = Properties.Resources.Warning;
                    imgKLite.Visible = true;
                    imgKLite.Top = lblKLiteStatus.Top - (imgKLite.Height - lblKLiteStatus.Height) / 2;
                    AdjustHeight(lblKLiteStatus);
                    break;
                case SystemHelper.ETranscoderAvailability.kReady:
                    {
                        lblStatus.AutoSize = true;
                        lblStatus.Text = GpuFoundStatusText();
                        imgStatus.Image = Properties.Resources.Ok;
                        lblDriversStatus.Text = String.Format(StringResources.DriversUpToDate_template, mGpu == EGpuTranscoder.kGpu_ATI ? "AMD" : "NVIDIA");
                        lblDriversStatus.Visible = true;
                        lnkDriversDownloader.Visible = false;
                        imgDrivers.Image = Properties.Resources.Ok;
                        imgDrivers.Visible = true;
                        imgDrivers.Top = lblDriversStatus.Top - (imgDrivers.Height - lblDriversStatus.Height) / 2;
                        lblCodecsStatus.Text = String.Format(StringResources.CodecPackUpToDate_template, "AMD");
                        // With kGpu_CUDA, only the status and drivers rows are shown. The codec
                        // rows appear only for kGpu_ATI.
                        lblCodecsStatus.Visible = mGpu == EGpuTranscoder.kGpu_ATI;
                        lnkCodecDownloader.Visible = false;
                        imgCodecs.Image = Properties.Resources.Ok;
                        imgCodecs.Visible = mGpu == EGpuTranscoder.kGpu_ATI;
                        imgCodecs.Top = lblCodecsStatus.Top - (imgCodecs.Height - lblCodecsStatus.Height) / 2;
                        lblKLiteStatus.Text = String.Format(StringResources.CodecPackUpToDate_template, "K-Lite");
                        lblKLiteStatus.Visible = mGpu == EGpuTranscoder.kGpu_ATI;
                        lnkKLiteDownloader.Visible = false;
                        lblKLite64Note.Visible = false;
                        imgKLite.Image = Properties.Resources.Ok;
                        imgKLite.Visible = mGpu == EGpuTranscoder.kGpu_ATI;
                        imgKLite.Top = lblKLiteStatus.Top - (imgKLite.Height - lblKLiteStatus.Height) / 2;
                        lblCodecsNote.Text = "";

                        // The last visible row decides the height: the drivers row, or the second
                        // codec row for kGpu_ATI.
                        Label lastLabel = lblDriversStatus;
                        if (mGpu == EGpuTranscoder.kGpu_ATI)
                            lastLabel = lblKLiteStatus;
                        AdjustHeight(lastLabel);
                        break;
                    }
            }
        }

        /// <summary>
        /// Runs every 1000 ms once a download link starts the timer. It queries the same transcoder
        /// kind chosen in CheckAll. An unchanged reading returns and leaves the timer running. A
        /// change stops polling, redraws, and stores the new reading for later comparisons.
        /// </summary>
        private void UpdateStateTimer_Tick(object sender, EventArgs e)
        {
            mPollRetry++;
            SystemHelper.ETranscoderAvailability availability = SystemHelper.GetTranscoderAvailability(mGpu);
            if (mGpuAvailability == availability)
                return;

            UpdateStateTimer.Stop();
            mPollRetry = 0;
            UpdateState(availability);
            mGpuAvailability = availability;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Polling stops before the application exits.
            UpdateStateTimer.Stop();
            Application.Exit();
        }

        private void Main_Load(object sender, EventArgs e)
        {
            locMgr.ApplyCultureForAll(null);
            mLastHeight = Height;
            StartupTimer.Enabled = true;
        }

        private void lnkDriversDownloader_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            UpdateStateTimer.Start();
            // Polling starts before the download opens, so an install made afterwards is detected
            // and drawn without reopening the dialog.
            Process.Start(e.Link.LinkData as string);
        }

        private void lnkCodecDownloader_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            UpdateStateTimer.Start();
            Process.Start(e.Link.LinkData as string);
        }

        private void lnkAMDXCode_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // This handler opens its target without starting the poll.
            Process.Start(e.Link.LinkData as string);
        }

        private void lnkKLiteDownloader_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            UpdateStateTimer.Start();
            Process.Start(e.Link.LinkData as string);
        }

        private void cbDontShow_CheckedChanged(object sender, EventArgs e)
        {
            // Writes 1 to the ShowPrerequisiteForm value under the program's registry key when the
            // box is checked, and 0 when it is cleared. Each toggle writes again.
            AlnoZa.Utils.Regedit.WriteValue(false, AlnoZa.Utils.Programs.GetRegKey(AlnoZa.Utils.Programs.ID.FreeStudio), Defs.PN.ShowPrerequisiteForm.ToString(), cbDontShow.Checked ? 1 : 0);
        }

        private void lnkDriversManual_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            UpdateStateTimer.Start();
            Process.Start(e.Link.LinkData as string);
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the two timers, so disposing it also disposes them.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, applies their localized resources and wires the event handlers.
        /// UpdateStateTimer gets a 1000 ms interval. StartupTimer keeps the default WinForms
        /// interval and is not enabled here; Main_Load enables it. AutoScaleMode is None, so the
        /// form is not rescaled automatically.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Main));
            lblStatus = new Label();
            lblDriversStatus = new Label();
            lblCodecsStatus = new Label();
            lnkCodecDownloader = new LinkLabel();
            lnkDriversDownloader = new LinkLabel();
            lblTopBar = new Label();
            btnClose = new Button();
            StartupTimer = new System.Windows.Forms.Timer(components);
            UpdateStateTimer = new System.Windows.Forms.Timer(components);
            lblTitle = new Label();
            lblBottomBar = new Label();
            lnkAMDXCode = new LinkLabel();
            lblCodecsNote = new Label();
            imgCodecs = new PictureBox();
            imgDrivers = new PictureBox();
            imgStatus = new PictureBox();
            cbDontShow = new CheckBox();
            imgKLite = new PictureBox();
            lnkKLiteDownloader = new LinkLabel();
            lblKLiteStatus = new Label();
            lblKLite64Note = new Label();
            lblDriversManual = new Label();
            lnkDriversManual = new LinkLabel();
            ((ISupportInitialize)imgCodecs).BeginInit();
            ((ISupportInitialize)imgDrivers).BeginInit();
            ((ISupportInitialize)imgStatus).BeginInit();
            ((ISupportInitialize)imgKLite).BeginInit();
            SuspendLayout();
            // 
            // lblStatus
            // 
            resources.ApplyResources(lblStatus, "lblStatus");
            lblStatus.Name = "lblStatus";
            // 
            // lblDriversStatus
            // 
            resources.ApplyResources(lblDriversStatus, "lblDriversStatus");
            lblDriversStatus.Name = "lblDriversStatus";
            // 
            // lblCodecsStatus
            // 
            resources.ApplyResources(lblCodecsStatus, "lblCodecsStatus");
            lblCodecsStatus.Name = "lblCodecsStatus";
            // 
            // lnkCodecDownloader
            // 
            resources.ApplyResources(lnkCodecDownloader, "lnkCodecDownloader");
            lnkCodecDownloader.LinkColor = Color.FromArgb(0, 157, 226);
            lnkCodecDownloader.Name = "lnkCodecDownloader";
            lnkCodecDownloader.TabStop = true;
            lnkCodecDownloader.LinkClicked += new LinkLabelLinkClickedEventHandler(lnkCodecDownloader_LinkClicked);
            // 
            // lnkDriversDownloader
            // 
            resources.ApplyResources(lnkDriversDownloader, "lnkDriversDownloader");
            lnkDriversDownloader.LinkColor = Color.FromArgb(0, 157, 226);
            lnkDriversDownloader.Name = "lnkDriversDownloader";
            lnkDriversDownloader.TabStop = true;
            lnkDriversDownloader.LinkClicked += new LinkLabelLinkClickedEventHandler(lnkDriversDownloader_LinkClicked);
            // 
            // lblTopBar
            // 
            resources.ApplyResources(lblTopBar, "lblTopBar");
            lblTopBar.BackColor = Color.FromArgb(238, 240, 242);
            lblTopBar.Name = "lblTopBar";
            // 
            // btnClose
            // 
            resources.ApplyResources(btnClose, "btnClose");
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Name = "btnClose";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += new EventHandler(btnClose_Click);
            // 
            // StartupTimer
            // 
            StartupTimer.Tick += new EventHandler(StartupTimer_Tick);
            // 
            // UpdateStateTimer
            // 
            UpdateStateTimer.Interval = 1000;
            UpdateStateTimer.Tick += new EventHandler(UpdateStateTimer_Tick);
            // 
            // lblTitle
            // 
            resources.ApplyResources(lblTitle, "lblTitle");
            lblTitle.Name = "lblTitle";
            // 
            // lblBottomBar
            // 
            resources.ApplyResources(lblBottomBar, "lblBottomBar");
            lblBottomBar.BackColor = Color.FromArgb(238, 240, 242);
            lblBottomBar.Name = "lblBottomBar";
            // 
            // lnkAMDXCode
            // 
            resources.ApplyResources(lnkAMDXCode, "lnkAMDXCode");
            lnkAMDXCode.LinkColor = Color.FromArgb(0, 157, 226);
            lnkAMDXCode.Name = "lnkAMDXCode";
            lnkAMDXCode.TabStop = true;
            lnkAMDXCode.LinkClicked += new LinkLabelLinkClickedEventHandler(lnkAMDXCode_LinkClicked);
            // 
            // lblCodecsNote
            // 
            resources.ApplyResources(lblCodecsNote, "lblCodecsNote");
            lblCodecsNote.Name = "lblCodecsNote";
            // 
            // imgCodecs
            // 
            imgCodecs.BackColor = Color.Transparent;
            imgCodecs.Image = Properties.Resources.Ok;
            resources.ApplyResources(imgCodecs, "imgCodecs");
            imgCodecs.Name = "imgCodecs";
            imgCodecs.TabStop = false;
            // 
            // imgDrivers
            // 
            imgDrivers.BackColor = Color.Transparent;
            imgDrivers.Image = Properties.Resources.Warning;
            resources.ApplyResources(imgDrivers, "imgDrivers");
            imgDrivers.Name = "imgDrivers";
            imgDrivers.TabStop = false;
            // 
            // imgStatus
            // 
            imgStatus.BackColor = Color.Transparent;
            imgStatus.Image = Properties.Resources.Ok;
            resources.ApplyResources(imgStatus, "imgStatus");
            imgStatus.Name = "imgStatus";
            imgStatus.TabStop = false;
            // 
            // cbDontShow
            // 
            resources.ApplyResources(cbDontShow, "cbDontShow");
            cbDontShow.Name = "cbDontShow";
            cbDontShow.UseVisualStyleBackColor = true;
            cbDontShow.CheckedChanged += new EventHandler(cbDontShow_CheckedChanged);
            // 
            // imgKLite
            // 
            imgKLite.BackColor = Color.Transparent;
            imgKLite.Image = Properties.Resources.Ok;
            resources.ApplyResources(imgKLite, "imgKLite");
            imgKLite.Name = "imgKLite";
            imgKLite.TabStop = false;
            // 
            // lnkKLiteDownloader
            // 
            resources.ApplyResources(lnkKLiteDownloader, "lnkKLiteDownloader");
            lnkKLiteDownloader.LinkColor = Color.FromArgb(0, 157, 226);
            lnkKLiteDownloader.Name = "lnkKLiteDownloader";
            lnkKLiteDownloader.TabStop = true;
            lnkKLiteDownloader.LinkClicked += new LinkLabelLinkClickedEventHandler(lnkKLiteDownloader_LinkClicked);
            // 
            // lblKLiteStatus
            // 
            resources.ApplyResources(lblKLiteStatus, "lblKLiteStatus");
            lblKLiteStatus.Name = "lblKLiteStatus";
            // 
            // lblKLite64Note
            // 
            resources.ApplyResources(lblKLite64Note, "lblKLite64Note");
            lblKLite64Note.Name = "lblKLite64Note";
            // 
            // lblDriversManual
            // 
            resources.ApplyResources(lblDriversManual, "lblDriversManual");
            lblDriversManual.Name = "lblDriversManual";
            // 
            // lnkDriversManual
            // 
            resources.ApplyResources(lnkDriversManual, "lnkDriversManual");
            lnkDriversManual.LinkColor = Color.FromArgb(0, 157, 226);
            lnkDriversManual.Name = "lnkDriversManual";
            lnkDriversManual.TabStop = true;
            lnkDriversManual.LinkClicked += new LinkLabelLinkClickedEventHandler(lnkDriversManual_LinkClicked);
            // 
            // Main
            // 
            AcceptButton = btnClose;
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.White;
            CancelButton = btnClose;
            resources.ApplyResources(this, "$this");
            Controls.Add(lnkDriversManual);
            Controls.Add(lblDriversManual);
            Controls.Add(lblKLite64Note);
            Controls.Add(cbDontShow);
            Controls.Add(btnClose);
            Controls.Add(lnkKLiteDownloader);
            Controls.Add(lnkAMDXCode);
            Controls.Add(lnkDriversDownloader);
            Controls.Add(lnkCodecDownloader);
            Controls.Add(imgKLite);
            Controls.Add(imgCodecs);
            Controls.Add(imgDrivers);
            Controls.Add(imgStatus);
            Controls.Add(lblBottomBar);
            Controls.Add(lblTitle);
            Controls.Add(lblTopBar);
            Controls.Add(lblCodecsStatus);
            Controls.Add(lblDriversStatus);
            Controls.Add(lblStatus);
            Controls.Add(lblKLiteStatus);
            Controls.Add(lblCodecsNote);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Main";
            Load += new EventHandler(Main_Load);
            ((ISupportInitialize)imgCodecs).EndInit();
            ((ISupportInitialize)imgDrivers).EndInit();
            ((ISupportInitialize)imgStatus).EndInit();
            ((ISupportInitialize)imgKLite).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
