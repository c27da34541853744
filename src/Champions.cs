/*
 * Builds a fixed catalog of champions and their skins. The Champions constructor calls AddChampion
 * for each champion that belongs in List, and NewChampion for links that are reached only through
 * another champion's Secondary. It then calls AddSkin once per skin, in order. A skin's position
 * in Skins is its index: AddSkin puts that index into the image paths, and Selected refers to it.
 * So a chain's links list their skins in the same order, eight each for Annie, Tibbers and Annie's
 * particles. Each default item id given here is a key of the Items table.
 */
using System.Collections.Generic;

namespace SkinSelect
{
    /// <summary>
    /// One selectable look of a champion or of a chain link; its position in its owner's Skins list
    /// is its index.
    /// </summary>
    public class Skin
    {
        public string Name;
        /// <summary>
        /// The skin's files under the champion's folder, index-aligned with skin 0's: file n
        /// replaces skin 0's file n. "name|folder" unpacks name into Game\folder instead.
        /// </summary>
        public List<string> Files = new List<string>();
        /// <summary>
        /// The preview image.
        /// </summary>
        public string Image;
        /// <summary>
        /// The splash image path, built by AddSkin like Image but with "_Splash_" before the index.
        /// </summary>
        public string Background;
    }

    public class Champion
    {
        public string Name;
        /// <summary>
        /// The champion's folder under DATA\Characters, or the particle folder's name for a
        /// particle link.
        /// </summary>
        public string Path;
        /// <summary>
        /// Set from AddChampion's isNew; in this catalog only Orianna and Wukong have it.
        /// </summary>
        public bool New;
        /// <summary>
        /// The applied skin's index; 0 is the default.
        /// </summary>
        public int Selected;
        /// <summary>
        /// Filled only through AddSkin, which appends, so a skin's index here is the number in its
        /// image file names.
        /// </summary>
        public List<Skin> Skins = new List<Skin>();
        /// <summary>
        /// The next link of the champion's chain, whose skins go along with the champion's, or
        /// null.
        /// </summary>
        public Champion Secondary;
        /// <summary>
        /// The .inibin's file name after the champion's folder, beginning with '\'.
        /// </summary>
        public string iniBin;
        /// <summary>
        /// Six empty slots until AddChampion replaces the whole array with its items argument;
        /// chain links keep the six nulls.
        /// </summary>
        public string[] defaultItems = new string[6];
        /// <summary>
        /// Starts as six null strings; Champions does not fill it.
        /// </summary>
        public string[] recommendedItems = new string[6];
    }

    /// <summary>
    /// The champion catalog, in the order the list shows it.
    /// </summary>
    public class Champions
    {
        /// <summary>
        /// Holds only champions added through AddChampion, in call order: Annie, Ashe, Dr. Mundo,
        /// Master Yi, Nunu, Orianna, Twisted Fate, Wukong.
        /// </summary>
        public List<Champion> List = new List<Champion>();

        /// <summary>
        /// Prefixes for the image paths. AddSkin joins them to ch.Path with no separator in
        /// between, so each must end in one.
        /// </summary>
        string LoLPath;
        string imgPath;

        /// <summary>
        /// particles becomes the Path of the Annie Particles link, so that link's skin image paths
        /// are built from it too.
        /// </summary>
        public Champions(string LoLPath, string imgPath, string particles)
        {
            this.LoLPath = LoLPath;
            this.imgPath = imgPath;

            // Annie's skins go along with Tibbers' and with her particles.
            Champion annie = AddChampion("Annie", "Annie", false, "1056", "3020", "3027", "3089", "3135", "3001");
            // Only Frostfire and FrankenTibbers also list a third file, an idle animation; the
            // other skins name just a texture and a mesh.
            AddSkin(annie, "Classic", "Annie.dds", "Annie.skn", @"Animations\Annie_Idle1.anm");
            AddSkin(annie, "Goth Annie", "Annie_Goth.dds", "Annie_Goth.skn");
            AddSkin(annie, "Red Riding Annie", "Annie_RedRiding.dds", "Annie_RedRiding.skn");
            AddSkin(annie, "Annie in Wonderland", "Annie_Wonderland.dds", "Annie_Wonderland.skn");
            AddSkin(annie, "Prom Queen Annie", "Annie_PromQueen.dds", "Annie_PromQueen.skn");
            AddSkin(annie, "Frostfire Annie", "Annie_Frostfire.dds", "Annie_Frostfire.skn", @"Animations\Annie_Frostfire_Idle1.anm");
            AddSkin(annie, "Reverse Annie", "Annie_Reverse.dds", "Annie_Reverse.skn");
            AddSkin(annie, "FrankenTibbers Annie", "Annie_Franken.dds", "Annie_Franken.skn", @"Animations\Annie_Franken_Idle1.anm");

            // Built with NewChampion, so Tibbers is not in List and has no iniBin or default
            // items; its skins carry only a texture.
            Champion tibbers = NewChampion("Tibbers", "AnnieTibbers");
            AddSkin(tibbers, "Classic", "AnnieTibbers.dds");
            AddSkin(tibbers, "Goth Annie", "AnnieTibbers_Goth.dds");
            AddSkin(tibbers, "Red Riding Annie", "AnnieTibbers_RedRiding.dds");
            AddSkin(tibbers, "Annie in Wonderland", "AnnieTibbers_Wonderland.dds");
            AddSkin(tibbers, "Prom Queen Annie", "AnnieTibbers_PromQueen.dds");
            AddSkin(tibbers, "Frostfire Annie", "AnnieTibbers_Frostfire.dds");
            AddSkin(tibbers, "Reverse Annie", "AnnieTibbers_Reverse.dds");
            AddSkin(tibbers, "FrankenTibbers Annie", "AnnieTibbers_Franken.dds");
            // Each link's skin n has the same name as Annie's skin n, so one index selects
            // matching skins along the chain.
            annie.Secondary = tibbers;

            Champion annieParticles = NewChampion("Annie Particles", particles);
            AddSkin(annieParticles, "Classic", "Annie_Disintegrate_mis.troy", "Annie_Incinerate_cas.troy");
            // Skins with no files still take their place in the order, keeping the eight positions
            // aligned with Annie's; their Files list is empty.
            AddSkin(annieParticles, "Goth Annie");
            AddSkin(annieParticles, "Red Riding Annie");
            AddSkin(annieParticles, "Annie in Wonderland");
            AddSkin(annieParticles, "Prom Queen Annie");
            AddSkin(annieParticles, "Frostfire Annie", "Annie_Frostfire_Disintegrate_mis.troy", "Annie_Frostfire_Incinerate_cas.troy");
            // Names only the first of the two Classic particle files.
            AddSkin(annieParticles, "Reverse Annie", "Annie_Reverse_Disintegrate_mis.troy");
            AddSkin(annieParticles, "FrankenTibbers Annie");
            // Ends the chain; annieParticles.Secondary stays null.
            tibbers.Secondary = annieParticles;

            Champion ashe = AddChampion("Ashe", "Bowmaster", false, "1055", "3006", "3031", "3046", "3072", "3035");
            AddSkin(ashe, "Classic", "Bowmaster.dds", "Bowmaster.skn");
            AddSkin(ashe, "Freljord Ashe", "Bowmaster_Freljord.dds", "Bowmaster_Freljord.skn");
            AddSkin(ashe, "Sherwood Forest Ashe", "Bowmaster_Sherwood.dds", "Bowmaster_Sherwood.skn");
            AddSkin(ashe, "Woad Ashe", "Bowmaster_Woad.dds", "Bowmaster_Woad.skn");
            AddSkin(ashe, "Queen Ashe", "Bowmaster_Queen.dds", "Bowmaster_Queen.skn");

            Champion mundo = AddChampion("Dr. Mundo", "DrMundo", false, "1054", "3111", "3083", "3068", "3065", "3026");
            AddSkin(mundo, "Classic", "DrMundo.dds", "DrMundo.skn");
            AddSkin(mundo, "Toxic Dr. Mundo", "DrMundo_Toxic.dds", "DrMundo_Toxic.skn");
            AddSkin(mundo, "Mr. Mundoverse", "DrMundo_Mundoverse.dds", "DrMundo_Mundoverse.skn");
            AddSkin(mundo, "Corporate Mundo", "DrMundo_Corporate.dds", "DrMundo_Corporate.skn");

            Champion yi = AddChampion("Master Yi", "MasterYi", false, "1055", "3006", "3078", "3031", "3072", "3046");
            AddSkin(yi, "Classic", "MasterYi.dds", "MasterYi.skn");
            AddSkin(yi, "Assassin Master Yi", "MasterYi_Assassin.dds", "MasterYi_Assassin.skn");
            AddSkin(yi, "Chosen Master Yi", "MasterYi_Chosen.dds", "MasterYi_Chosen.skn");
            AddSkin(yi, "Ionia Master Yi", "MasterYi_Ionia.dds", "MasterYi_Ionia.skn");

            Champion nunu = AddChampion("Nunu", "Yeti", false, "1054", "3158", "3110", "3068", "3065", "3026");
            AddSkin(nunu, "Classic", "Yeti.dds", "Yeti.skn");
            AddSkin(nunu, "Sasquatch Nunu", "Yeti_Sasquatch.dds", "Yeti_Sasquatch.skn");
            AddSkin(nunu, "Workshop Nunu", "Yeti_Workshop.dds", "Yeti_Workshop.skn");
            AddSkin(nunu, "Grungy Nunu", "Yeti_Grungy.dds", "Yeti_Grungy.skn");

            Champion orianna = AddChampion("Orianna", "Orianna", true, "1056", "3020", "3027", "3089", "3135", "3152");
            AddSkin(orianna, "Classic", "Orianna.dds", "Orianna.skn");
            AddSkin(orianna, "Gothic Orianna", "Orianna_Gothic.dds", "Orianna_Gothic.skn");
            AddSkin(orianna, "Sewn Chaos Orianna", "Orianna_SewnChaos.dds", "Orianna_SewnChaos.skn");

            // PAX's texture is stored under its own name and unpacked through the "name|folder" form.
            Champion tf = AddChampion("Twisted Fate", "CardMaster", false, "1056", "3020", "3100", "3089", "3135", "3001");
            AddSkin(tf, "Classic", "CardMaster.dds", "CardMaster.skn");
            AddSkin(tf, "PAX Twisted Fate", @"CardMaster_PAX.dds|DATA\Characters\CardMaster", "CardMaster_PAX.skn");
            AddSkin(tf, "Jack of Hearts", "CardMaster_JackOfHearts.dds", "CardMaster_JackOfHearts.skn");
            AddSkin(tf, "The Magnificent Twisted Fate", "CardMaster_Magnificent.dds", "CardMaster_Magnificent.skn");
            AddSkin(tf, "Tango Twisted Fate", "CardMaster_Tango.dds", "CardMaster_Tango.skn");
            AddSkin(tf, "High Noon Twisted Fate", "CardMaster_HighNoon.dds", "CardMaster_HighNoon.skn");

            Champion wukong = AddChampion("Wukong", "MonkeyKing", true, "1055", "3047", "3078", "3134", "3031", "3026");
            AddSkin(wukong, "Classic", "MonkeyKing.dds", "MonkeyKing.skn");
            AddSkin(wukong, "Volcanic Wukong", "MonkeyKing_Volcanic.dds", "MonkeyKing_Volcanic.skn");
            AddSkin(wukong, "General Wukong", "MonkeyKing_General.dds", "MonkeyKing_General.skn");
        }

        /// <summary>
        /// A champion of the list, with its default items.
        /// </summary>
        Champion AddChampion(string name, string path, bool isNew, params string[] items)
        {
            // NewChampion sets only Name and Path; the steps below set a list champion apart from
            // a chain link.
            Champion ch = NewChampion(name, path);
            ch.New = isNew;
            // For path "Bowmaster" this gives "\Bowmaster.inibin"; the leading '\' joins it to the
            // champion's folder.
            ch.iniBin = @"\" + path + ".inibin";
            // Stores the params array itself rather than filling the existing six slots; every
            // call here passes six ids.
            ch.defaultItems = items;
            List.Add(ch);
            return ch;
        }

        /// <summary>
        /// A champion outside the list: a link of another champion's chain.
        /// </summary>
        Champion NewChampion(string name, string path)
        {
            // Nothing is added to List here; AddChampion adds the result, while a chain link is
            // attached through Secondary.
            Champion ch = new Champion();
            ch.Name = name;
            ch.Path = path;
            return ch;
        }

        void AddSkin(Champion ch, string name, params string[] files)
        {
            Skin skin = new Skin();
            skin.Name = name;
            // With no file arguments, files is an empty array, leaving Files empty.
            skin.Files.AddRange(files);
            // ch.Skins.Count before the Add below is this skin's index. Annie's third skin, Red
            // Riding Annie, gets Annie_2.jpg here and Annie_Splash_2.jpg below, both after LoLPath
            // and imgPath.
            skin.Image = LoLPath + imgPath + ch.Path + "_" + ch.Skins.Count + ".jpg";
            skin.Background = LoLPath + imgPath + ch.Path + "_Splash_" + ch.Skins.Count + ".jpg";
            // Appending last keeps Count equal to the index used above; appending first would
            // shift every image number up by one.
            ch.Skins.Add(skin);
        }
    }
}
