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
        private static readonly string StandInFile = Path.Combine(Path.GetTempPath(), "PrerequisiteCheck.Tests.gpu.txt");

        /// <summary>
        /// Creates and shows the dialog as Program does, with the given stand-in answers, and lets
        /// the startup timer run the check.
        /// </summary>
        private static Main Start(string standIn)
        {
            File.WriteAllText(StandInFile, standIn);
            Environment.SetEnvironmentVariable("GPU_STANDIN", StandInFile);
            Main main = new Main();
            main.Show();
            Pump(500);
            return main;
        }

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
            return (T)main.Controls[name];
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
                    Assert.True((" " + visibleRows + " ").Contains(" " + row + " ") == control.Visible, row);
                    if (control.Visible)
                        Assert.True(control.Bottom < Find<LinkLabel>(main, "lnkAMDXCode").Top, row + " overlaps the bottom of the form");
                }
            }
        }
    }
}
