/*
 * Reads the embedded logo, shows it in a splash form, and opens the Start form when the splash
 * raises AvviaMain. Application.Run ties the message loop to the splash form, not to Start.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Ignaz.SplashForm;
using ShortCutCreator;

namespace SmartDeviceProject1
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary> 
        [MTAThread]
        static void Main()
        {
            // Carico il logo dalla rsorsa interna
            Stream ingaz = Assembly.GetExecutingAssembly().GetManifestResourceStream("ShortCutCreator." + "logo.png");
            // The resource name must match the embedded file exactly. Otherwise the stream is null
            // and the Bitmap constructor throws.
            Bitmap bitmap = new Bitmap(ingaz);

            // Passo le immagini al Form
            FormSplash fs = new FormSplash(bitmap, 1000);
            fs.LarghezzaQVGA = 128;
            fs.LarghezzaVGA = 128;
            fs.LunghezzaQVGA = 128;
            fs.LunghezzaVGA = 128;

            // Subscribed before Run, so the handler is in place whenever the splash raises the
            // event.
            fs.AvviaMain += new EventHandler(formavvio_AvviaMain);
            System.Windows.Forms.Application.Run(fs);
        }

        static void formavvio_AvviaMain(object sender, EventArgs e)
        {
            // Start is shown modelessly, so control returns to the message loop that
            // Application.Run started for fs.
            Start start = new Start();
            start.Show();
        }
 
    }
}
