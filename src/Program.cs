using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace SkinSelect
{
    public static class Program
    {
        /// <summary>
        /// The game folder, always ending in a separator, because Form1 appends relative paths
        /// such as @"Game\..." to it.
        /// </summary>
        public static string LoLPath;
        /// <summary>
        /// The settings file, beside the program.
        /// </summary>
        public static string iniFile = AppDomain.CurrentDomain.BaseDirectory + "SkinSelect.ini";
        /// <summary>
        /// The settings key that holds the game folder.
        /// </summary>
        public static string path = "LoLPath";
        /// <summary>
        /// The settings read at the start, or null when there is no settings file.
        /// </summary>
        public static Dictionary<string, string> cfg;
        public static string HeroClient = @"Game\HeroPak_client.zip";
        public static string version = "1.0";
        public static bool EnableSaveRecommendedItems = true;

        /// <summary>
        /// Reads the settings file and takes the game folder from it. Without one, the folder is
        /// asked for, and a cancelled dialog ends the program.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            cfg = ini.Read(iniFile);
            if (cfg != null && cfg.ContainsKey(path))
            {
                LoLPath = cfg[path];
            }
            else
            {
                FolderBrowserDialog dialog = new FolderBrowserDialog();
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                LoLPath = dialog.SelectedPath;
            }
            if (!LoLPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                LoLPath += Path.DirectorySeparatorChar;
            }

            Application.Run(new Form1());
        }
    }
}
