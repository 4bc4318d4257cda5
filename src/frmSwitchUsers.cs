/*
 * Hand-over screen shown between players, with a black-to-red gradient background and one centred
 * gradient button that closes the form when clicked. The button is built in Load rather than in
 * InitializeComponent, so its size can depend on the display: 300 by 100 on the larger screen and
 * 150 by 50 otherwise. The gradient is redrawn through an off-screen bitmap on every paint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SinkMyShips
{
    public class frmSwitchUsers : BaseClass
    {
        private System.Windows.Forms.MainMenu mainMenu1;
        public GradientFilledButton gfButton = new GradientFilledButton();
        private System.ComponentModel.IContainer components = null;

        public frmSwitchUsers()
            {
            InitializeComponent();
            }
        public void gfButton_Click(object sender, System.EventArgs e)
            {
            Close();
            }

        private void frmSwitchUsers_Load(object sender, EventArgs e)
        {
            // Each Load replaces the field's value with a new button, and that new button is the
            // one added to Controls and wired to Click.
            gfButton = new GradientFilledButton();
            gfButton.Name = "gfButton";
            if (NewDisplay)
                {
                gfButton.Size = new Size(300, 100);
                }
            else
                {
                gfButton.Size = new Size(150, 50);
                }
            gfButton.TabIndex = 1;
            gfButton.Text = "Ready For Next Player";
            gfButton.Click += new EventHandler(gfButton_Click);
            // Centres the button in the client area. With a 240 by 268 client area and a 150 by 50
            // button, it lands at (45, 109).
            Point point = new Point(((this.ClientSize.Width - gfButton.Width) / 2), ((this.ClientSize.Height - gfButton.Height) / 2));
            gfButton.Location = point;
            gfButton.StartColor = Color.SlateBlue;
            gfButton.EndColor = Color.LightCyan;
            gfButton.FillDirection = GradientFill.FillDirection.LeftToRight;
            this.Controls.Add(gfButton);
        }

        private void frmSwitchUsers_Paint(object sender, PaintEventArgs e)
            {
            // The gradient is drawn off screen and copied to the form in one step, and both
            // objects are freed at the end of each paint.
            Bitmap offScreenBitmap = new Bitmap(this.Width, this.Height);
            Graphics offScreenGraphics = Graphics.FromImage(offScreenBitmap);

            GradientFill.Fill(offScreenGraphics, this.ClientRectangle, Color.Black, Color.Red, GradientFill.FillDirection.TopToBottom);

            e.Graphics.DrawImage(offScreenBitmap, 0, 0);
            offScreenGraphics.Dispose();
            offScreenBitmap.Dispose();
            }

        protected override void Dispose(bool disposing)
            {
            if (disposing && (components != null))
                {
                components.Dispose();
                }
            base.Dispose(disposing);
            }

        private void InitializeComponent()
            {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.SuspendLayout();
            // 
            // frmSwitchUsers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Menu = this.mainMenu1;
            this.Name = "frmSwitchUsers";
            this.Text = "Switch Users";
            this.Load += new System.EventHandler(this.frmSwitchUsers_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmSwitchUsers_Paint);
            this.ResumeLayout(false);
            }
        }
    }
