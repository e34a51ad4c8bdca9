/*
 * Starts the Windows Forms application and chooses the form constructor by argument count: none,
 * one integer, or the whole argument array.
 */
using System;
using System.Windows.Forms;

namespace DiversityScientificTerms
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(String[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (args.Length == 0)
                Application.Run(new FormDiversityScientificTerms());
            else
            if (args.Length == 1)
            {
                // A single argument must parse as an integer; a value such as "abc" makes
                // Int32.Parse throw, so no form opens.
                Int32 Parameter = Int32.Parse(args[0]);
                Application.Run(new FormDiversityScientificTerms(Parameter));
            }
            else
                Application.Run(new FormDiversityScientificTerms(args));
        }
    }
}
