/*
 * Shows a splash image for a set time, then hands control on through AvviaMain. The constructor
 * stores the image and the delay. Load picks the VGA or QVGA size pair by the primary screen
 * width, centres the picture and starts the timer. The first tick stops the timer, hides the form
 * and raises the event. The four size properties are read only in Load, so they must be set before
 * the form is shown; left at 0 they leave the picture with no size.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ignaz.SplashForm
{
    /// <summary>
    /// Shows the logo centred for millisecondi, then raises AvviaMain once and hides itself; it
    /// stays open, so the message loop run on it goes on.
    /// </summary>
    public class FormSplash : Form
    {
        public event EventHandler AvviaMain;

        public int LarghezzaQVGA { get; set; }
        public int LunghezzaQVGA { get; set; }
        public int LarghezzaVGA { get; set; }
        public int LunghezzaVGA { get; set; }

        public FormSplash(Bitmap logo, int millisecondi)
        {
            InitializeComponent();
            this.pictureBox1.Image = logo;
            this.timer1.Interval = millisecondi;
        }

        private void FormSplash_Load(object sender, EventArgs e)
        {
            // Lo schermo VGA e' largo 480 pixel o piu'
            if (Screen.PrimaryScreen.Bounds.Width >= 480)
                this.pictureBox1.Size = new Size(this.LarghezzaVGA, this.LunghezzaVGA);
            else
                this.pictureBox1.Size = new Size(this.LarghezzaQVGA, this.LunghezzaQVGA);
            // With the 240x268 client area and a 200x100 picture, the picture lands at (20, 84).
            this.pictureBox1.Location = new Point((this.ClientSize.Width - this.pictureBox1.Width) / 2,
                (this.ClientSize.Height - this.pictureBox1.Height) / 2);
            this.timer1.Enabled = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Stopping the timer first makes this body run once, so AvviaMain is raised a single
            // time.
            this.timer1.Enabled = false;
            this.Hide();
            if (this.AvviaMain != null)
                this.AvviaMain(this, EventArgs.Empty);
        }

        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FormSplash
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.pictureBox1);
            this.Name = "FormSplash";
            this.Text = "ShortCut Creator";
            this.Load += new System.EventHandler(this.FormSplash_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Timer timer1;
    }
}
