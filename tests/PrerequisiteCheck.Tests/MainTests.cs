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
    }
}
