using System;
using System.Windows.Forms;
using SmartDeviceProject1;

namespace ShortCutCreator
{
    /// <summary>
    /// Picks where the programs are looked for: the device or the storage card.
    /// </summary>
    public partial class Start : Form
    {
        public Start()
        {
            InitializeComponent();
        }

        private void menuItem1_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// The hidden splash holds the message loop, so closing Start has to end it.
        /// </summary>
        private void Start_Closed(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void menuItem3_Click(object sender, EventArgs e)
        {
            new Main(Root.Device).Show();
        }

        private void menuItem4_Click(object sender, EventArgs e)
        {
            new Main(Root.Storage).Show();
        }
    }
}
