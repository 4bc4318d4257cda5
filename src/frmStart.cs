/*
 * Runs the start screen. On load it calls LoadConfiguration and builds two gradient buttons,
 * centred for the screen size. Each paint draws a gradient background and a title. The Sound and
 * Vibrate checkboxes each reload the configuration, change one flag and write it back. New Game
 * saves both flags, plays an embedded intro sound if sound is checked, and opens frmMain modally.
 * Exit closes the form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Media;
using System.Reflection;
using System.IO;

namespace SinkMyShips
{
    public partial class frmStart : BaseClass
    {
        private System.ComponentModel.IContainer components = null;
        private MainMenu mainMenu1;
        /// <summary>
        /// Stays 0 until GetWorkingSpace runs, and NewDisplay calls it on every read.
        /// </summary>
        private int _myWorkingSpaceHeight = 0;

        public int MyWorkingSpaceHeight
        {
            get { return _myWorkingSpaceHeight; }
            set { _myWorkingSpaceHeight = value; }
        }


        private int _myWorkingSpaceWidth = 0;

        public int MyWorkingSpaceWidth
        {
            get { return _myWorkingSpaceWidth; }
            set { _myWorkingSpaceWidth = value; }
        }

        public GradientFilledButton gfButton = new GradientFilledButton();
        public GradientFilledButton gfButtonEnd = new GradientFilledButton();
        private CheckBox chkBoxSound;
        private CheckBox chkBoxVibrate;
        private MenuItem menuItem1;
        private MenuItem menuItem2;
        private SoundPlayer sndIntro;

        public frmStart()
        {
            InitializeComponent();
            Assembly asm = GetType().Assembly;
            // The sound comes from a resource embedded in the assembly. The name must match the
            // embedded resource exactly.
            Stream strmSound = asm.GetManifestResourceStream("SinkMyShips.begin.wav");
            sndIntro = new SoundPlayer(strmSound);
        }

        public void GetWorkingSpace()
        {
            Screen myScreen = Screen.PrimaryScreen;

            // WorkingArea leaves out any parts of the screen reserved by the system, so these
            // values can be smaller than the full screen.
            Rectangle myRect = myScreen.WorkingArea;

            MyWorkingSpaceHeight = myRect.Height;
            MyWorkingSpaceWidth = myRect.Width;
        }

        public bool NewDisplay
        {
            get
            {
                GetWorkingSpace();

                // Only a working area of exactly 480x588 counts. Any other size, such as 240x268,
                // gives false and the smaller layout.
                return (MyWorkingSpaceWidth == 480 && MyWorkingSpaceHeight == 588);
            }
        }
        private void frmStart_Paint(object sender, PaintEventArgs e)
        {
            // The gradient is drawn into an off-screen bitmap, which is then copied to the form in
            // a single DrawImage call.
            Bitmap _myBMP = new Bitmap(Width, Height);
            // Create a BMP of this form
            Graphics grBg = Graphics.FromImage(_myBMP);

            // The gradient runs from black at the top to blue at the bottom of the client area.
            GradientFill.Fill(grBg, ClientRectangle, Color.Black, Color.Blue,
                GradientFill.FillDirection.TopToBottom);

            e.Graphics.DrawImage(_myBMP, 0, 0);

            grBg.Dispose();
            _myBMP.Dispose();

            // The fonts are created on every paint and disposed at its end.
            Font titleFont = new Font("Garamond", 18, FontStyle.Regular);
            Font fontSmall = new Font("Garamond", 12, FontStyle.Regular);
            Font verySmallFont = new Font("Tahoma,", 9, FontStyle.Regular);

            if (NewDisplay)
            {
                e.Graphics.DrawString("Sink My Ships", titleFont, Brushes.White, 0, 10);
            }
            else
            {
                e.Graphics.DrawString("Sink My Ships", titleFont, Brushes.White, 0, 10);
            }

            titleFont.Dispose();
            fontSmall.Dispose();
            verySmallFont.Dispose();
        }

        public void gfButtonEnd_Click(Object sender, EventArgs e)
        {
            this.Close();
        }

        public void gfButton_Click(Object sender, EventArgs e)
        {
            // If sound is checked, the intro sound starts playing before the game form opens.
            if (chkBoxSound.Checked) sndIntro.Play();
            MyConfig.Vibrate = chkBoxVibrate.Checked;
            MyConfig.Sound = chkBoxSound.Checked;
            // The settings are written before frmMain opens.
            WriteConfiguration(MyConfig);

            frmMain _frmMain = new frmMain();
            vibrateMe();
            // ShowDialog blocks until frmMain closes, and then the form is disposed.
            _frmMain.ShowDialog();
            _frmMain.Dispose();
        }

        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.chkBoxSound = new System.Windows.Forms.CheckBox();
            this.chkBoxVibrate = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            this.mainMenu1.MenuItems.Add(this.menuItem2);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = " ";
            // 
            // menuItem2
            // 
            this.menuItem2.Text = "About";
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
            // 
            // chkBoxSound
            // 
            this.chkBoxSound.BackColor = System.Drawing.Color.Blue;
            this.chkBoxSound.Checked = true;
            this.chkBoxSound.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBoxSound.ForeColor = System.Drawing.Color.White;
            this.chkBoxSound.Location = new System.Drawing.Point(0, 248);
            this.chkBoxSound.Name = "chkBoxSound";
            this.chkBoxSound.Size = new System.Drawing.Size(100, 20);
            this.chkBoxSound.TabIndex = 2;
            this.chkBoxSound.Text = "Sound";
            this.chkBoxSound.Click += new System.EventHandler(this.chkBoxSound_Click);
            // 
            // chkBoxVibrate
            // 
            this.chkBoxVibrate.BackColor = System.Drawing.Color.Blue;
            this.chkBoxVibrate.Checked = true;
            this.chkBoxVibrate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBoxVibrate.ForeColor = System.Drawing.Color.White;
            this.chkBoxVibrate.Location = new System.Drawing.Point(140, 248);
            this.chkBoxVibrate.Name = "chkBoxVibrate";
            this.chkBoxVibrate.Size = new System.Drawing.Size(100, 20);
            this.chkBoxVibrate.TabIndex = 3;
            this.chkBoxVibrate.Text = "Vibrate";
            this.chkBoxVibrate.Click += new System.EventHandler(this.chkBoxVibrate_Click);
            // 
            // frmStart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.chkBoxVibrate);
            this.Controls.Add(this.chkBoxSound);
            this.Menu = this.mainMenu1;
            this.Name = "frmStart";
            this.Text = "Sink My Ships";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmStart_Paint);
            this.Load += new System.EventHandler(this.frmStart_Load);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The null check is needed because components may never have been created.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
        
            base.Dispose( disposing );
        }

        private void frmStart_Load(object sender, EventArgs e)
        {
            LoadConfiguration();
            
            // The instances from the field initializers are replaced here.
            gfButton = new GradientFilledButton();
            gfButton.Name = "gfButton";

            if (NewDisplay)
            {
                gfButton.Size = new Size(300,100);
            }
            else
            {
                gfButton.Size = new Size(150, 50);
            }
            gfButton.TabIndex = 1;
            gfButton.Text = "New Game";
            gfButton.Click += new EventHandler(gfButton_Click);

            // For a 240x268 client area and a 150x50 button, the button is centred at (45,109).
            Point pt = new Point((ClientSize.Width - gfButton.Width) / 2,
                (ClientSize.Height - gfButton.Height) / 2);

            gfButton.Location = pt;

            gfButton.StartColor = Color.SlateBlue;
            gfButton.EndColor = Color.LightCyan;
            gfButton.FillDirection = GradientFill.FillDirection.LeftToRight;
            Controls.Add(gfButton);

            gfButtonEnd = new GradientFilledButton();
            gfButtonEnd.Name = "gfButtonEnd";

            if (NewDisplay)
            {
                gfButtonEnd.Size = new Size(300, 100);
            }
            else
            {
                gfButtonEnd.Size = new Size(150, 50);
            }
            gfButtonEnd.TabIndex = 2;
            gfButtonEnd.Text = "Exit";
            gfButtonEnd.Click += new EventHandler(gfButtonEnd_Click);

            // The Exit button sits directly below New Game, at (45,159) in that example.
            Point pt2 = new Point(gfButton.Left, gfButton.Top + gfButton.Height);
            gfButtonEnd.Location = pt2;

            gfButtonEnd.StartColor = Color.LightCyan;
            gfButtonEnd.EndColor = Color.SlateBlue;
            gfButtonEnd.FillDirection = GradientFill.FillDirection.TopToBottom;
            Controls.Add(gfButtonEnd);

        }

        private void menuItem2_Click(object sender, EventArgs e)
        {
            // The About form is shown modally and disposed after it closes.
            frmAbout _frmAbout = new frmAbout();
            vibrateMe();
            _frmAbout.ShowDialog();
            _frmAbout.Dispose();
        }

        private void chkBoxSound_Click(object sender, EventArgs e)
        {
            // The configuration is reloaded first, then only Sound is changed before it is written
            // back.
            LoadConfiguration();
            MyConfig.Sound = chkBoxSound.Checked;
            WriteConfiguration(MyConfig);
        }

        private void chkBoxVibrate_Click(object sender, EventArgs e)
        {
            // The configuration is reloaded first, then only Vibrate is changed before it is
            // written back.
            LoadConfiguration();
            MyConfig.Vibrate = chkBoxVibrate.Checked;
            WriteConfiguration(MyConfig);
        }

    }
}
