/*
 * Entry point: runs the Principal window on a single-threaded apartment until it closes.
 */
using System;
using System.Windows.Forms;

namespace WinEvaDat
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Principal());
        }
    }
}
