/*
 * Drives the Main dialog in process through its real controls. Each test writes an answer file for
 * GetTranscoderAvailability, shows the dialog and pumps window messages so its timers fire. It
 * then checks text, visibility, layout, link data and registry values, finding controls by name.
 * The answer file and the GPU_STANDIN variable are shared by the whole process, so the assembly
 * attribute turns off parallel runs; otherwise one test could overwrite another's answers while it
 * runs.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PrerequisiteCheck.Tests
{
    public class MainTests
    {
        /// <summary>
        /// One fixed path, rewritten by every Start and again inside
        /// ClickPollsUntilTheAnswerChanges.
        /// </summary>
        private static readonly string StandInFile = Path.Combine(Path.GetTempPath(), "PrerequisiteCheck.Tests.gpu.txt");

        /// <summary>
        /// Creates and shows the dialog as Program does, with the given stand-in answers, and lets
        /// the startup timer run the check.
        /// </summary>
        private static Main Start(string standIn)
        {
            // The file and the variable must be set before the dialog exists, so that its first
            // check reads this test's answer and not the previous test's.
            File.WriteAllText(StandInFile, standIn);
            Environment.SetEnvironmentVariable("GPU_STANDIN", StandInFile);
            Main main = new Main();
            main.Show();
            // No Application.Run loop exists in a test, so the startup timer only fires while Pump
            // runs; 500 ms is the time allowed for that first tick.
            Pump(500);
            return main;
        }

        /// <summary>
        /// Handles queued messages and timer ticks for the given time, sleeping 10 ms between
        /// passes so the loop does not spin.
        /// </summary>
        private static void Pump(int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        private static T Find<T>(Main main, string name) where T : Control
        {
            // Looks only among the form's direct children; a missing name yields null, and a
            // control of another type makes the cast throw.
            return (T)main.Controls[name];
        }

        /// <summary>
        /// Clicks the link as a user would; Mono's Process.Start of a URL throws Win32Exception.
        /// </summary>
        private static void Click(Main main, string link)
        {
            LinkLabel label = Find<LinkLabel>(main, link);
            // OnLinkClicked is protected, so reflection is the way to raise LinkClicked exactly as
            // a real click would.
            MethodInfo onLinkClicked = typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic);
            // Reflection wraps whatever the handler throws, so the expected exception is read from
            // InnerException.
            TargetInvocationException thrown = Assert.Throws<TargetInvocationException>(() => onLinkClicked.Invoke(label, new object[] { new LinkLabelLinkClickedEventArgs(label.Links[0]) }));
            Assert.IsType<Win32Exception>(thrown.InnerException);
        }

        [Fact]
        public void StartShowsTitleAndStatus()
        {
            using (Main main = Start("kGpu_CUDA=kReady"))
            {
                Assert.Equal("GPU Prerequisite Check", main.Text);
                Assert.Equal("Prerequisite Check", Find<Label>(main, "lblTitle").Text);
                Assert.Equal("NVIDIA GPU acceleration is supported.", Find<Label>(main, "lblStatus").Text);
            }
        }

        /// <summary>
        /// The third column lists, separated by spaces, the rows expected to be visible; every
        /// other row must be hidden. For example, "kGpu_ATI=kNoAmdCodecs" shows the drivers row,
        /// the codecs row and the codec download link.
        /// </summary>
        [Theory]
        [InlineData("", "not supported", "")]
        [InlineData("kGpu_CUDA=kUnsupported\nkGpu_ATI=kUnknown", "not supported", "")]
        [InlineData("kGpu_CUDA=kNoDriverFound", "NVIDIA", "lblDriversStatus lnkDriversDownloader")]
        [InlineData("kGpu_ATI=kNoDriverFound", "AMD", "lblDriversStatus lnkDriversDownloader lblDriversManual lnkDriversManual")]
        [InlineData("kGpu_ATI=kNoAmdCodecs", "AMD", "lblDriversStatus lblCodecsStatus lnkCodecDownloader")]
        [InlineData("kGpu_ATI=kNoKLite32", "AMD", "lblDriversStatus lblCodecsStatus lblKLiteStatus lnkKLiteDownloader lblKLite64Note")]
        [InlineData("kGpu_CUDA=kReady", "NVIDIA", "lblDriversStatus")]
        [InlineData("kGpu_ATI=kReady", "AMD", "lblDriversStatus lblCodecsStatus lblKLiteStatus")]
        public void CheckDrawsTheRowsOfTheAnswer(string standIn, string status, string visibleRows)
        {
            using (Main main = Start(standIn))
            {
                Assert.Contains(status, Find<Label>(main, "lblStatus").Text);
                string[] rows = { "lblDriversStatus", "lnkDriversDownloader", "lblDriversManual", "lnkDriversManual", "lblCodecsStatus", "lnkCodecDownloader", "lblKLiteStatus", "lnkKLiteDownloader", "lblKLite64Note" };
                foreach (string row in rows)
                {
                    Control control = main.Controls[row];
                    // Padding both sides with spaces makes this a whole-name match, so an empty
                    // list matches no row.
                    Assert.True((" " + visibleRows + " ").Contains(" " + row + " ") == control.Visible, row);
                    // Every visible row must end above lnkAMDXCode, so stacked rows stay inside
                    // the form.
                    if (control.Visible)
                        Assert.True(control.Bottom < Find<LinkLabel>(main, "lnkAMDXCode").Top, row + " overlaps the bottom of the form");
                }
            }
        }

        [Theory]
        [InlineData("kGpu_CUDA=kNoDriverFound", "http://www.nvidia.com/Download/Scan.aspx?lang=en-us")]
        [InlineData("kGpu_ATI=kNoDriverFound", "http://www2.ati.com/drivers/auto/amddriverdownloader.exe")]
        public void LinksCarryTheirAddresses(string standIn, string driversAddress)
        {
            using (Main main = Start(standIn))
            {
                // The drivers link target depends on which transcoder answered, while the other
                // links carry fixed targets.
                Assert.Equal(driversAddress, Find<LinkLabel>(main, "lnkDriversDownloader").Links[0].LinkData);
                Assert.Equal("http://www2.ati.com/drivers/12-6_vista_win7_32-64_xcode.exe", Find<LinkLabel>(main, "lnkDriversManual").Links[0].LinkData);
                Assert.Equal("http://www.alnoza.com/r/FreeCodecPack.html", Find<LinkLabel>(main, "lnkCodecDownloader").Links[0].LinkData);
                Assert.Equal("http://www.alnoza.com/r/FreeCodecPack.html", Find<LinkLabel>(main, "lnkKLiteDownloader").Links[0].LinkData);
                Assert.Equal("http://tools.alnoza.com/utils/AtiXcodePack.exe", Find<LinkLabel>(main, "lnkAMDXCode").Links[0].LinkData);
            }
        }

        [Fact]
        public void ClickPollsUntilTheAnswerChanges()
        {
            using (Main main = Start("kGpu_ATI=kNoDriverFound"))
            {
                // Clicking alone leaves the answer unchanged, so after 1.5 s the codecs row must
                // still be hidden.
                Click(main, "lnkDriversDownloader");
                Pump(1500);
                Assert.False(Find<Label>(main, "lblCodecsStatus").Visible);

                // Each rewrite moves the answer to the next stage, and the 1.5 s pump gives the
                // dialog time to read it again.
                File.WriteAllText(StandInFile, "kGpu_ATI=kNoAmdCodecs");
                Pump(1500);
                Assert.Contains("AMD drivers are up to date", Find<Label>(main, "lblDriversStatus").Text);
                Assert.True(Find<Label>(main, "lblCodecsStatus").Visible);

                File.WriteAllText(StandInFile, "kGpu_ATI=kReady");
                Pump(1500);
                Assert.False(Find<Label>(main, "lblKLiteStatus").Visible);
            }
        }

        [Fact]
        public void CloseEndsTheProgram()
        {
            // No using block here, because the test expects closing to dispose the form.
            Main main = Start("kGpu_ATI=kNoAmdCodecs");
            Click(main, "lnkCodecDownloader");
            Find<Button>(main, "btnClose").PerformClick();
            Pump(200);
            Assert.True(main.IsDisposed);
        }

        [Fact]
        public void DontShowIsStoredInTheRegistry()
        {
            using (Main main = Start("kGpu_CUDA=kReady"))
            {
                CheckBox dontShow = Find<CheckBox>(main, "cbDontShow");
                dontShow.Checked = true;
                // The test reads the value right after setting Checked, with no pump in between,
                // so the write has to happen synchronously in the change handler. It goes to the
                // current user's real registry.
                Assert.Equal(1, Registry.CurrentUser.OpenSubKey(@"Software\FreeStudio").GetValue("ShowPrerequisiteForm"));
                dontShow.Checked = false;
                Assert.Equal(0, Registry.CurrentUser.OpenSubKey(@"Software\FreeStudio").GetValue("ShowPrerequisiteForm"));
            }
        }
    }
}
