using System;
using System.IO;

namespace Ignaz.Tools.Utility
{
    /// <summary>
    /// The device's folders and its shortcut files. DEVICE_ROOT and STORAGE_CARD, when set, point
    /// the device root and the storage card at folders of this machine.
    /// </summary>
    public static class Utility
    {
        /// <summary>
        /// The full paths of the folders directly inside cartella; none when cartella is "" or is no folder.
        /// </summary>
        public static string[] getSubDirectory(string cartella)
        {
            if (!Directory.Exists(cartella))
                return new string[0];
            return Directory.GetDirectories(Path.GetFullPath(cartella));
        }

        public static string TrovaRootDevice()
        {
            return Environment.GetEnvironmentVariable("DEVICE_ROOT") ?? @"\";
        }

        /// <summary>
        /// Windows Mobile marks a storage card as a Temporary folder under the root.
        /// </summary>
        public static string TrovaStorageCard()
        {
            string card = Environment.GetEnvironmentVariable("STORAGE_CARD");
            if (card != null)
                return card;
            foreach (string item in Directory.GetDirectories(TrovaRootDevice()))
            {
                if ((File.GetAttributes(item) & FileAttributes.Temporary) == FileAttributes.Temporary)
                    return item;
            }
            return "";
        }

        /// <summary>
        /// Writes the link as the device reads it: for \Windows\app.exe it holds 18#"\Windows\app.exe".
        /// </summary>
        public static void CreaShrtCut(string link, string target)
        {
            string percorso = "\"" + target + "\"";
            File.WriteAllText(link, percorso.Length + "#" + percorso);
        }
    }
}
