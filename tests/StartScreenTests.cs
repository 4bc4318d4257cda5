/*
 * Tests the configuration file and the start, about and base screens. The checks cover switches
 * saved as 1 or 0 and read back, the product key check, the start screen's button layout and Exit,
 * check boxes saving on each click, the about screen's picture and close menu, and the LED blink
 * on closing with vibrate on. Each test first writes its switches through SaveSwitches, so the
 * screens start from known settings.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SinkMyShips;
using Xunit;

// The forms share one configuration file and one display, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SinkMyShips.Tests
{
    public class StartScreenTests
    {
        /// <summary>
        /// Replaces the form's settings with a fresh Configuration holding only these two switches
        /// and writes it, so the file matches before a screen is shown.
        /// </summary>
        private static void SaveSwitches(BaseClass form, bool vibrate, bool sound)
        {
            form.MyConfig = new Configuration();
            form.MyConfig.Vibrate = vibrate;
            form.MyConfig.Sound = sound;
            form.WriteConfiguration(form.MyConfig);
        }

        private static string ConfigurationText(BaseClass form)
        {
            // Every form reads and writes this same file in CurrentApplicationPath.
            return File.ReadAllText(Path.Combine(form.CurrentApplicationPath, "Configuration.xml"));
        }

        [Fact]
        public void ConfigurationRoundTripsTheSwitches()
        {
            BaseClass form = new BaseClass();
            // A freshly generated key, so the round trip passes only if the key itself was saved
            // and read back.
            Guid key = Guid.NewGuid();
            form.MyConfig = new Configuration();
            form.MyConfig.Vibrate = true;
            form.MyConfig.Sound = false;
            form.MyConfig.VibrateTime = 250;
            form.MyConfig.Key = key;
            form.WriteConfiguration(form.MyConfig);

            string text = ConfigurationText(form);
            // Booleans are stored as 1 and 0, and numbers as their decimal text.
            Assert.Contains("<Vibrate>1</Vibrate>", text);
            Assert.Contains("<Sound>0</Sound>", text);
            Assert.Contains("<VibrateTime>250</VibrateTime>", text);

            // Reads the file back into MyConfig, where each saved value is checked.
            form.LoadConfiguration();
            Assert.True(form.MyConfig.Vibrate);
            Assert.False(form.MyConfig.Sound);
            Assert.Equal(key, form.MyConfig.Key);
            Assert.Equal(250, form.MyConfig.VibrateTime);
        }

        [Fact]
        public void ProductKeyRefusesAKeyNotItsOwn()
        {
            BaseClass form = new BaseClass();
            SaveSwitches(form, false, false);
            // A newly generated key is refused.
            Assert.False(form.ProductKey(Guid.NewGuid()));
        }

        [Fact]
        public void StartScreenLaysOutItsButtonsAndExitCloses()
        {
            frmStart start = new frmStart();
            // Saved before Show, so the screen loads with both switches off.
            SaveSwitches(start, false, false);
            start.Show();

            Assert.Contains(start.gfButton, start.Controls.OfType<GradientFilledButton>());
            Assert.Equal("New Game", start.gfButton.Text);
            Assert.Equal("Exit", start.gfButtonEnd.Text);
            // The button width depends on NewDisplay: 300 with it, 150 without.
            Assert.Equal(start.NewDisplay ? 300 : 150, start.gfButton.Width);
            Assert.Equal(start.gfButton.Left, start.gfButtonEnd.Left);
            // Exit sits directly under New Game, left-aligned with it.
            Assert.Equal(start.gfButton.Bottom, start.gfButtonEnd.Top);

            // Closing a form that was shown with Show disposes it, which is what IsDisposed
            // confirms.
            start.gfButtonEnd_Click(start.gfButtonEnd, EventArgs.Empty);
            Assert.True(start.IsDisposed);
        }

        [Fact]
        public void ClickingASwitchSavesIt()
        {
            frmStart start = new frmStart();
            SaveSwitches(start, false, true);
            start.Show();
            // Found by name, since the screen has two check boxes.
            CheckBox sound = start.Controls.OfType<CheckBox>().Single(c => c.Name == "chkBoxSound");
            CheckBox vibrate = start.Controls.OfType<CheckBox>().Single(c => c.Name == "chkBoxVibrate");
            // OnClick is protected; invoking it toggles a check box the way a tap does.
            MethodInfo onClick = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);

            // Both boxes start checked; a click clears the box and saves 0.
            onClick.Invoke(sound, new object[] { EventArgs.Empty });
            Assert.Contains("<Sound>0</Sound>", ConfigurationText(start));
            onClick.Invoke(vibrate, new object[] { EventArgs.Empty });
            Assert.Contains("<Vibrate>0</Vibrate>", ConfigurationText(start));
            // A third click re-checks vibrate; reloading shows it saved as on while sound stays
            // off.
            onClick.Invoke(vibrate, new object[] { EventArgs.Empty });
            start.LoadConfiguration();
            Assert.True(start.MyConfig.Vibrate);
            Assert.False(start.MyConfig.Sound);
            start.Dispose();
        }

        [Fact]
        public void AboutShowsItsPictureAndCloseMenuClosesIt()
        {
            // The start sound is embedded in the assembly under the name SinkMyShips.begin.wav.
            Assert.NotNull(typeof(frmAbout).Assembly.GetManifestResourceStream("SinkMyShips.begin.wav"));
            frmAbout about = new frmAbout();
            SaveSwitches(about, false, false);
            about.Show();
            Assert.NotNull(about.Controls.OfType<PictureBox>().Single().Image);

            // The first menu item closes the screen with DialogResult Yes, and the form ends up
            // disposed.
            about.Menu.MenuItems[0].PerformClick();
            Assert.Equal(DialogResult.Yes, about.DialogResult);
            Assert.True(about.IsDisposed);
        }

        [Fact]
        public void ClosingAScreenBlinksLedOneOnlyWithVibrateOn()
        {
            TextWriter console = Console.Out;
            // LED changes are written to the console, so capturing it records each one.
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                BaseClass quiet = new BaseClass();
                SaveSwitches(quiet, false, false);
                quiet.Show();
                quiet.Close();
                // With vibrate off, closing prints nothing.
                Assert.Equal("", output.ToString());

                BaseClass form = new BaseClass();
                SaveSwitches(form, true, false);
                form.Show();
                form.Close();
            }
            finally
            {
                // Restored even if an assertion fails, so later tests write to the real console.
                Console.SetOut(console);
            }
            // Only the second form blinks: LED 1 on, then off.
            Assert.Equal("LED 1: On" + Environment.NewLine + "LED 1: Off" + Environment.NewLine, output.ToString());
        }
    }
}
