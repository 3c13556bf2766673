/*
 * Shows a small overlay window with a short text that hides itself again after about a second.
 * makeVisible sets the label, shows the window and resets a tick counter. A 500 ms
 * DispatcherTimer, started when the window loads, hides the window once that counter passes 1.
 * refreshSettings places the window in a work-area corner or a custom spot taken from saved
 * settings and applies the saved opacity and colors; it runs on load and can be called again
 * later.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using System.Drawing;

namespace ShortcutShow
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Created and started in Window_Loaded, so it stays null until the window has loaded.
        /// </summary>
        private DispatcherTimer dt;

        public string a { get; set; }

        private int ticks = 0; 

        public MainWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs every 500 ms. ticks counts them since the last makeVisible, so the window hides on the
        /// third tick, which comes 1 to 1.5 s after the text was shown depending on the timer
        /// phase.
        /// </summary>
        private void dt_Tick(object sender, EventArgs e)
        {
            // Once ticks reaches 2 it stops growing, so every later tick keeps the window hidden
            // until makeVisible resets it.
            if (ticks > 1)
                this.Visibility = Visibility.Hidden;
            else
                ticks++;
        }

        public void makeVisible(string text)
        {
            label1.Content = text;
            this.Visibility = Visibility.Visible;
            // Resetting the counter restarts the countdown, so calling this again while shown
            // keeps the window up longer.
            ticks = 0;
        }

        public void refreshSettings()
        {
            System.Windows.Rect WorkingArea = System.Windows.SystemParameters.WorkArea;

            this.Left = WorkingArea.Right - this.Width;
            this.Top = WorkingArea.Bottom - this.Height;

            // Any unrecognized value falls to default, bottom-right; for example, a work-area
            // right edge of 1920 and a width of 300 give Left 1620.
            String corner = global::ShortcutShow.Properties.Settings.Default.Corner;
            switch (corner) {
                case "DR": this.Left = WorkingArea.Right - this.Width; this.Top = WorkingArea.Bottom - this.Height;
                    break;
                // Left and top placements use an absolute 5, not the work area's own left or top
                // edge.
                case "DL": this.Left = 5; this.Top = WorkingArea.Bottom - this.Height; 
                    break;
                case "UR": this.Left = WorkingArea.Right - this.Width; this.Top = 5; 
                    break;
                case "UL": this.Left = 5; this.Top = 5;
                    break;
                case "CUSTOM": this.Left = global::ShortcutShow.Properties.Settings.Default.Left; 
                    this.Top = global::ShortcutShow.Properties.Settings.Default.Top;
                    break;

              default: this.Left = WorkingArea.Right - this.Width; this.Top = WorkingArea.Bottom - this.Height;
                    break;

            }
            this.Opacity = global::ShortcutShow.Properties.Settings.Default.Opacity;
            System.Drawing.Color backColor = global::ShortcutShow.Properties.Settings.Default.BackColor;
            // The settings hold System.Drawing colors, so each is rebuilt as a WPF color channel
            // by channel, alpha included.
            this.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(backColor.A, backColor.R, backColor.G, backColor.B));
            System.Drawing.Color fontColor = global::ShortcutShow.Properties.Settings.Default.FontColor;
            this.label1.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(fontColor.A, fontColor.R, fontColor.G, fontColor.B));

        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            refreshSettings();            

            dt = new DispatcherTimer();
            dt.Interval = new TimeSpan(0, 0, 0, 0, 500);
            dt.Start();
            // Attaching after Start loses no tick, because ticks run on this same UI dispatcher
            // and cannot fire while this method runs.
            dt.Tick += new EventHandler(dt_Tick);

           
        }
    }
}
