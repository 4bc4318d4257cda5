/*
 * Paints a two-colour linear gradient over a rectangle by passing the Graphics object's device
 * context to the native GradientFill routine exposed by Win32Helper. Two vertices mark opposite
 * corners, and a single GRADIENT_RECT joins them.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace SinkMyShips
{
    public sealed class GradientFill
    {
        public enum FillDirection
        {
            /// <summary>
            /// These values are cast to uint and passed as the native fill mode, so they must stay
            /// 0 and 1.
            /// </summary>
            LeftToRight = 0,
            TopToBottom = 1,
        }

        public static bool Fill(Graphics gr, Rectangle rc, Color startColor, Color endColor, FillDirection fillDir)
        {
            bool success;
            Win32Helper.TRIVERTEX[] tvert = new Win32Helper.TRIVERTEX[2];
            // The start colour goes on the top-left corner and the end colour on the bottom-right,
            // so a 240x268 rectangle at the origin gives vertices (0,0) and (240,268).
            tvert[0] = new Win32Helper.TRIVERTEX(rc.X, rc.Y, startColor);
            tvert[1] = new Win32Helper.TRIVERTEX(rc.Right, rc.Bottom, endColor);

            Win32Helper.GRADIENT_RECT[] gRect = new Win32Helper.GRADIENT_RECT[] { 
        new Win32Helper.GRADIENT_RECT(0, 1) };

            // The Graphics object cannot draw while its HDC is held, so ReleaseHdc must follow.
            IntPtr hdc = gr.GetHdc();
            success = Win32Helper.GradientFill(hdc,
                tvert, (uint)tvert.Length,
                gRect, (uint)gRect.Length,
                (uint)fillDir);

            // Only debug builds check this; release builds just return false.
            System.Diagnostics.Debug.Assert(success,
                String.Format("GradientFill failed: {0}",
                Marshal.GetLastWin32Error()));
            gr.ReleaseHdc(hdc);
            return success;
        }
    }
}
