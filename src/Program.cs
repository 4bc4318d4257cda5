/*
 * Starts the program with frmStart as its main form.
 */
using System;
using System.Windows.Forms;

namespace SinkMyShips
{
    static class Program
    {
        [MTAThread]
        static void Main()
        {
            Application.Run(new frmStart());
        }
    }
}
