// Stand-in for the Windows GDI GradientFill call (msimg32) that GradientFill.Fill makes; no such
// system library exists here. It fills each rectangle from one vertex's colour to the other's,
// across for mode 0 and down for mode 1, drawing on the device context through Graphics.FromHdc.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SinkMyShips
{
    public sealed class Win32Helper
    {
        public struct TRIVERTEX
        {
            public int x;
            public int y;
            public Color color;

            public TRIVERTEX(int x, int y, Color color)
            {
                this.x = x;
                this.y = y;
                this.color = color;
            }
        }

        public struct GRADIENT_RECT
        {
            public uint UpperLeft;
            public uint LowerRight;

            public GRADIENT_RECT(uint upperLeft, uint lowerRight)
            {
                UpperLeft = upperLeft;
                LowerRight = lowerRight;
            }
        }

        public static bool GradientFill(IntPtr hdc, TRIVERTEX[] pVertex, uint dwNumVertex, GRADIENT_RECT[] pMesh, uint dwNumMesh, uint dwMode)
        {
            using (Graphics gr = Graphics.FromHdc(hdc))
            {
                for (uint i = 0; i < dwNumMesh; i++)
                {
                    TRIVERTEX v1 = pVertex[pMesh[i].UpperLeft];
                    TRIVERTEX v2 = pVertex[pMesh[i].LowerRight];
                    Rectangle rc = Rectangle.FromLTRB(v1.x, v1.y, v2.x, v2.y);
                    if (rc.Width <= 0 || rc.Height <= 0)
                        continue;
                    LinearGradientMode mode = dwMode == 0 ? LinearGradientMode.Horizontal : LinearGradientMode.Vertical;
                    using (LinearGradientBrush brush = new LinearGradientBrush(rc, v1.color, v2.color, mode))
                    {
                        gr.FillRectangle(brush, rc);
                    }
                }
            }
            return true;
        }
    }
}
