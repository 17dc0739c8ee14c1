/*
 * Runs the main form on an STA thread until it closes.
 */
using System;
using System.Windows.Forms;

namespace CutTextFile
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new frmMain());
        }
    }
}
