/*
 * Starts the Windows Forms app on the save-folder selection window.
 */
using System;
using System.Windows.Forms;

namespace TaiWuMove
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new SaveFileForm());
        }
    }
}
