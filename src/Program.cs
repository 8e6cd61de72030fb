using System;
using System.Windows.Forms;

namespace ClamClient
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            new MainForm().ShowDialog();
        }
    }
}
