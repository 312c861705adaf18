using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Ignaz.Tools.Utility;

namespace SmartDeviceProject1
{
    /// <summary>
    /// A single shared instance, created on first GetInstance call.
    /// </summary>
    public class Engine
    {
        private static Engine _Instance = null;

        private Engine()
        {
            
        }

        public static Engine GetInstance()
        {
            if (_Instance == null)
                _Instance = new Engine();

            return _Instance;
        }

        /// <summary>
        /// Collects the exe files in each folder returned by getSubDirectory. With senzaShortcut
        /// set, an exe is skipped when a link with its name sits directly in the StartMenu folder,
        /// not in its subfolders.
        /// </summary>
        public List<string> CaricaFileExe(string cartella, bool senzaShortcut)
        {
            string startMenu = Environment.GetFolderPath(Environment.SpecialFolder.StartMenu);
            List<string> programsFinal = new List<string>();
            foreach (string item in Utility.getSubDirectory(cartella))
            {
               
                // Ricerca Programmi
                foreach (string exe in Directory.GetFiles(item, "*.exe"))
                {
                    string nome = Path.GetFileNameWithoutExtension(exe);
                    if (File.Exists(Path.Combine(startMenu, nome + ".lnk")) && senzaShortcut)
                        continue;
                    else
                        programsFinal.Add(exe);
                }
                
            }
            return programsFinal;
        }

        /// <summary>
        /// Returns the full path of the first "Program*" folder whose path contains "progr" in any
        /// case, or "" when none does.
        /// </summary>
        public string TrovaDirProgrammi(string cartella)
        {
            // La cartella di Programmi
            foreach (string item in Directory.GetDirectories(cartella, "Program*"))
            {
                if (item.ToLower().Contains("progr"))
                    return item;
            }
            return "";
        }
                
    }
}
