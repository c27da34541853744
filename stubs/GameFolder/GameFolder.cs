// Stand-in for a League of Legends installation, which can't be had or run here. It writes a
// game folder that the program runs on, driven by the program's own catalogs (Champions, Items):
// Game\HeroPak_client.zip with every file the skins and their chains name (each entry's content
// is its own name, so an unpacked file shows which skin it came from) and every champion's
// .inibin holding its default items; a spare Game\HeroPak_client_US.zip and
// Game\DATA\Particles\Exclude.txt for the blood toggle; a preview and a background image for
// every skin, with the skin's name drawn on it; the menu background, the logo and every item icon.
// Usage: GameFolder.exe <folder>
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace SkinSelect
{
    public static class GameFolder
    {
        static void Main(string[] args)
        {
            Make(args[0]);
        }

        /// <summary>
        /// Writes the stand-in installation into folder, with every path in the case the program
        /// uses.
        /// </summary>
        public static void Make(string folder)
        {
            string lol = folder.TrimEnd('/', '\\') + Path.DirectorySeparatorChar;
            // The same image folder and particle link name that Form1 hands to Champions.
            Champions champions = new Champions(lol, @"Air\assets\images\champions\", "Particles");

            Directory.CreateDirectory(Local(lol + @"Game\DATA\Particles"));
            File.WriteAllText(Local(lol + @"Game\DATA\Particles\Exclude.txt"), "Exclude.txt");
            WriteArchive(champions, Local(lol + @"Game\HeroPak_client.zip"));
            File.Copy(Local(lol + @"Game\HeroPak_client.zip"), Local(lol + @"Game\HeroPak_client_US.zip"));

            foreach (Champion ch in champions.List)
            {
                for (int i = 0; i < ch.Skins.Count; i++)
                {
                    Picture(ch.Skins[i].Image, 128, 214, i, ch.Skins[i].Name);
                    Picture(ch.Skins[i].Background, 1093, 618, i, ch.Skins[i].Name);
                }
            }
            Picture(lol + @"Air\assets\images\backgrounds\pvp_landingBackground.jpg", 1093, 618, 0, "Stand-in game folder");
            Picture(lol + @"air\assets\images\chrome\logo\logo_512_lolFramedGlow.png", 512, 189, 1, "Logo");

            foreach (Item item in new Items().Dict.Values)
            {
                Picture(lol + @"air\assets\images\items\" + item.imgPath, 64, 64, 2, item.index);
            }
        }

        static void WriteArchive(Champions champions, string file)
        {
            HashSet<string> names = new HashSet<string>();
            using (ZipArchive zip = ZipFile.Open(file, ZipArchiveMode.Create))
            {
                foreach (Champion ch in champions.List)
                {
                    for (Champion c = ch; c != null; c = c.Secondary)
                    {
                        foreach (Skin skin in c.Skins)
                        {
                            foreach (string f in skin.Files)
                            {
                                string name = "DATA/Characters/" + c.Path + "/" + f.Split('|')[0];
                                if (c.Path == "Particles")
                                {
                                    name = "DATA/Particles/" + f;
                                }
                                name = name.Replace('\\', '/');
                                Entry(zip, names, name, Encoding.UTF8.GetBytes(name));
                            }
                        }
                    }
                    Entry(zip, names, "DATA/Characters/" + ch.Path + "/" + ch.iniBin.Substring(1), Inibin(ch.defaultItems));
                }
            }
        }

        static void Entry(ZipArchive zip, HashSet<string> names, string name, byte[] content)
        {
            if (names.Add(name))
            {
                using (Stream s = zip.CreateEntry(name).Open())
                {
                    s.Write(content, 0, content.Length);
                }
            }
        }

        /// <summary>
        /// A version 2 inibin with no string data whose first segment holds the six recommended
        /// item keys, filled by the program's own inibin.SetRecommendedItems.
        /// </summary>
        static byte[] Inibin(string[] items)
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            w.Write((byte)2);
            w.Write((ushort)0);
            w.Write((ushort)1);
            w.Write((ushort)6);
            for (uint k = 0; k < 6; k++)
            {
                w.Write(inibin.RecommendedItem1 + k);
            }
            for (int k = 0; k < 6; k++)
            {
                w.Write(0);
            }
            byte[] data = ms.ToArray();
            int[] ids = new int[6];
            for (int k = 0; k < 6; k++)
            {
                ids[k] = int.Parse(items[k]);
            }
            inibin.SetRecommendedItems(ids, data, 0, data.Length);
            return data;
        }

        static void Picture(string file, int width, int height, int shade, string text)
        {
            file = Local(file);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            using (Bitmap bmp = new Bitmap(width, height))
            using (Graphics g = Graphics.FromImage(bmp))
            using (Font font = new Font(FontFamily.GenericSansSerif, 11))
            {
                g.Clear(Color.FromArgb(30 + shade * 20 % 120, 40, 120 - shade * 10 % 80));
                g.DrawString(text, font, Brushes.White, new RectangleF(4, 4, width - 8, height - 8));
                bmp.Save(file, file.EndsWith(".png") ? ImageFormat.Png : ImageFormat.Jpeg);
            }
        }

        static string Local(string path)
        {
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }
    }
}
