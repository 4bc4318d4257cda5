/*
 * About screen that paints a blue-to-black gradient with title, contact and version text on each
 * paint. When the form loads, it plays an embedded begin.wav if sound is enabled in the settings.
 * The constructor creates the sound player over the resource stream, and Dispose frees both. The
 * class declares its own working-space fields and NewDisplay, which hide the BaseClass members of
 * the same name, so the text layout reads these copies. The Close menu item sets DialogResult to
 * Yes and closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Media;
using System.Reflection;
using System.IO;


namespace SinkMyShips
{
    public class frmAbout : BaseClass
    {
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// These fields back this class's own MyWorkingSpaceHeight and MyWorkingSpaceWidth, not the
        /// private fields of BaseClass.
        /// </summary>
        private int _myWorkingSpaceHeight = 0;
        private int _myWorkingSpaceWidth = 0;

        SoundPlayer sndIntro;
        public frmAbout()
            {
            InitializeComponent();
            Assembly assem = this.GetType().Assembly;
            // The stream stays open for the player's whole lifetime and is disposed in Dispose.
            Stream strmSound = assem.GetManifestResourceStream("SinkMyShips.begin.wav");
            sndIntro = new SoundPlayer(strmSound);
            }
        public bool SoundOn
            {
            get
                {
                // Reading MyConfig loads the settings file on first use, so this throws if that
                // file cannot be loaded.
                return MyConfig.Sound;
                }
            }
        public void GetWorkingSpace()
            {
            Screen scrn = Screen.PrimaryScreen;
            Rectangle sz = scrn.WorkingArea;
            this.MyWorkingSpaceHeight = sz.Height;
            this.MyWorkingSpaceWidth = sz.Width;
            }

        public int MyWorkingSpaceHeight
            {
            get
                {
                return _myWorkingSpaceHeight;
                }
            set
                {
                _myWorkingSpaceHeight = value;
                }
            }
        public int MyWorkingSpaceWidth
            {
            get
                {
                return _myWorkingSpaceWidth;
                }
            set
                {
                _myWorkingSpaceWidth = value;
                }
            }
        public bool NewDisplay
            {
            get
                {
                GetWorkingSpace();
                return (MyWorkingSpaceWidth == 480 && MyWorkingSpaceHeight == 588);
                }
            }
        private void menuItem1_Click(object sender, EventArgs e)
            {
            Close();
            }
        private void frmAbout_Paint(object sender, PaintEventArgs e)
        {
            // The gradient is filled over the client area of an off-screen bitmap the size of the
            // form, then copied in one draw. The bitmap and its Graphics are freed before the text
            // is drawn.
            Bitmap offScreenBitmap = new Bitmap(this.Width, this.Height);
            Graphics offScreenGraphics = Graphics.FromImage(offScreenBitmap);

            GradientFill.Fill(offScreenGraphics, this.ClientRectangle, Color.Blue, Color.Black, GradientFill.FillDirection.TopToBottom);
            e.Graphics.DrawImage(offScreenBitmap, 0, 0);
            offScreenGraphics.Dispose();
            offScreenBitmap.Dispose();

            Font titleFont = new Font("Garamond", 18, FontStyle.Regular);
            Font fontSmall = new Font("Garamond", 12, FontStyle.Regular);
            Font verySmallFont = new Font("Tahoma,", 9, FontStyle.Regular);
            // Two fixed layouts. The larger display places lines lower, for example the version
            // line at y 495 instead of 195.
            if (NewDisplay)
                {
                e.Graphics.DrawString("Sink My Ships", titleFont, Brushes.White, 0, 10);
                e.Graphics.DrawString("http://www.pocketgames.example", verySmallFont, Brushes.White, 0, 275);
                e.Graphics.DrawString("Version 2.0", verySmallFont, Brushes.White, 0, 495);
                e.Graphics.DrawString("Developed by:  Alex Harbor", fontSmall, Brushes.White, 0, 153);
                }
            else
                {
                e.Graphics.DrawString("Sink My Ships", titleFont, Brushes.White, 0, 10);
                e.Graphics.DrawString("Developed by:  Alex Harbor", fontSmall, Brushes.White, 0, 53);
                e.Graphics.DrawString("eMail: alex.harbor@mail.example", verySmallFont, Brushes.White, 0, 88);
                e.Graphics.DrawString("Version 2.0", verySmallFont, Brushes.White, 0, 195);
                e.Graphics.DrawString("http://www.pocketgames.example", verySmallFont, Brushes.White, 0, 123);
                }
            // Fonts are created and disposed on every paint.
            titleFont.Dispose();
            fontSmall.Dispose();
            verySmallFont.Dispose();
        }

        private void menuItem1_Click_1(object sender, EventArgs e)
        {
            // Yes is the result a caller receives from ShowDialog once this form closes.
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        private void frmAbout_Load(object sender, EventArgs e)
            {
                if(SoundOn)
                    sndIntro.Play();
            }

        protected override void Dispose(bool disposing)
            {
            if (disposing && (components != null))
                {
                components.Dispose();
                }
            if (disposing)
                {
                // The resource stream is disposed before the player that reads it.
                sndIntro.Stream.Dispose();
                sndIntro.Dispose();
                }
            base.Dispose(disposing);
            }

        private void InitializeComponent()
            {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAbout));
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "Close";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click_1);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(142, 165);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(98, 103);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // frmAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.pictureBox1);
            this.Menu = this.mainMenu1;
            this.Name = "frmAbout";
            this.Text = "About";
            this.Load += new System.EventHandler(this.frmAbout_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmAbout_Paint);
            this.ResumeLayout(false);
            }
        
    }
}
