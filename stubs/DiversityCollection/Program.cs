// Stand-in for the DiversityCollection program: it only shows the arguments it was started with.
using System;
using System.Windows.Forms;

namespace DiversityCollection
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Console.WriteLine("DiversityCollection " + string.Join(" ", args));
            MessageBox.Show("Gestartet mit: " + string.Join(" ", args), "DiversityCollection (Stand-in)");
        }
    }
}
