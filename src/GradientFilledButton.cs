using System.Drawing;
using System.Windows.Forms;

namespace SinkMyShips
{
    /// <summary>
    /// Button that paints itself as a gradient from StartColor to EndColor with its Text centred.
    /// A click on it raises Click, as on any Control.
    /// </summary>
    public class GradientFilledButton : Control
    {
        private Color _startColor = Color.White;
        public Color StartColor
        {
            get { return _startColor; }
            set { _startColor = value; }
        }

        private Color _endColor = Color.Black;
        public Color EndColor
        {
            get { return _endColor; }
            set { _endColor = value; }
        }

        private GradientFill.FillDirection _fillDirection = GradientFill.FillDirection.LeftToRight;
        public GradientFill.FillDirection FillDirection
        {
            get { return _fillDirection; }
            set { _fillDirection = value; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Drawn off-screen and copied in one call, like the forms' backgrounds.
            Bitmap offScreenBitmap = new Bitmap(this.Width, this.Height);
            Graphics offScreenGraphics = Graphics.FromImage(offScreenBitmap);

            GradientFill.Fill(offScreenGraphics, this.ClientRectangle, StartColor, EndColor, FillDirection);

            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            SolidBrush textBrush = new SolidBrush(this.ForeColor);
            offScreenGraphics.DrawString(this.Text, this.Font, textBrush, this.ClientRectangle, format);
            textBrush.Dispose();
            format.Dispose();

            e.Graphics.DrawImage(offScreenBitmap, 0, 0);
            offScreenGraphics.Dispose();
            offScreenBitmap.Dispose();
            base.OnPaint(e);
        }
    }
}
