using System;
using System.Drawing;

namespace DiversityWorkbench
{
    public class FormFunctions
    {
        /// <summary>
        /// Scales a size given for a display of 96 DPI to the DPI of the screen
        /// </summary>
        public static int DiplayZoomCorrected(int Value)
        {
            using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
            {
                return (int)(Value * g.DpiX / 96);
            }
        }
    }
}
