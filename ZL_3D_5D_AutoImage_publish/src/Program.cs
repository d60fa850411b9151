/*
 * Runs a Form_myUpdate window as the message loop on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace ZL_3D_5D_AutoImage_publish
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Form_myUpdate());
        }
    }
}
