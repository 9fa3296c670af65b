/*
 * Runs the Main dialog in a Windows Forms message loop on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace PrerequisiteCheck
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Main());
        }
    }
}
