/*
 * Lists program exe files as checkbox items and creates Windows shortcuts for the checked ones in
 * a folder the user picks from the menu. The constructor fills kListControl1 from the Program*
 * folder of either the storage card or the device root, depending on the Root value. Main_Load
 * then builds the ShortCut submenu from Startup, StartMenu and each StartMenu subfolder, and
 * records the subfolders in percorsi. A click on any of these entries turns its caption back into
 * a folder path and calls CreaShortCut for each checked item.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Ignaz.Tools.Utility;
using MichyPrima.ManilaDotNetSDK;

namespace SmartDeviceProject1
{
    public enum Root
    {
        Storage,
        Device
    }


    public partial class Main : Form
    {

        /// <summary>
        /// Maps a StartMenu subfolder's caption (its last path segment) to its full path.
        /// Dictionary.Add throws if two subfolders give the same caption.
        /// </summary>
        private Dictionary<string, string> percorsi = new Dictionary<string, string>();

        public Main(Root tipoComando)
        {
            // Must run first: it creates kListControl1, which RootDevice and RootStorage then
            // fill.
            InitializeComponent();            
            if(tipoComando == Root.Device)
            {
                this.RootDevice();
            }
            else
            {
                this.RootStorage();
            }
            
        }

        private void Main_Load(object sender, EventArgs e)
        {
            MenuItem startup = new MenuItem();
            startup.Text = this.getNomeCartella(Environment.GetFolderPath(Environment.SpecialFolder.Startup));
            startup.Click += new EventHandler(item_Click);
            this.menuItem2.MenuItems.Add(startup);

            MenuItem programmi =new MenuItem();
            programmi.Text = this.getNomeCartella(Environment.GetFolderPath(Environment.SpecialFolder.StartMenu));
            programmi.Click += new EventHandler(item_Click);
            this.menuItem2.MenuItems.Add(programmi);

            // Startup and StartMenu are not stored in percorsi, because item_Click finds them by
            // comparing captions. Only the subfolders need the lookup.
            foreach (string item in Utility.getSubDirectory(Environment.GetFolderPath(Environment.SpecialFolder.StartMenu)))
            {
                MenuItem submenu = new MenuItem();
                submenu.Text = this.getNomeCartella(item);
                this.percorsi.Add(this.getNomeCartella(item), item);
                submenu.Click += new EventHandler(item_Click);
                this.menuItem2.MenuItems.Add(submenu);
            }
        }

        /// <summary>
        /// Returns the text after the last backslash. For "\Windows\Start Menu" the last '\' is at
        /// 8, so pos is 9 and the result is "Start Menu". With no backslash, pos is 0 and the whole
        /// path comes back. A trailing backslash gives an empty string.
        /// </summary>
        private string getNomeCartella(string path)
        {
            int pos = path.LastIndexOf(@"\")+1;
            return path.Substring(pos, (path.Length - pos));
        }

        private void item_Click(object sender, EventArgs e)
        {
            String pathlink = "";
            // The cast holds because this handler is attached only to the MenuItems built in
            // Main_Load.
            MenuItem item = (MenuItem)sender;
            string text = item.Text;
            
            // The caption is compared with each special folder's name, Startup first. The
            // dictionary is used only when neither matches, and a missing key leaves pathlink null.
            if (this.getNomeCartella(Environment.GetFolderPath(Environment.SpecialFolder.Startup)) == text)
            {
                pathlink = Environment.GetFolderPath(Environment.SpecialFolder.Startup);
            }
            else
            {
                if (this.getNomeCartella(Environment.GetFolderPath(Environment.SpecialFolder.StartMenu)) == text)
                {
                    pathlink = Environment.GetFolderPath(Environment.SpecialFolder.StartMenu);
                }
                else
                {
                    this.percorsi.TryGetValue(text, out pathlink);
                }
            }

            // c counts only the links that CreaShortCut created.
            int c = 0;
            // Every item is cast to ManilaPanelCheckBoxItem, the only type RootStorage and
            // RootDevice add. SecondaryText holds the full exe path.
            for (int i = 0; i < this.kListControl1.Count; i++)
            {
                ManilaPanelCheckBoxItem tmp = (ManilaPanelCheckBoxItem)this.kListControl1[i];
                if (tmp.Checked)
                { 
                    if (this.CreaShortCut(pathlink, tmp.SecondaryText))
                        c++;
                }
            }
            MessageBox.Show(c + " shorcut created!");
        }
        
        private void AzzeraLista()
        {
            try
            {
                if (this.kListControl1 != null && this.kListControl1.Count > 0)
                {
                    // Removes from the last index down, so each removal leaves the indexes still
                    // to visit unchanged.
                    for (int i = this.kListControl1.Count - 1; i >= 0; i--)
                    {
                        this.kListControl1.RemoveItem(this.kListControl1[i]);
                    }
                }
            }
            catch(KeyNotFoundException){}
        }

        private void RootStorage()
        {
            // Gets an empty string when there is no storage card or it has no Program* folder.
            string card = Utility.TrovaStorageCard();
            string pathStorage = card == "" ? "" : Engine.GetInstance().TrovaDirProgrammi(card);
            
            // Passing true to CaricaFileExe hides exes that already have a link directly in
            // StartMenu. YIndex takes the running position 0, 1, 2 in the order the files come
            // back.
            int i = 0;
            foreach (string item in Engine.GetInstance().CaricaFileExe(pathStorage, true))
            {
                ManilaPanelCheckBoxItem panel;

                panel = new ManilaPanelCheckBoxItem();
                panel.MainText = Path.GetFileNameWithoutExtension(item);
                panel.SecondaryText = item;
                panel.YIndex = i;
                panel.ShowSeparator = true;
                
                i++;
                this.kListControl1.AddItem(panel);
            }
        }

        /// <summary>
        /// Same as RootStorage, except that the device root is passed to TrovaDirProgrammi without
        /// an empty check, and each item gets Height 100.
        /// </summary>
        private void RootDevice()
        {
            string path = Engine.GetInstance().TrovaDirProgrammi(Utility.TrovaRootDevice());
            
            int i = 0;
            foreach (string item in Engine.GetInstance().CaricaFileExe(path, true))
            {
                ManilaPanelCheckBoxItem panel;

                panel = new ManilaPanelCheckBoxItem();
                panel.MainText = Path.GetFileNameWithoutExtension(item);
                panel.Height = 100;
                panel.ShowSeparator = true;
                panel.SecondaryText = item;
                panel.YIndex = i;
                
                i++;
                this.kListControl1.AddItem(panel);

            }
        }

        private void menuItem1_Click(object sender, EventArgs e)
        {
            // The Back entry closes this form.
            base.Close();
        }

        private void menuItem2_Click(object sender, EventArgs e)
        {

        }
                        
        /// <summary>
        /// The link is named after the exe without its extension: for "\Program Files\App\app.exe"
        /// it is "app.lnk" inside cartella. An existing link of that name is left as it is, and
        /// false comes back.
        /// </summary>
        private bool CreaShortCut(string cartella, string exe)
        {
            string filename = Path.GetFileNameWithoutExtension(exe);

            if(!File.Exists(Path.Combine(cartella, filename + ".lnk")))
            {
                Utility.CreaShrtCut(Path.Combine(cartella, filename+".lnk"), exe);
                return true;
            }
            return false;
        }
    }
}
