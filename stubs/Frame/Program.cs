// The frame program's start.
using System;
using System.Windows.Forms;

namespace Frame
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new FrameForm());
        }
    }
}
