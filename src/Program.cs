/*
 * Starts the program with Form1 as its main window.
 */
using System;
using System.Windows.Forms;

namespace MR_Teplota_ve_skladech
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Form1());
        }
    }
}
