/*
 * Main window of a Windows Forms tool that chooses, per champion, which skin's files are taken
 * from the zip archive at LoLPath + HeroClient and written into a copy under the Game folder, each
 * renamed to the matching default-skin file. It also edits six recommended item ids per champion.
 * Champions fill listBox1 in the order of Champions.List, so listBox1.SelectedIndex is used
 * throughout as an index into that list. The eight picture boxes and their labels each show one
 * skin, and a click applies that skin through ExtractSkin or ResetSkin. ReadIni loads the saved
 * state from Program.cfg in the constructor, and WriteIni saves it when the form closes. A second
 * view, built by InitItemForm the first time it is opened, shows an item grid filtered by stat
 * check boxes and six slots that are edited by clicking and can be written into a champion's
 * extracted inibin.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.IO.Compression;

namespace SkinSelect
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// IsProcessOpen matches this as a substring of running process names. ClickChamp and the
        /// reset, random, test and blood handlers show exeError and change nothing while such a
        /// process exists.
        /// </summary>
        const string exeName = "League of Legends";

        /// <summary>
        /// One generator for the whole life of the form, drawn from only by RandomizeAllSkins.
        /// </summary>
        Random rand = new Random();

        /// <summary>
        /// Install root taken from Program. Every path in this class is appended to it by plain
        /// string concatenation, so it has to end with a directory separator.
        /// </summary>
        string LoLPath = Program.LoLPath;
        string iniFile = Program.iniFile;

        /// <summary>
        /// Relative folders under LoLPath. Extracted files go to LoLPath + GamePath + their path
        /// inside the archive, so the Game folder mirrors the archive layout.
        /// </summary>
        string GamePath = @"Game\";
        string CharPath = @"DATA\Characters\";
        string ParticlePath = @"DATA\Particles\";

        /// <summary>
        /// Sentinel value of Champion.Path. A champion whose Path equals it is a particle set,
        /// looked up under ParticlePath instead of CharPath.
        /// </summary>
        string particles = "Particles";
        /// <summary>
        /// Archive path, relative to LoLPath, that ExtractSkin, ExtractInibin and ExtractAllInibins
        /// open. The blood toggle swaps which regional pack sits under this name.
        /// </summary>
        string HeroClient = Program.HeroClient;

        /// <summary>
        /// imgPath is handed to the Champions constructor for the skin pictures. itemPath is
        /// appended once to the path field by InitItemForm and is also used by the item test.
        /// </summary>
        string imgPath = @"Air\assets\images\champions\";
        string itemPath = @"\air\assets\images\items\";

        /// <summary>
        /// Shown in place of any skin action while IsProcessOpen(exeName) is true.
        /// </summary>
        string exeError = "Can't do that while League of Legends.exe is running!";

        /// <summary>
        /// Shared model. Its list order equals listBox1's item order, which is what lets
        /// listBox1.SelectedIndex index it directly.
        /// </summary>
        Champions Champions;
        /// <summary>
        /// -99 can never be a list index, so the first real selection always differs from it and
        /// loads its champion.
        /// </summary>
        int lastSelected = -99;
        /// <summary>
        /// True while the skin pictures are shown and false in the item view. SelectChamp and
        /// buttonItems_Click both branch on it.
        /// </summary>
        bool skinSelectView = true;
        /// <summary>
        /// Set at the end of InitItemForm. Until then the item controls do not exist, so
        /// SelectChamp skips updateRecommendedItems.
        /// </summary>
        bool itemFormHasInited = false;
        /// <summary>
        /// When false, UpdateBG leaves the background alone. buttonItems_Click clears it for the
        /// single SelectChamp call made while returning to the skin view.
        /// </summary>
        bool updateBGhack = true;
        /// <summary>
        /// Starts as the install root. InitItemForm appends itemPath, and from then on it is the
        /// folder item images are read from.
        /// </summary>
        string path = Program.LoLPath;
        /// <summary>
        /// Cleared by the Check All and Check None handlers so that the CheckedChanged events they
        /// set off do not each rebuild Included and redraw the grid.
        /// </summary>
        bool redraw = true;
        

        /// <summary>
        /// The order of steps matters: the designer controls must exist first, Champions must exist
        /// before ReadIni writes Selected and item arrays into it, and both control lists must be
        /// filled before HideShowSkinControls walks them.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            this.Text = this.Text + " " + Program.version;
            // Builds the champion list that every handler indexes. It must come before ReadIni,
            // which fills that list from the saved settings.
            Champions = new Champions(LoLPath, imgPath, particles);
            ReadIni();
            SetCheckBoxState();
            // The background and the logo are loaded only when the files exist; otherwise the
            // black back color and the empty logo box stay. The Replace turns the backslash-built
            // path into the platform separator before Bitmap opens it.
            if (File.Exists(this.LoLPath + @"Air\assets\images\backgrounds\pvp_landingBackground.jpg"))
            {
                this.BackgroundImage = new Bitmap((this.LoLPath + @"Air\assets\images\backgrounds\pvp_landingBackground.jpg").Replace('\\', Path.DirectorySeparatorChar));
            }
            if (File.Exists(this.LoLPath + @"air\assets\images\chrome\logo\logo_512_lolFramedGlow.png"))
            {
                pictureBoxLogo.Image = new Bitmap((this.LoLPath + @"air\assets\images\chrome\logo\logo_512_lolFramedGlow.png").Replace('\\', Path.DirectorySeparatorChar));
            }
            
            // Index i in both lists stands for skin i of the selected champion, so a champion can
            // show at most eight skins. Each designer handler pictureBoxN_* passes N-1 to keep
            // this mapping.
            pictureBoxes = new List<PictureBox>();
            pictureBoxes.Add(pictureBox1);
            pictureBoxes.Add(pictureBox2);
            pictureBoxes.Add(pictureBox3);
            pictureBoxes.Add(pictureBox4);
            pictureBoxes.Add(pictureBox5);
            pictureBoxes.Add(pictureBox6);
            pictureBoxes.Add(pictureBox7);
            pictureBoxes.Add(pictureBox8);

            labels = new List<Label>();
            labels.Add(label1);
            labels.Add(label2);
            labels.Add(label3);
            labels.Add(label4);
            labels.Add(label5);
            labels.Add(label6);
            labels.Add(label7);
            labels.Add(label8);

            // Items are added in list order with no sorting, which keeps list index and champion
            // index equal. The " (NEW)" suffix is what listBox1_DrawItem looks for to paint a name
            // red.
            foreach (Champion ch in Champions.List)
            {
                if (ch.New)
                {
                    listBox1.Items.Add(ch.Name + " (NEW)");
                }
                else
                {
                    listBox1.Items.Add(ch.Name);
                }
            }
            
            // Nothing is selected yet, so all skin pictures and captions start hidden.
            HideShowSkinControls(false);
        }

        /// <summary>
        /// Writes the files of skin number skin for champ, and for each champion linked through
        /// Secondary, under the matching skin 0 file names, then returns the skin files it could
        /// not find in the archive. With extract false it only searches, which is how
        /// buttonTest_Click makes its dry run. File i of the chosen skin pairs with file i of skin
        /// 0, so the two lists must be parallel.
        /// </summary>
        public List<string> ExtractSkin(Champion champ, int skin, bool extract)
        {
            // Collects the raw Files entries of the chosen skin that matched no archive entry.
            List<string> missing = new List<string>();

            // Runs before the archive is opened and whatever extract is. It deletes every skin
            // file the chain extracted earlier, so files of the previous skin do not stay behind
            // next to the new ones.
            ResetSkin(champ, false);

            // The central directory is read once and scanned from the start for every file, so the
            // work grows with files times entries. The archive stays open until the Close after
            // the loop.
            ZipStorer zip = ZipStorer.Open(LoLPath + HeroClient, FileAccess.Read);
            List<ZipStorer.ZipFileEntry> zipDir = zip.ReadCentralDir();

            Champion c = champ;

            bool found;
            // Walks champ and then each Secondary champion. Each one looks up its own Files for
            // the same skin index, so every linked champion needs at least skin + 1 skins.
            for (;c != null;c = c.Secondary)
            {
                for (int i = 0; i < c.Skins[skin].Files.Count; i++)
                {
                    found = false;

                    foreach (ZipStorer.ZipFileEntry entry in zipDir)
                    {
                        // Character files are looked up under CharPath + Path; particle sets only
                        // under ParticlePath.
                        if (c.Path != particles)
                        {
                            // An entry written as "source|folder" names an archive file under the
                            // champion's folder and a destination folder under Game. Example:
                            // "a.dds|X" with Path "Y" matches CharPath + "Y\a.dds" and is written
                            // into Game\X\ under skin 0's name at the same index.
                            if (c.Skins[skin].Files[i].IndexOf('|') > -1)
                            {
                                string[] arr = c.Skins[skin].Files[i].Split('|');
                                arr[0] = CharPath + c.Path + @"\" + arr[0];

                                // Archive names may use either separator, so the backslash form
                                // and the forward-slash form are both compared.
                                if (entry.FilenameInZip == arr[0] || entry.FilenameInZip == arr[0].Replace("\\", "/"))
                                {
                                    if (extract)
                                    {
                                        // The destination name comes from skin 0 at the same
                                        // index, not from the skin's own entry. That renaming is
                                        // what puts the chosen skin in place of the default files.
                                        zip.ExtractFile(entry, LoLPath + GamePath + arr[1] + @"\" + c.Skins[0].Files[i]);
                                    }
                                    found = true;
                                    break;
                                }
                            }

                            // Also reached when a piped entry did not match. The full string, pipe
                            // included, is then compared as an ordinary path.
                            string filePath = CharPath + c.Path + @"\" + c.Skins[skin].Files[i];

                            if (entry.FilenameInZip == filePath || entry.FilenameInZip == filePath.Replace("\\", "/"))
                            {

                                if (extract)
                                {
                                    // Same renaming into skin 0's file name, inside the champion's
                                    // folder under Game.
                                    zip.ExtractFile(entry, LoLPath + GamePath + CharPath + c.Path + @"\" + c.Skins[0].Files[i]);
                                }
                                found = true;
                                break;
                            }
                        }

                        else
                        {
                            // Particle entries carry no champion folder; each is relative to
                            // ParticlePath.
                            string filePath = ParticlePath + c.Skins[skin].Files[i];
                            if (entry.FilenameInZip == filePath || entry.FilenameInZip == filePath.Replace("\\", "/"))
                            {
                                if (extract)
                                {
                                    // Particle files land under Game + ParticlePath, again under
                                    // skin 0's name at the same index.
                                    zip.ExtractFile(entry, LoLPath + GamePath + ParticlePath + @"\" + c.Skins[0].Files[i]);
                                }
                                found = true;
                                break;
                            }
                        }
                    }
                    // Reported by its raw Files entry, pipe form included, so the caller sees what
                    // was listed rather than a full path.
                    if (!found)
                    {
                        missing.Add(c.Skins[skin].Files[i]);
                    }
                }
            }
            // Closed before the copy phase, which works only on files already written under Game.
            zip.Close();


            // The loop above left c null, so it is pointed back at the first champion before the
            // copy phase walks the chain again.
            c = champ;
            // A chosen skin with at most two files skips the copy phase.
            if (c.Skins[skin].Files.Count > 2)
            {
                // Findes hvad der skal kopieres over i alle skins
                List<int> cpyIndex = new List<int>();
                if (extract)
                {
                    for (int i = 1; i < c.Skins.Count; i++)
                    {
                        // Skin 0 and any skin with the same Name as the chosen one are never copy
                        // targets. Another skin becomes a target when the chosen skin has five or
                        // more files, or when that skin has fewer than three. Example: the chosen
                        // skin has 4 files and skin 2 has 6; 4 is below 5 and 6 is not below 3, so
                        // skin 2 is left alone.
                        if (c.Skins[i].Name != c.Skins[skin].Name)
                        {
                            if (c.Skins[skin].Files.Count >= 5 || c.Skins[i].Files.Count < 3)
                            {
                                cpyIndex.Add(i);
                            }
                        }
                    }

                    // For each target skin, every file just extracted under a skin 0 name is
                    // copied to the target skin's name at the same index, so that skin shows the
                    // chosen files too. Indexes run over the target skin's Files, so skin 0 needs
                    // at least as many entries.
                    for(;c != null;c = c.Secondary)
                    {
                        foreach (int i in cpyIndex)
                        {
                            for (int j = 0; j < c.Skins[i].Files.Count; j++)
                            {
                                if (c.Path != particles)
                                {
                                    try
                                    {
                                        // Source is the file ExtractSkin just wrote under skin 0's
                                        // name.
                                        string s = LoLPath + GamePath + CharPath + c.Path + @"\" + c.Skins[0].Files[j];
                                        // File.Copy without an overwrite flag fails when the
                                        // target already exists or the source was never extracted.
                                        // The failure is swallowed and the next file is tried.
                                        File.Copy(s, LoLPath + GamePath + CharPath + c.Path + @"\" + c.Skins[i].Files[j]);
                                    }
                                    catch (Exception)
                                    { }
                                }

                                else
                                {
                                    try
                                    {
                                        // The particle copy passes false explicitly, so an
                                        // existing target is likewise kept and the exception
                                        // swallowed.
                                        File.Copy(LoLPath + GamePath + ParticlePath + c.Skins[0].Files[j],
                                            LoLPath + GamePath + ParticlePath + c.Skins[i].Files[j], false);
                                    }
                                    catch (Exception)
                                    { }
                                }
                            }
                        }
                    }
                }
            }
            // Empty when every listed file was found for every champion in the chain.
            return missing;
        }

        /// <summary>
        /// Undoes ExtractSkin for champ and for each Secondary champion by deleting, from the Game
        /// copy, every file name that any of their skins lists, so both extracted and copied files
        /// go. With deleteFolder true it then tries to remove the Animations subfolder and the
        /// champion folder. Directory.Delete without recursion fails on a folder that is not empty,
        /// that failure is swallowed, and folders still holding other files stay.
        /// </summary>
        public void ResetSkin(Champion champ, bool deleteFolder)
        {

            for (;champ != null;champ = champ.Secondary)
            {
                // Checked first, so a champion whose Path is particles only reaches the particle
                // branch when no characters folder of that name exists under Game.
                if (Directory.Exists(LoLPath + GamePath + CharPath + champ.Path))
                {
                    foreach (Skin i in champ.Skins)
                    {
                        // Files of every skin are deleted, skin 0 names included, because those
                        // names carry the extracted replacements.
                        foreach (string s in i.Files)
                        {
                            string filename = LoLPath + GamePath + CharPath + champ.Path + @"\" + s;
                            if (File.Exists(filename))
                            {
                                // A locked or read-only file is skipped silently, and the loop
                                // goes on with the next name.
                                try
                                {
                                    File.Delete(filename);
                                }
                                catch (Exception)
                                { }
                            }
                        }
                    }

                    if (deleteFolder)
                    {
                        // Animations goes first, because a non-recursive delete of the champion
                        // folder fails while it still holds a subfolder.
                        if (Directory.Exists(LoLPath + GamePath + CharPath + champ.Path + @"\Animations"))
                        {
                            try
                            {
                                Directory.Delete(LoLPath + GamePath + CharPath + champ.Path + @"\Animations");
                            }
                            catch (Exception)
                            { }
                        }
                        try
                        {
                            Directory.Delete(LoLPath + GamePath + CharPath + champ.Path);
                        }
                        catch (Exception)
                        { }
                    }
                }

                else if (champ.Path == particles)
                {
                    foreach (Skin i in champ.Skins)
                    {
                        foreach (string s in i.Files)
                        {
                            // Particle files are deleted without an existence check; any exception
                            // is swallowed like the others.
                            string filename = LoLPath + GamePath + ParticlePath + s;

                            try
                            {
                                File.Delete(filename);
                            }
                            catch (Exception)
                            { }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Saves the game path, and the selected skin index and default items of every champion,
        /// with its recommended items where they differ from the defaults. Only the keys written
        /// here survive a save. Dictionary.Add throws if two champions share a Name.
        /// </summary>
        public void WriteIni()
        {
            // Keys are the champion Name plus a suffix. Program.path is the key for the install
            // root.
            Dictionary<string, string> dict = new Dictionary<string, string>();

            dict.Add(Program.path, LoLPath);
            foreach (Champion ch in Champions.List)
            {
                dict.Add(ch.Name + " Skin", ch.Selected.ToString());
                dict.Add(ch.Name + " DefaultItems", string.Join(",", ch.defaultItems));
                // The Items key is written only when the set differs from the defaults. For
                // champions without it, ReadIni falls back to resetItemsToDefault.
                if (!checkIfDefaultItems(ch))
                {
                    dict.Add(ch.Name + " Items", string.Join(",", ch.recommendedItems));
                }
            }

            // The whole dictionary is handed to ini.Write together with the file name from
            // Program.
            ini.Write(Program.iniFile, dict);
        }

        /// <summary>
        /// Copies saved state from Program.cfg into Champions.List: first each selected skin index,
        /// then the six default ids and the six recommended ids. It only fills the model and leaves
        /// the Game folder alone, so the extracted files are assumed to still match the saved
        /// selections.
        /// </summary>
        public void ReadIni()
        {
            for (int i = 0; i < Champions.List.Count; i++)
            {
                // A missing cfg or a missing key gives skin 0. Convert.ToInt32 throws on a value
                // that is not a number.
                if (Program.cfg != null && Program.cfg.ContainsKey(Champions.List[i].Name + " Skin"))
                {
                    Champions.List[i].Selected = Convert.ToInt32(Program.cfg[Champions.List[i].Name + " Skin"]);
                }
                else Champions.List[i].Selected = 0;
            }

            // Loads recommended items
            for (int i = 0; i < Champions.List.Count; i++)
            {
                string[] splitter = new string[] { ",", };
                if (Program.cfg != null && Program.cfg.ContainsKey(Champions.List[i].Name + " DefaultItems"))
                {
                    // RemoveEmptyEntries drops empty fields, so "a,,b" yields two ids. At least
                    // six must remain, or the copy loop below throws on the index.
                    string[] defaultItems = Program.cfg[Champions.List[i].Name + " DefaultItems"].Split(splitter, StringSplitOptions.RemoveEmptyEntries);

                    // Only the first six ids are kept; any further ones are ignored.
                    for (int x = 0; x < 6; x++)
                    {
                        Champions.List[i].defaultItems[x] = defaultItems[x];
                    }
                }

                // Defaults are loaded before this check, so when no Items key exists the fallback
                // copies the defaults just read, not whatever defaultItems held before.
                if (Program.cfg != null && Program.cfg.ContainsKey(Champions.List[i].Name + " Items"))
                {
                    string[] items = Program.cfg[Champions.List[i].Name + " Items"].Split(splitter, StringSplitOptions.RemoveEmptyEntries);

                    for (int x = 0; x < 6; x++)
                    {
                        Champions.List[i].recommendedItems[x] = items[x];
                    }
                }
                else
                {
                    resetItemsToDefault(Champions.List[i]);
                }
            }
        }

        /// <summary>
        /// Hides all eight pictures and captions, or shows one per skin of the selected champion
        /// and marks its selected skin as the sunken, disabled box. With no valid selection,
        /// showing brings back the logo instead. Showing does not hide boxes beyond the skin count,
        /// so it relies on an earlier hide.
        /// </summary>
        public void HideShowSkinControls(bool show)
        {
            if (!show)
            {
                foreach (PictureBox p in pictureBoxes)
                {
                    p.Visible = show;
                }
                foreach (Label l in labels)
                {
                    l.Visible = show;
                }
            }
            else 
            {
                if (IsSelectIndexValid())
                {
                    // Assumes Skins.Count is at most eight, the number of boxes.
                    for (int i = 0; i < Champions.List[listBox1.SelectedIndex].Skins.Count; i++)
                    {
                        pictureBoxes[i].Visible = true;
                        labels[i].Visible = true;
                    }
                    // Deaktiverer det valgte skin
                    pictureBoxes[Champions.List[listBox1.SelectedIndex].Selected].Enabled = false;
                    pictureBoxes[Champions.List[listBox1.SelectedIndex].Selected].BorderStyle = BorderStyle.Fixed3D;
                } else
                {
                    pictureBoxLogo.Show();
                }
            }
        }

        /// <summary>
        /// Shows champ in the current view. In the skin view it hides everything, re-enables the
        /// boxes, sets the background, loads one picture and caption per skin and marks the
        /// selected one. In the item view it only sets the background and fills the six slots. It
        /// reads only the model and never touches the Game folder.
        /// </summary>
        public void SelectChamp(Champion champ)
        {
            this.Cursor = Cursors.WaitCursor;

            if (skinSelectView)
            {
                HideShowSkinControls(false);

                // Re-enabling also clears every border, which removes the previous champion's
                // selected mark.
                enableAllButtons(true);

                int index = 0;
                UpdateBG(champ);

                foreach (Skin i in champ.Skins)
                {
                    // A missing image shows the bundled broken picture, so the slot still appears
                    // and can still be clicked.
                    if (File.Exists(i.Image))
                    {
                        pictureBoxes[index].Image = new Bitmap(i.Image.Replace('\\', Path.DirectorySeparatorChar));
                    }
                    else
                    {
                        pictureBoxes[index].Image = new Bitmap(SkinSelect.Properties.Resources.broken);
                    }
                    pictureBoxes[index].Visible = true;
                    labels[index].Text = i.Name;
                    labels[index].Visible = true;
                    index++;
                }

                // Deaktiverer det valgte skin
                pictureBoxes[champ.Selected].Enabled = false;
                pictureBoxes[champ.Selected].BorderStyle = BorderStyle.Fixed3D;

                // The slots exist only after InitItemForm, so they are refreshed here only once
                // the item view has been opened.
                if (itemFormHasInited) { updateRecommendedItems(champ); }
            }
            else
            {
                UpdateBG(champ);
                updateRecommendedItems(champ);
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Shows the background of the champion's currently selected skin, or the broken picture
        /// when that file is missing. Callers must set Selected before calling.
        /// </summary>
        public void UpdateBG(Champion champ)
        {
            if (updateBGhack)
            {
                if (File.Exists(champ.Skins[champ.Selected].Background))
                {
                    this.BackgroundImage = new Bitmap(champ.Skins[champ.Selected].Background.Replace('\\', Path.DirectorySeparatorChar));
                }
                else
                {
                    this.BackgroundImage = new Bitmap(SkinSelect.Properties.Resources.broken);
                }
            }
        }

        /// <summary>
        /// Enables or disables buttons on the form
        /// </summary>
        /// <param name="enable"></param>
        private void enableAllButtons(bool enable)
        {
            foreach (PictureBox p in pictureBoxes)
            {
                p.Enabled = enable;
                // Borders are cleared together with the enabling, so callers have to re-mark the
                // selected box afterwards.
                p.BorderStyle = BorderStyle.None;
            }

            buttonReset.Enabled = enable;
            buttonRandom.Enabled = enable;
            listBox1.Enabled = enable;
            buttonItems.Enabled = enable;
        }

        /// <summary>
        /// Applies skin i to the selected champion when no matching process runs. It sets Selected,
        /// changes the background, then extracts skin i, or for 0 removes the extracted files and
        /// folders so the defaults apply. Controls stay disabled during the file work, and box i is
        /// marked as selected afterwards.
        /// </summary>
        private void ClickChamp(int i)
        {
            if (!IsProcessOpen(exeName))
            {
                this.Cursor = Cursors.WaitCursor;

                enableAllButtons(false);

                // Selected is set before UpdateBG, which reads it to pick the background.
                Champions.List[listBox1.SelectedIndex].Selected = i;
                UpdateBG(Champions.List[listBox1.SelectedIndex]);

                if (i > 0)
                {
                    ExtractSkin(Champions.List[listBox1.SelectedIndex], i, true);
                }
                else
                {
                    ResetSkin(Champions.List[listBox1.SelectedIndex], true);
                }

                enableAllButtons(true);

                pictureBoxes[i].Enabled = false;
                pictureBoxes[i].BorderStyle = BorderStyle.Fixed3D;
                this.Cursor = Cursors.Default;
            }
            else
                MessageBox.Show(exeError);
        }

        /// <summary>
        /// True only when an EU pack is parked beside the active archive and no US pack exists.
        /// This is the state the first branch of checkBox1_blood_Click leaves behind.
        /// </summary>
        private bool CheckForEUfile()
        {
            if (File.Exists(LoLPath + @"Game\HeroPak_client_EU.zip") && (File.Exists(LoLPath + HeroClient) 
                && (!File.Exists(LoLPath + @"Game\HeroPak_client_US.zip"))))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Mirror of CheckForEUfile: a US pack is parked and no EU pack exists. This is the state
        /// the second branch of checkBox1_blood_Click leaves behind.
        /// </summary>
        private bool CheckForUSfile()
        {
            if (File.Exists(LoLPath + @"Game\HeroPak_client_US.zip") && (File.Exists(LoLPath + HeroClient) 
                && (!File.Exists(LoLPath + @"Game\HeroPak_client_EU.zip"))))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Checked when the EU pack is parked and unchecked when the US pack is parked. When
        /// neither check holds, for example when no pack is parked or the active archive is
        /// missing, the box is disabled and hidden.
        /// </summary>
        private void SetCheckBoxState()
        {
            if (CheckForEUfile() && !CheckForUSfile())
            {
                checkBox1_blood.Enabled = true;
                checkBox1_blood.Checked = true;
            }
            else if (!CheckForEUfile() && CheckForUSfile())
            {
                checkBox1_blood.Enabled = true;
                checkBox1_blood.Checked = false;
            }
            else
            {
                checkBox1_blood.Enabled = false;
                checkBox1_blood.Checked = false;
                checkBox1_blood.Hide();
            }
        }

        /// <summary>
        /// Puts every champion back on skin 0, deleting its extracted files and folders. It then
        /// tries to remove the characters copy under Game, which succeeds only once that folder is
        /// empty.
        /// </summary>
        private void ResetAllChamps()
        {
            foreach (Champion ch in Champions.List)
            {
                ResetSkin(ch, true);
                ch.Selected = 0;
            }
            try
            {
                Directory.Delete(LoLPath + GamePath + CharPath);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Frames box i with a single border and clears the border of every other box except the
        /// selected skin's, so only the hovered box and the sunken selected box stay marked. It is
        /// also wired to MouseHover, which applies the same state again.
        /// </summary>
        private void MouseOverEnter(int i)
        {
            Cursor = Cursors.Hand;

            foreach (PictureBox p in pictureBoxes)
            {
                if (p != pictureBoxes[Champions.List[listBox1.SelectedIndex].Selected] && p != pictureBoxes[i])
                {
                    p.BorderStyle = BorderStyle.None;
                }
            }

            pictureBoxes[i].BorderStyle = BorderStyle.FixedSingle;
        }

        private void MouseOverLeave(int i)
        {
            // Under Mono a new border recreates the box's window, which reports a leave while the
            // cursor is still inside. Unframing then would recreate it again, without end.
            if (pictureBoxes[i].ClientRectangle.Contains(pictureBoxes[i].PointToClient(Cursor.Position)))
            {
                return;
            }
            // Cursor and border are reset only once the pointer has really left the box.
            Cursor = Cursors.Default;
            pictureBoxes[i].BorderStyle = BorderStyle.None;
        }

        /// <summary>
        /// Each close saves the selections and item sets through WriteIni.
        /// </summary>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            WriteIni();
        }

        /// <summary>
        /// Resets all champions through ResetAllChamps. Afterwards every Selected is 0, so box 0 is
        /// the one marked, whichever champion is on screen.
        /// </summary>
        private void buttonReset_Click(object sender, EventArgs e)
        {
            if (!IsProcessOpen(exeName))
            {
                this.Cursor = Cursors.WaitCursor;
                enableAllButtons(false);

                ResetAllChamps();

                enableAllButtons(true);
                pictureBoxes[0].Enabled = false;
                pictureBoxes[0].BorderStyle = BorderStyle.Fixed3D;

                // The background is refreshed only for a valid selection, and then shows the
                // default skin.
                if (IsSelectIndexValid())
                {
                    UpdateBG(Champions.List[listBox1.SelectedIndex]);
                }

                this.Cursor = Cursors.Default;
            }
            else
                MessageBox.Show(exeError);
        }

        /// <summary>
        /// Also fires when the search box changes the selection. An index past the end falls back
        /// to the last champion and -1 to the first; an index equal to lastSelected is ignored, so
        /// selecting the shown champion again does not reload its images.
        /// </summary>
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            pictureBoxLogo.Hide();
            if (listBox1.SelectedIndex > (Champions.List.Count - 1))
            {
                SelectChamp(Champions.List[Champions.List.Count - 1]);
            }
            else if (listBox1.SelectedIndex < 0)
            {
                SelectChamp(Champions.List[0]);
            }
            else if (lastSelected != listBox1.SelectedIndex)
            {
                SelectChamp(Champions.List[listBox1.SelectedIndex]);
                // Updated only here, so the fallback branches never block a later real selection.
                lastSelected = listBox1.SelectedIndex;
            }
        }

        /// <summary>
        /// Swaps which regional pack is the active archive and renames Particles\Exclude.txt to
        /// match, only while no matching process runs. If a US pack is parked, the active archive
        /// is parked as EU, the US pack becomes active and Exclude.txt becomes Exclude.txt.org. If
        /// an EU pack is parked instead, the reverse moves restore both names.
        /// </summary>
        private void checkBox1_blood_Click(object sender, EventArgs e)
        {
            if (!IsProcessOpen(exeName))
            {
                this.Cursor = Cursors.WaitCursor;

                // Checked is flipped here, and again only after a swap completes. The box is
                // re-enabled only on those paths, so when neither branch applies it stays
                // disabled.
                checkBox1_blood.Checked = !checkBox1_blood.Checked;
                checkBox1_blood.Enabled = false;
                if (File.Exists(LoLPath + @"Game\HeroPak_client_US.zip"))
                {
                    if (File.Exists(LoLPath + HeroClient) && !File.Exists(LoLPath + @"Game\HeroPak_client_EU.zip"))
                    {
                        // HEROPAK PATH
                        File.Move(LoLPath + HeroClient, LoLPath + @"Game\HeroPak_client_EU.zip");
                        // The active archive is moved away first to free the HeroClient name for
                        // the parked pack; the two moves cannot be swapped.
                        File.Move(LoLPath + @"Game\HeroPak_client_US.zip", LoLPath + HeroClient);

                        // BLOOD FIX
                        File.Move(LoLPath + @"Game\DATA\Particles\Exclude.txt", LoLPath + @"Game\DATA\Particles\Exclude.txt.org");
                        checkBox1_blood.Enabled = true;
                        checkBox1_blood.Checked = !checkBox1_blood.Checked;
                    }
                }
                else if (File.Exists(LoLPath + @"Game\HeroPak_client_EU.zip") && File.Exists(LoLPath + HeroClient) 
                    && !File.Exists(LoLPath + @"Game\HeroPak_client_US.zip"))
                {
                    //HEROPAK PATH
                    File.Move(LoLPath + HeroClient, LoLPath + @"Game\HeroPak_client_US.zip");
                    // Same two-step order in the other direction: park the active archive as US,
                    // then move the EU pack into the HeroClient name.
                    File.Move(LoLPath + @"Game\HeroPak_client_EU.zip", LoLPath + HeroClient);

                    //BLOOD FIX
                    File.Move(LoLPath + @"Game\DATA\Particles\Exclude.txt.org", LoLPath + @"Game\DATA\Particles\Exclude.txt");
                    checkBox1_blood.Enabled = true;
                    checkBox1_blood.Checked = !checkBox1_blood.Checked;
                }

                this.Cursor = Cursors.Default;
            }
            else
                MessageBox.Show(exeError);
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // Each pictureBoxN handler passes N-1, the box's index in pictureBoxes, to the shared
            // click and hover methods.
            ClickChamp(0);
        }

        private void pictureBox1_MouseEnter(object sender, EventArgs e)
        {
            MouseOverEnter(0);
        }

        private void pictureBox1_MouseLeave(object sender, EventArgs e)
        {
            MouseOverLeave(0);
        }

        private void pictureBox1_MouseHover(object sender, EventArgs e)
        {
            MouseOverEnter(0);
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            ClickChamp(1);
        }

        private void pictureBox2_MouseEnter(object sender, EventArgs e)
        {
            MouseOverEnter(1);
        }

        private void pictureBox2_MouseLeave(object sender, EventArgs e)
        {
            MouseOverLeave(1);
        }

        private void pictureBox2_MouseHover(object sender, EventArgs e)
        {
            MouseOverEnter(1);
        }

        private void pictureBox3_Click(object sender, EventArgs e)
        {
            ClickChamp(2);
        }

        private void pictureBox3_MouseEnter(object sender, EventArgs e)
        {
            MouseOverEnter(2);
        }

        private void pictureBox3_MouseLeave(object sender, EventArgs e)
        {
            MouseOverLeave(2);
        }

        private void pictureBox3_MouseHover(object sender, EventArgs e)
        {
            MouseOverEnter(2);
        }

        private void pictureBox4_Click(object sender, EventArgs e)
        {
            ClickChamp(3);
        }

        private void pictureBox4_MouseEnter(object sender, EventArgs e)
        {
            MouseOverEnter(3);
        }

        private void pictureBox4_MouseLeave(object sender, EventArgs e)
        {
            MouseOverLeave(3);
        }

        private void pictureBox4_MouseHover(object sender, EventArgs e)
        {
            MouseOverEnter(3);
        }

        private void pictureBox5_Click(object sender, EventArgs e)
        {
            ClickChamp(4);
        }

        private void pictureBox5_MouseEnter(object sender, EventArgs e)
        {
            MouseOverEnter(4);
        }

        private void pictureBox5_MouseLeave(object sender, EventArgs e)
        {
            MouseOverLeave(4);
        }

        private void pictureBox5_MouseHover(object sender, EventArgs e)
        {
            MouseOverEnter(4);
        }

        private void pictureBox6_Click(object sender, EventArgs e)
        {
            ClickChamp(5);
        }

        private void pictureBox6_MouseEnter(object sender, EventArgs e)
        {
            MouseOverEnter(5);
        }

        private void pictureBox6_MouseLeave(object sender, EventArgs e)
        {
            MouseOverLeave(5);
        }

        private void pictureBox6_MouseHover(object sender, EventArgs e)
        {
            MouseOverEnter(5);
        }

        /// <summary>
        /// Dry run over every champion and skin. It collects missing skin images, missing
        /// backgrounds and archive files that ExtractSkin cannot find, then shows them all in one
        /// message. Because ExtractSkin begins with ResetSkin, this pass also removes the extracted
        /// skin files of each champion it checks.
        /// </summary>
        private void buttonTest_Click(object sender, EventArgs e)
        {
            if (!IsProcessOpen(exeName))
            {
                this.Cursor = Cursors.WaitCursor;

                List<string> missing = new List<string>();

                foreach (Champion ch in Champions.List)
                {
                    for (int i = 0; i < ch.Skins.Count; i++)
                    {
                        if (!File.Exists(ch.Skins[i].Image))
                        {
                            missing.Add(ch.Skins[i].Image);
                        }
                        if (!File.Exists(ch.Skins[i].Background))
                        {
                            missing.Add(ch.Skins[i].Background);
                        }
                        // With extract false nothing is written from the archive, and missing
                        // entries come back as raw Files strings.
                        missing.AddRange(ExtractSkin(ch, i, false));
                    }
                }
                this.Cursor = Cursors.Default;

                // Built by repeated concatenation, one path per line.
                string m = "";
                foreach (string ms in missing)
                {
                    m += ms + Environment.NewLine;
                }

                MessageBox.Show("Missing files: \n" + m);
            }
            else
                MessageBox.Show(exeError);
        }

        /// <summary>
        /// Gives every champion a random non-default skin and applies it, skipping champions that
        /// already use the drawn skin. Example: with 4 skins, Next(3) yields 0 to 2, and adding one
        /// gives 1 to 3.
        /// </summary>
        private void RandomizeAllSkins()
        {
            if (!IsProcessOpen(exeName))
            {
                this.Cursor = Cursors.WaitCursor;

                enableAllButtons(false);

                int skin;
                foreach (Champion c in Champions.List)
                {
                    skin = rand.Next(c.Skins.Count - 1);
                    skin++;

                    // The process check is repeated for each champion, so a game started mid-loop
                    // stops further changes while the ones already made stay.
                    if (c.Selected != skin && !IsProcessOpen(exeName))
                    {
                        c.Selected = skin;

                        if (skin == 0)
                        {
                            ResetSkin(c, true);
                        }

                        else
                        {
                            // Same extraction ClickChamp uses, with the copy phase included.
                            ExtractSkin(c, skin, true);
                        }

                        // Only the champion on screen gets its background and box marks refreshed.
                        if (IsSelectIndexValid() && Champions.List[listBox1.SelectedIndex].Equals(c))
                        {
                            UpdateBG(c);
                        }
                    }

                    if (IsSelectIndexValid() && Champions.List[listBox1.SelectedIndex].Equals(c))
                    {
                        foreach (PictureBox p in pictureBoxes)
                        {
                            p.Enabled = true;
                            p.BorderStyle = BorderStyle.None;
                        }
                        // Marks the box of the skin now applied, or the unchanged one when the
                        // draw matched the current skin.
                        pictureBoxes[c.Selected].Enabled = false;
                        pictureBoxes[c.Selected].BorderStyle = BorderStyle.Fixed3D;
                    }
                }

                // Re-enables the other controls one by one; enableAllButtons(true) would also
                // clear the picture-box marks set in the loop.
                buttonReset.Enabled = true;
                listBox1.Enabled = true;
                buttonRandom.Enabled = true;
                buttonItems.Enabled = true;

                this.Cursor = Cursors.Default;
            }
            else
                MessageBox.Show(exeError);
        }

        private void buttonRandom_Click(object sender, EventArgs e)
        {
            RandomizeAllSkins();
        }

        /// <summary>
        /// Case-sensitive substring match on ProcessName, so "X" also matches a process called
        /// "XY". Returns at the first match and false when none matches.
        /// </summary>
        public bool IsProcessOpen(string name)
        {
            foreach (System.Diagnostics.Process process in System.Diagnostics.Process.GetProcesses())
            {
                try
                {
                    if (process.ProcessName.Contains(name))
                    {
                        return true;
                    }
                }
                catch (InvalidOperationException)
                {
                    // Under Mono the name is read after the listing, so a process that has
                    // exited in between throws here. It is not running, so it is passed over.
                }
            }
            return false;
        }

        /// <summary>
        /// Guards uses of listBox1.SelectedIndex as an index into Champions.List; -1 means nothing
        /// is selected.
        /// </summary>
        public bool IsSelectIndexValid()
        {
            return listBox1.SelectedIndex < Champions.List.Count && listBox1.SelectedIndex > -1;
        }

        /// <summary>
        /// Builds a new Items catalogue, separate from the one the item view uses, and lists every
        /// item image not found under LoLPath + itemPath. The message is empty when nothing is
        /// missing.
        /// </summary>
        private void buttonTestItems_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            Items items = new Items();

            List<string> missing = new List<string>();

            foreach (Item item in items.Dict.Values)
            {
                if (!File.Exists(LoLPath + itemPath + item.imgPath))
                {
                    missing.Add(item.imgPath);
                }
            }

            string m = "";
            foreach (string ms in missing)
            {
                m += ms + "\n";
            }

            this.Cursor = Cursors.Default;
            MessageBox.Show(m);
        }

        /// <summary>
        /// Switches between the skin view and the item view. Going to items hides the skin
        /// controls, builds the item controls on first use or shows them again, and fills the slots
        /// when a champion is selected. Going back hides the item controls and redraws the skins.
        /// </summary>
        private void buttonItems_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (skinSelectView)
            {
                pictureBoxLogo.Hide();
                HideShowSkinControls(false);
                if (!itemFormHasInited)
                {
                    InitItemForm();
                }
                else
                {
                    HideShowItemControls(true);
                }

                if (IsSelectIndexValid())
                {
                    updateRecommendedItems(Champions.List[listBox1.SelectedIndex]);
                }
                // The button text always names the view a click will switch to.
                buttonItems.Text = "Switch to Skins";
                skinSelectView = false;
            }
            else
            {
                HideShowItemControls(false);
                // Set before SelectChamp, which branches on it, so the call below takes the
                // skin-view path.
                skinSelectView = true;
                if (IsSelectIndexValid())
                {
                    // While in the item view, SelectChamp already set this champion's background,
                    // so UpdateBG is turned off for this one call and turned back on right after.
                    updateBGhack = false;
                    SelectChamp(Champions.List[listBox1.SelectedIndex]);
                    updateBGhack = true;
                }
                else
                {
                    // With no valid selection this only shows the logo again.
                    HideShowSkinControls(true);
                }
                buttonItems.Text = "Switch to Items";
            }
            this.Cursor = Cursors.Default;
        }

        private void pictureBox7_Click(object sender, EventArgs e)
        {
            ClickChamp(6);
        }

        private void pictureBox7_MouseEnter(object sender, EventArgs e)
        {
            MouseOverEnter(6);
        }

        private void pictureBox7_MouseHover(object sender, EventArgs e)
        {
            MouseOverEnter(6);
        }

        private void pictureBox7_MouseLeave(object sender, EventArgs e)
        {
            MouseOverLeave(6);
        }

        private void Form1_Load(object sender, EventArgs e)
        {

        }

        private void pictureBox8_Click(object sender, EventArgs e)
        {
            ClickChamp(7);
        }

        private void pictureBox8_MouseEnter(object sender, EventArgs e)
        {
            MouseOverEnter(7);
        }

        private void pictureBox8_MouseHover(object sender, EventArgs e)
        {
            MouseOverEnter(7);
        }

        private void pictureBox8_MouseLeave(object sender, EventArgs e)
        {
            MouseOverLeave(7);
        }

        private void checkBox1_blood_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Skin boxes and captions, index i for skin i, filled in the constructor.
        /// </summary>
        private List<PictureBox> pictureBoxes;
        private List<Label> labels;
        /// <summary>
        /// Selects the first list entry whose text contains the typed text, ignoring case. That
        /// fires listBox1_SelectedIndexChanged, which shows the champion. Empty text matches the
        /// first entry, and no match leaves the selection as it is. Entries include the " (NEW)"
        /// suffix, so typing "new" finds the first new champion.
        /// </summary>
        private void textBox1_KeyUp(object sender, KeyEventArgs e)
        {

            string SearchText = textBox1.Text;
            for (int i = 0; i < listBox1.Items.Count; i++)
            {
                string Champ = listBox1.Items[i].ToString();
                if (Champ.ToUpper().Contains(SearchText.ToUpper()))
                {
                    listBox1.SelectedItem = listBox1.Items[i];
                    break;
                }
            }
        }

        /// <summary>
        /// Owner-drawn so that entries with " (NEW)" are painted red and all others black. IndexOf
        /// &gt; 0 needs the marker after at least one character, which the suffix added in the
        /// constructor always has.
        /// </summary>
        private void listBox1_DrawItem(object sender, DrawItemEventArgs e)
        {
            this.listBox1.DrawMode = DrawMode.OwnerDrawFixed;
            e.DrawBackground();
            Brush myBrush = Brushes.Black;
            string ChampName = listBox1.Items[e.Index].ToString();
            if (ChampName.IndexOf("(NEW)") > 0)
            {
                myBrush = Brushes.Red;
            }
            e.Graphics.DrawString(listBox1.Items[e.Index].ToString(),
                e.Font, myBrush, e.Bounds, StringFormat.GenericDefault);
            e.DrawFocusRectangle();
        }


        // ---------------------- Item Code ---------------------------

        private List<Stats> Included;
        
        /// <summary>
        /// Maps each of the 19 stats to its filter check box. Form1_CheckedChanged rebuilds
        /// Included from the checked ones.
        /// </summary>
        Dictionary<Stats, CheckBox> checkBoxes;

        /// <summary>
        /// Item catalogue for the item view. InitItemForm gives each item its picBox, whose Name is
        /// the key the recommended slots store.
        /// </summary>
        private Items items;
        private Label labelName;
        private Label labelDesc;
        private Label labelAttack;
        private Label labelDefense;
        private Label labelMagic;
        private Label labelMovement;
        private Label labelConsume;
        private Label recommendedLabel;
        private Button buttonCheckAll;
        private Button buttonCheckNone;
        private Button buttonResetItems;
        private Button buttonSaveItems;
        /// <summary>
        /// Box picked by the last click, from the grid or from the slots, or null. The next click
        /// places, swaps or moves the selection relative to it.
        /// </summary>
        private PictureBox lastClicked;
        /// <summary>
        /// The six slots. Each slot's Name holds the id of the item shown, and updateChampWithItems
        /// copies those Names into the champion.
        /// </summary>
        private PictureBox[] recommendedItems;
        private Size imgSize;
        private int padding;
        private Color textColor;
        /// <summary>
        /// Grid origin: item boxes start at (locX + padding, locY + padding), and the stat filters
        /// at locX + 601.
        /// </summary>
        private int locX;
        private int locY;
        /// <summary>
        /// True when the most recent click was on a slot. While lastClicked is set, it tells
        /// whether that box is a slot or a grid item.
        /// </summary>
        private bool lastClickWasRecommended;

        /// <summary>
        /// Builds the whole item view once: 19 stat filters in five headed groups, Check All and
        /// Check None buttons, name and description labels, six slots, reset and save buttons, and
        /// one picture box per catalogue item. It then lays out the grid. All filters start
        /// checked, so the first layout shows every item that has any of the stats.
        /// </summary>
        public void InitItemForm()
        {
            // Holds the same 19 stats as the check boxes below, all created checked, so the first
            // RedrawPicBoxes matches what the boxes show.
            Included = new List<Stats>();
            Included.Add(Stats.AttackDamage);
            Included.Add(Stats.AttackSpeed);
            Included.Add(Stats.CriticalStrike);
            Included.Add(Stats.ArmorPenetration);
            Included.Add(Stats.Lifesteal);
            Included.Add(Stats.Armor);
            Included.Add(Stats.Health);
            Included.Add(Stats.HealthRegen);
            Included.Add(Stats.MagicResistance);
            Included.Add(Stats.DodgeChance);
            Included.Add(Stats.AbilityPower);
            Included.Add(Stats.MagicPenetration);
            Included.Add(Stats.CooldownReduction);
            Included.Add(Stats.Mana);
            Included.Add(Stats.ManaRegen);
            Included.Add(Stats.SpellVamp);
            Included.Add(Stats.MovementSpeed);
            Included.Add(Stats.EnhancedMovement);
            Included.Add(Stats.Consume);

            // Done once, because InitItemForm only runs while itemFormHasInited is false; a second
            // call would append itemPath a second time.
            path += itemPath;
            items = new Items();
            // Worked layout: locX 140 puts labelAttack at x 741, and its check boxes at x 751 from
            // y 20 in steps of 20.
            locX = 140;
            locY = 5;
            imgSize = new Size(56, 56);
            padding = 2;
            textColor = Color.White;

            // Layout is suspended while dozens of controls are added and resumed at the end
            // without forcing a layout pass.
            this.SuspendLayout();
            
            labelAttack = new Label();
            labelAttack.MinimumSize = new Size(0, 15);
            labelAttack.AutoSize = true;
            labelAttack.Location = new Point(locX + 601, locY);
            labelAttack.Text = "Attack";
            labelAttack.ForeColor = textColor;
            this.Controls.Add(labelAttack);

            checkBoxes = new Dictionary<Stats, CheckBox>();
            checkBoxes.Add(Stats.AttackDamage, new CheckBox());
            checkBoxes[Stats.AttackDamage].MinimumSize = new Size(0, 24);
            checkBoxes[Stats.AttackDamage].AutoSize = true;
            // A group's first box is indented 10 and sits 15 below its heading; each later box
            // sits 20 below the one before.
            checkBoxes[Stats.AttackDamage].Location = new Point(labelAttack.Location.X + 10, labelAttack.Location.Y + 15);
            checkBoxes[Stats.AttackDamage].Text = "Attack Damage";
            checkBoxes[Stats.AttackDamage].ForeColor = textColor;
            checkBoxes[Stats.AttackDamage].Checked = true;
            checkBoxes[Stats.AttackDamage].CheckedChanged += new EventHandler(Form1_CheckedChanged);
            this.Controls.Add(checkBoxes[Stats.AttackDamage]);

            checkBoxes.Add(Stats.AttackSpeed, new CheckBox());
            checkBoxes[Stats.AttackSpeed].MinimumSize = new Size(0, 24);
            checkBoxes[Stats.AttackSpeed].AutoSize = true;
            checkBoxes[Stats.AttackSpeed].Location = new Point(checkBoxes[Stats.AttackDamage].Location.X, checkBoxes[Stats.AttackDamage].Location.Y + 20);
            checkBoxes[Stats.AttackSpeed].Text = "Attack Speed";
            checkBoxes[Stats.AttackSpeed].ForeColor = textColor;
            checkBoxes[Stats.AttackSpeed].Checked = true;
            checkBoxes[Stats.AttackSpeed].CheckedChanged += new EventHandler(Form1_CheckedChanged);
            this.Controls.Add(checkBoxes[Stats.AttackSpeed]);

            checkBoxes.Add(Stats.CriticalStrike, new CheckBox());
            checkBoxes[Stats.CriticalStrike].MinimumSize = new Size(0, 24);
            checkBoxes[Stats.CriticalStrike].AutoSize = true;
            checkBoxes[Stats.CriticalStrike].Location = new Point(checkBoxes[Stats.AttackSpeed].Location.X, checkBoxes[Stats.AttackSpeed].Location.Y + 20);
            checkBoxes[Stats.CriticalStrike].Text = "Critical Strike";
            checkBoxes[Stats.CriticalStrike].ForeColor = textColor;
            checkBoxes[Stats.CriticalStrike].Checked = true;
            checkBoxes[Stats.CriticalStrike].CheckedChanged += new EventHandler(Form1_CheckedChanged);
            this.Controls.Add(checkBoxes[Stats.CriticalStrike]);

            checkBoxes.Add(Stats.ArmorPenetration, new CheckBox());
            checkBoxes[Stats.ArmorPenetration].MinimumSize = new Size(0, 24);
            checkBoxes[Stats.ArmorPenetration].AutoSize = true;
            checkBoxes[Stats.ArmorPenetration].Location = new Point(checkBoxes[Stats.CriticalStrike].Location.X, checkBoxes[Stats.CriticalStrike].Location.Y + 20);
            checkBoxes[Stats.ArmorPenetration].Text = "Armor Penetration";
            checkBoxes[Stats.ArmorPenetration].ForeColor = textColor;
            checkBoxes[Stats.ArmorPenetration].Checked = true;
            checkBoxes[Stats.ArmorPenetration].CheckedChanged += new EventHandler(Form1_CheckedChanged);
            this.Controls.Add(checkBoxes[Stats.ArmorPenetration]);

            checkBoxes.Add(Stats.Lifesteal, new CheckBox());
            checkBoxes[Stats.Lifesteal].MinimumSize = new Size(0, 24);
            checkBoxes[Stats.Lifesteal].AutoSize = true;
            checkBoxes[Stats.Lifesteal].Location = new Point(checkBoxes[Stats.ArmorPenetration].Location.X, checkBoxes[Stats.ArmorPenetration].Location.Y + 20);
            checkBoxes[Stats.Lifesteal].Text = "Lifesteal";
            checkBoxes[Stats.Lifesteal].ForeColor = textColor;
            checkBoxes[Stats.Lifesteal].Checked = true;
            checkBoxes[Stats.Lifesteal].CheckedChanged += new EventHandler(Form1_CheckedChanged);
            this.Controls.Add(checkBoxes[Stats.Lifesteal]);

            labelDefense = new Label();
            labelDefense.MinimumSize = new Size(0, 15);
            labelDefense.AutoSize = true;
            // Second column 150 to the right: Defense at x 891 and its boxes at x 901, y 20 to
            // 100.
            labelDefense.Location = new Point(labelAttack.Location.X + 150, labelAttack.Location.Y);
            labelDefense.Text = "Defense";
            labelDefense.ForeColor = textColor;
            this.Controls.Add(labelDefense);

            checkBoxes.Add(Stats.Armor, new CheckBox());
            checkBoxes[Stats.Armor].MinimumSize = new Size(0, 24);
            checkBoxes[Stats.Armor].AutoSize = true;
            checkBoxes[Stats.Armor].Location = new Point(labelDefense.Location.X + 10, labelDefense.Location.Y + 15);
            checkBoxes[Stats.Armor].Text = "Armor";
            checkBoxes[Stats.Armor].ForeColor = textColor;
            checkBoxes[Stats.Armor].Checked = true;
            checkBoxes[Stats.Armor].CheckedChanged += new EventHandler(Form1_CheckedChanged);
            this.Controls.Add(checkBoxes[Stats.Armor]);

            checkBoxes.Add(Stats.Health, new CheckBox());
            checkBoxes[Stats.Health].MinimumSize = new Size(0, 24);
            checkBoxes[Stats.Health].AutoSize = true;
            checkBoxes[Stats.Health].Location = new Point(checkBoxes[Stats.Armor].Location.X, checkBoxes[Stats.Armor].Location.Y + 20);
            checkBoxes[Stats.Health].Text = "Health";
            checkBoxes[Stats.Health].ForeColor = textColor;
            checkBoxes[Stats.Health].Checked = true;
            checkBoxes[Stats.Health].CheckedChanged += new EventHandler(Form1_CheckedChanged);
            this.Controls.Add(checkBoxes[Stats.Health]);

            checkBoxes.Add(Stats.HealthRegen, new CheckBox());
            checkBoxes[Stats.HealthRegen].MinimumSize = new Size(0, 24);
            checkBoxes[Stats.HealthRegen].AutoSize = true;
            checkBoxes[Stats.HealthRegen].Location = new Point(checkBoxes[Stats.Health].Location.X, checkBoxes[Stats.Health].Location.Y + 20);
            checkBoxes[Stats.HealthRegen].Text = "Health Regen";
            checkBoxes[Stats.HealthRegen].ForeColor = textColor;
            checkBoxes[Stats.HealthRegen].Checked = true;
            checkBoxes[Stats.HealthRegen].CheckedChanged += new EventHandler(Form1_CheckedChanged);
            this.Controls.Add(checkBoxes[Stats.HealthRegen]);

            checkBoxes.Add(Stats.MagicResistance, new CheckBox());
            checkBoxes[Stats.MagicResistance].MinimumSize = new Size(0, 24);
            checkBoxes[Stats.MagicResistance].AutoSize = true;
            checkBoxes[Stats.MagicResistance].Location = new Point(checkBoxes[Stats.HealthRegen].Location.X, checkBoxes[Stats.HealthRegen].Location.Y + 20);
            checkBoxes[Stats.MagicResistance].Text = "Magic Resistance";
            checkBoxes[Stats.MagicResistance].ForeColor = textColor;
            checkBoxes[Stats.MagicResistance].Checked = true;
            checkBoxes[Stats.MagicResistance].CheckedChanged += new EventHandler(Form1_CheckedChanged);
            this.Controls.Add(checkBoxes[Stats.MagicResistance]);

            checkBoxes.Add(Stats.DodgeChance, new CheckBox());
            checkBoxes[Stats.DodgeChance].MinimumSize = new Size(0, 24);
            checkBoxes[Stats.DodgeChance].AutoSize = true;
            checkBoxes[Stats.DodgeChance].Location = new Point(checkBoxes[Stats.MagicResistance].Location.X, checkBoxes[Stats.MagicResistance].Location.Y + 20);
            checkBoxes[Stats.DodgeChance].Text = "Dodge Chance";
            checkBoxes[Stats.DodgeChance].ForeColor = textColor;
            checkBoxes[Stats.DodgeChance].Checked = true;
            checkBoxes[Stats.DodgeChance].CheckedChanged += new EventHandler(Form1_CheckedChanged);
            this.Controls.Add(checkBoxes[Stats.DodgeChance]);

            labelMagic = new Label();
            labelMagic.MinimumSize = new Size(0, 15);
            labelMagic.AutoSize = true;
            // Magic starts 24 below the last defense box, so 100 + 24 gives y 124, with Ability
            // Power at (751, 139) and Spell Vamp at y 239.
            labelMagic.Location = new Point(labelAttack.Location.X, checkBoxes[Stats.DodgeChance].Location.Y + 24);
            labelMagic.Text = "Magic";
            labelMagic.ForeColor = textColor;
            this.Controls.Add(labelMagic);

            checkBoxes.Add(Stats.AbilityPower, new CheckBox());
            checkBoxes[Stats.AbilityPower].MinimumSize = new Size(0, 24);
            checkBoxes[Stats.AbilityPower].AutoSize = true;
            checkBoxes[Stats.AbilityPower].Location = new Point(labelMagic.Location.X + 10, labelMagic.Location.Y + 15);
            checkBoxes[Stats.AbilityPower].Text = "Ability Power";
            checkBoxes[Stats.AbilityPower].ForeColor = textColor;
            checkBoxes[Stats.AbilityPower].Checked = true;
            checkBoxes[Stats.AbilityPower].CheckedChanged += new EventHandler(Form1_CheckedChanged);
            this.Controls.Add(checkBoxes[Stats.AbilityPower]);

            checkBoxes.Add(Stats.MagicPenetration, new CheckBox());
            checkBoxes[Stats.MagicPenetration].MinimumSize = new Size(0, 24);
            checkBoxes[Stats.MagicPenetration].AutoSize = true;
            checkBoxes[Stats.MagicPenetration].Location = new Point(checkBoxes[Stats.AbilityPower].Location.X, checkBoxes[Stats.AbilityPower].Location.Y + 20);
            checkBoxes[Stats.MagicPenetration].Text = "Magic Penetration";
            checkBoxes[Stats.MagicPenetration].ForeColor = textColor;
            checkBoxes[Stats.MagicPenetration].Checked = true;
            checkBoxes[Stats.MagicPenetration].CheckedChanged += new EventHandler(Form1_CheckedChanged);
            this.Controls.Add(checkBoxes[Stats.MagicPenetration]);

            checkBoxes.Add(Stats.CooldownReduction, new CheckBox());
            checkBoxes[Stats.CooldownReduction].MinimumSize = new Size(0, 24);
            checkBoxes[Stats.CooldownReduction].AutoSize = true;
            checkBoxes[Stats.CooldownReduction].Location = new Point(checkBoxes[Stats.MagicPenetration].Location.X, checkBoxes[Stats.MagicPenetration].Location.Y + 20);
            checkBoxes[Stats.CooldownReduction].Text = "Cooldown Reduction";
            checkBoxes[Stats.CooldownReduction].ForeColor = textColor;
            checkBoxes[Stats.CooldownReduction].Checked = true;
            checkBoxes[Stats.CooldownReduction].CheckedChanged += new EventHandler(Form1_CheckedChanged);
            this.Controls.Add(checkBoxes[Stats.CooldownReduction]);

            checkBoxes.Add(Stats.Mana, new CheckBox());
            checkBoxes[Stats.Mana].MinimumSize = new Size(0, 24);
            checkBoxes[Stats.Mana].AutoSize = true;
            checkBoxes[Stats.Mana].Location = new Point(checkBoxes[Stats.CooldownReduction].Location.X, checkBoxes[Stats.CooldownReduction].Location.Y + 20);
            checkBoxes[Stats.Mana].Text = "Mana";
            checkBoxes[Stats.Mana].ForeColor = textColor;
            checkBoxes[Stats.Mana].Checked = true;
            checkBoxes[Stats.Mana].CheckedChanged += new EventHandler(Form1_CheckedChanged);
            this.Controls.Add(checkBoxes[Stats.Mana]);

            checkBoxes.Add(Stats.ManaRegen, new CheckBox());
            checkBoxes[Stats.ManaRegen].MinimumSize = new Size(0, 24);
            checkBoxes[Stats.ManaRegen].AutoSize = true;
            checkBoxes[Stats.ManaRegen].Location = new Point(checkBoxes[Stats.Mana].Location.X, checkBoxes[Stats.Mana].Location.Y + 20);
            checkBoxes[Stats.ManaRegen].Text = "Mana Regen";
            checkBoxes[Stats.ManaRegen].ForeColor = textColor;
            checkBoxes[Stats.ManaRegen].Checked = true;
            checkBoxes[Stats.ManaRegen].CheckedChanged += new EventHandler(Form1_CheckedChanged);
            this.Controls.Add(checkBoxes[Stats.ManaRegen]);

            checkBoxes.Add(Stats.SpellVamp, new CheckBox());
            checkBoxes[Stats.SpellVamp].MinimumSize = new Size(0, 24);
            checkBoxes[Stats.SpellVamp].AutoSize = true;
            checkBoxes[Stats.SpellVamp].Location = new Point(checkBoxes[Stats.ManaRegen].Location.X, checkBoxes[Stats.ManaRegen].Location.Y + 20);
            checkBoxes[Stats.SpellVamp].Text = "Spell Vamp";
            checkBoxes[Stats.SpellVamp].ForeColor = textColor;
            checkBoxes[Stats.SpellVamp].Checked = true;
            checkBoxes[Stats.SpellVamp].CheckedChanged += new EventHandler(Form1_CheckedChanged);
            this.Controls.Add(checkBoxes[Stats.SpellVamp]);

            labelMovement = new Label();
            labelMovement.MinimumSize = new Size(0, 15);
            labelMovement.AutoSize = true;
            // Movement shares the Magic row at x 891; its two boxes end at y 159.
            labelMovement.Location = new Point(labelMagic.Location.X + 150, labelMagic.Location.Y);
            labelMovement.Text = "Movement";
            labelMovement.ForeColor = textColor;
            this.Controls.Add(labelMovement);

            checkBoxes.Add(Stats.MovementSpeed, new CheckBox());
            checkBoxes[Stats.MovementSpeed].MinimumSize = new Size(0, 24);
            checkBoxes[Stats.MovementSpeed].AutoSize = true;
            checkBoxes[Stats.MovementSpeed].Location = new Point(labelMovement.Location.X + 10, labelMovement.Location.Y + 15);
            checkBoxes[Stats.MovementSpeed].Text = "Movement Speed";
            checkBoxes[Stats.MovementSpeed].ForeColor = textColor;
            checkBoxes[Stats.MovementSpeed].Checked = true;
            checkBoxes[Stats.MovementSpeed].CheckedChanged += new EventHandler(Form1_CheckedChanged);
            this.Controls.Add(checkBoxes[Stats.MovementSpeed]);

            checkBoxes.Add(Stats.EnhancedMovement, new CheckBox());
            checkBoxes[Stats.EnhancedMovement].MinimumSize = new Size(0, 24);
            checkBoxes[Stats.EnhancedMovement].AutoSize = true;
            checkBoxes[Stats.EnhancedMovement].Location = new Point(checkBoxes[Stats.MovementSpeed].Location.X, checkBoxes[Stats.MovementSpeed].Location.Y + 20);
            checkBoxes[Stats.EnhancedMovement].Text = "Enhanced Movement";
            checkBoxes[Stats.EnhancedMovement].ForeColor = textColor;
            checkBoxes[Stats.EnhancedMovement].Checked = true;
            checkBoxes[Stats.EnhancedMovement].CheckedChanged += new EventHandler(Form1_CheckedChanged);
            this.Controls.Add(checkBoxes[Stats.EnhancedMovement]);

            labelConsume = new Label();
            labelConsume.MinimumSize = new Size(0, 15);
            labelConsume.AutoSize = true;
            // The consumables heading sits at 159 + 24 = 183 and its single box at (901, 198).
            labelConsume.Location = new Point(labelMovement.Location.X, checkBoxes[Stats.EnhancedMovement].Location.Y + 24);
            labelConsume.Text = "Consumeables";
            labelConsume.ForeColor = textColor;
            this.Controls.Add(labelConsume);

            checkBoxes.Add(Stats.Consume, new CheckBox());
            checkBoxes[Stats.Consume].MinimumSize = new Size(0, 24);
            checkBoxes[Stats.Consume].AutoSize = true;
            checkBoxes[Stats.Consume].Location = new Point(labelConsume.Location.X + 10, labelConsume.Location.Y + 15);
            checkBoxes[Stats.Consume].Text = "Consumeable";
            checkBoxes[Stats.Consume].ForeColor = textColor;
            checkBoxes[Stats.Consume].Checked = true;
            checkBoxes[Stats.Consume].CheckedChanged += new EventHandler(Form1_CheckedChanged);
            this.Controls.Add(checkBoxes[Stats.Consume]);


            buttonCheckAll = new Button();
            // Placed 24 below Spell Vamp, the lowest filter, at (805, 263).
            buttonCheckAll.Location = new Point(labelAttack.Location.X + 64, checkBoxes[Stats.SpellVamp].Location.Y + 24);
            buttonCheckAll.Text = "Check All";
            buttonCheckAll.UseVisualStyleBackColor = true;
            buttonCheckAll.Click += new EventHandler(buttonCheckAll_Click);
            this.Controls.Add(buttonCheckAll);

            buttonCheckNone = new Button();
            // Directly right of Check All with a 5 pixel gap.
            buttonCheckNone.Location = new Point(buttonCheckAll.Location.X + buttonCheckAll.Size.Width + 5, buttonCheckAll.Location.Y);
            buttonCheckNone.Text = "Check None";
            buttonCheckNone.UseVisualStyleBackColor = true;
            buttonCheckNone.Click += new EventHandler(buttonCheckNone_Click);
            this.Controls.Add(buttonCheckNone);

            labelName = new Label();
            labelName.Padding = new Padding(0);
            // Name label 64 below the buttons, at (741, 327); the description follows 15 lower.
            labelName.Location = new Point(labelAttack.Location.X, buttonCheckAll.Location.Y + 64);
            labelName.MinimumSize = new Size(0, 16);
            labelName.AutoSize = true;
            labelName.Font = new Font(labelName.Font.Name, labelName.Font.Size, FontStyle.Bold);
            labelName.ForeColor = textColor;
            this.Controls.Add(labelName);

            labelDesc = new Label();
            labelDesc.Padding = new Padding(0);
            labelDesc.Location = new Point(labelName.Location.X, labelName.Location.Y + 15);
            // Long descriptions wrap at 260 pixels and grow up to 300 high.
            labelDesc.MaximumSize = new Size(260, 300);
            labelDesc.AutoSize = true;
            labelDesc.ForeColor = textColor;
            this.Controls.Add(labelDesc);

            recommendedItems = new PictureBox[6];
            // x grows by padding for each slot, so slots are 58 apart, at 733, 791, 849 and on,
            // all at y 342 + 218 = 560.
            int x = padding;
            for (int i = 0; i < 6; i++)
            {
                recommendedItems[i] = new PictureBox();
                recommendedItems[i].SizeMode = PictureBoxSizeMode.StretchImage;
                recommendedItems[i].Size = imgSize;
                recommendedItems[i].Location = new Point(labelDesc.Location.X - 10 + (i * imgSize.Width) + x,
                    labelDesc.Location.Y + 218);
                x = x + padding;
                // Slots share the grid's hover handlers for the name and description, but have
                // their own click handler for placing and swapping.
                recommendedItems[i].MouseEnter += new EventHandler(picBox_MouseEnter);
                recommendedItems[i].MouseLeave += new EventHandler(picBox_MouseLeave);
                recommendedItems[i].Click += new EventHandler(recommendedItems_Click);

                this.Controls.Add(recommendedItems[i]);
            }

            recommendedLabel = new Label();
            recommendedLabel.Padding = new Padding(0);
            // 18 pixels above the first slot.
            recommendedLabel.Location = new Point(recommendedItems[0].Location.X, recommendedItems[0].Location.Y - 18);
            recommendedLabel.MinimumSize = new Size(0, 16);
            recommendedLabel.AutoSize = true;
            recommendedLabel.ForeColor = textColor;
            this.Controls.Add(recommendedLabel);

            buttonResetItems = new Button();
            buttonResetItems.Padding = new Padding(0);
            buttonResetItems.Location = new Point(recommendedItems[5].Location.X - 16, recommendedItems[5].Location.Y + 60);
            buttonResetItems.AutoSize = true;
            buttonResetItems.Text = "reset items";
            buttonResetItems.UseVisualStyleBackColor = true;
            buttonResetItems.Click += new EventHandler(buttonResetItems_Click);
            // Stays disabled until updateRecommendedItems has filled the slots for a champion.
            buttonResetItems.Enabled = false;
            this.Controls.Add(buttonResetItems);

            buttonSaveItems = new Button();
            buttonSaveItems.Padding = new Padding(0);
            buttonSaveItems.Location = new Point(recommendedItems[0].Location.X - 2, buttonResetItems.Location.Y);
            buttonSaveItems.AutoSize = true;
            buttonSaveItems.Text = "save items";
            buttonSaveItems.UseVisualStyleBackColor = true;
            buttonSaveItems.Click += new EventHandler(buttonSaveItems_Click);
            // Saving is offered only when Program allows it; updateRecommendedItems applies the
            // same flag again.
            buttonSaveItems.Enabled = Program.EnableSaveRecommendedItems;
            this.Controls.Add(buttonSaveItems);

            foreach (Item item in items.Dict.Values)
            {
                item.picBox = new PictureBox();
                item.picBox.SizeMode = PictureBoxSizeMode.StretchImage;
                item.picBox.Size = imgSize;
                item.picBox.Location = new Point(0, 0);
                // updateItemLabel and the slots look the item up in items.Dict by this Name, so
                // index must equal the item's key in Dict.
                item.picBox.Name = item.index;
                
                // A missing or unreadable image falls back to the bundled broken picture, so every
                // item still gets a clickable box.
                if (File.Exists(path + item.imgPath))
                {
                    try
                    {
                        item.picBox.Image = new Bitmap((path + item.imgPath).Replace('\\', Path.DirectorySeparatorChar));
                    }
                    catch (Exception)
                    {
                        item.picBox.Image = new Bitmap(SkinSelect.Properties.Resources.broken);
                    }
                }
                else item.picBox.Image = new Bitmap(SkinSelect.Properties.Resources.broken);

                item.picBox.MouseEnter += new EventHandler(picBox_MouseEnter);
                item.picBox.MouseLeave += new EventHandler(picBox_MouseLeave);
                item.picBox.Click += new EventHandler(picBox_Click);
                this.Controls.Add(item.picBox);
            }
            // Places the boxes for the initial all-checked filter before layout resumes.
            RedrawPicBoxes();

            this.ResumeLayout(false);

            // Set last, so SelectChamp starts filling slots only once every item control exists.
            itemFormHasInited = true;
        }

        /// <summary>
        /// Shows the name and description of the item whose key is the box's Name. A box with an
        /// empty Name, such as a slot never filled, leaves the labels as they are.
        /// </summary>
        private void updateItemLabel(PictureBox pb)
        {
            if (!String.IsNullOrEmpty(pb.Name))
            {
                labelName.Text = items.Dict[pb.Name].name;
                labelDesc.Text = items.Dict[pb.Name].description;
            }
        }

        /// <summary>
        /// Clears the selection mark and lastClicked along with both labels.
        /// </summary>
        private void resetItemLabel()
        {
            if (lastClicked != null)
            {
                lastClicked.BorderStyle = BorderStyle.None;
                lastClicked = null;
            }
            labelName.Text = "";
            labelDesc.Text = "";
        }

        /// <summary>
        /// Places the item boxes that have at least one stat in Included, ten per row from (142, 7)
        /// in steps of 58, in the catalogue's order; the rest are hidden and disabled. Example: the
        /// tenth shown item lands at x 142 + 9 * 58 = 664, i reaches 10, and the next row starts at
        /// (142, 65). With Included empty, every item is hidden.
        /// </summary>
        private void RedrawPicBoxes()
        {
            int x = locX + padding;
            int y = locY + padding;
            int i = 0;
            bool show;
            foreach (Item item in items.Dict.Values)
            {
                show = false;
                foreach (Stats s in Included)
                {
                    if (item.stats.Contains(s))
                    {
                        show = true;
                        break;
                    }
                }
                if (show)
                {
                    item.picBox.Location = new Point(x, y);
                    i++;
                    x = x + imgSize.Width + padding;
                    if (i % 10 == 0)
                    {
                        x = locX + padding;
                        y = y + imgSize.Height + padding;
                    }
                }
                item.picBox.Visible = show;
                item.picBox.Enabled = show;

                // A hidden grid item cannot stay selected, so the selection and labels are
                // cleared. A selected slot never equals a grid box, so it is kept.
                if (lastClicked != null && item.picBox.Equals(lastClicked) && !show)
                {
                    resetItemLabel();
                }
            }
        }

        /// <summary>
        /// Rebuilds Included from every checked box and redraws the grid; skipped while redraw is
        /// false during bulk changes.
        /// </summary>
        private void Form1_CheckedChanged(object sender, EventArgs e)
        {
            if (redraw)
            {
                Included.Clear();
                foreach (KeyValuePair<Stats, CheckBox> kvp in checkBoxes)
                {
                    if (kvp.Value.Checked)
                    {
                        Included.Add(kvp.Key);
                    }
                }

                RedrawPicBoxes();
            }
        }

        /// <summary>
        /// Unchecks all 19 boxes with a single redraw at the end instead of one per box. The
        /// selection is cleared first, since every item is about to be hidden.
        /// </summary>
        private void buttonCheckNone_Click(object sender, EventArgs e)
        {
            redraw = false;
            Included.Clear();
            resetItemLabel();
            foreach (KeyValuePair<Stats, CheckBox> kvp in checkBoxes)
            {
                kvp.Value.Checked = false;
            }
            RedrawPicBoxes();
            redraw = true;
        }

        /// <summary>
        /// Same batching as Check None, but adds each stat directly instead of through
        /// CheckedChanged. The selection is kept, since nothing is hidden.
        /// </summary>
        private void buttonCheckAll_Click(object sender, EventArgs e)
        {
            redraw = false;
            Included.Clear();
            foreach (KeyValuePair<Stats, CheckBox> kvp in checkBoxes)
            {
                kvp.Value.Checked = true;
                Included.Add(kvp.Key);
            }
            RedrawPicBoxes();
            redraw = true;
        }

        /// <summary>
        /// Copies the champion's defaults over its recommended set, then redraws the slots from it.
        /// </summary>
        private void buttonResetItems_Click(object sender, EventArgs e)
        {
            if (IsSelectIndexValid())
            {
                Champion cha = Champions.List[listBox1.SelectedIndex];
                resetItemsToDefault(cha);
                updateRecommendedItems(cha);
            }
        }

        /// <summary>
        /// Writes the selected champion's current slot set into its inibin through saveItemsToDisk.
        /// </summary>
        private void buttonSaveItems_Click(object sender, EventArgs e)
        {
            if (IsSelectIndexValid())
            {
                saveItemsToDisk(Champions.List[listBox1.SelectedIndex]);
            }
        }

        private void picBox_MouseEnter(object sender, EventArgs e)
        {
            updateItemLabel((PictureBox)sender);
        }

        /// <summary>
        /// After hovering over another item, puts the labels back to the selected box, or blanks
        /// them when nothing is selected.
        /// </summary>
        private void picBox_MouseLeave(object sender, EventArgs e)
        {
            if (lastClicked == null)
            {
                this.labelName.Text = "";
                this.labelDesc.Text = "";
            }
            else
            {
                updateItemLabel(lastClicked);
            }
        }

        /// <summary>
        /// Click on a grid item. With nothing selected it selects the item; clicking the selected
        /// box deselects it. If the selection is a slot, the clicked item's key and image go into
        /// that slot and the champion's set is updated; otherwise the selection moves to the
        /// clicked item.
        /// </summary>
        private void picBox_Click(object sender, EventArgs e)
        {
            PictureBox clicked = (PictureBox)sender;

            if (lastClicked == null)
            {
                clicked.BorderStyle = BorderStyle.Fixed3D;
                lastClicked = clicked;
                updateItemLabel(clicked);
            }
            else
            {
                if (lastClicked.Equals(clicked))
                {
                    lastClicked.BorderStyle = BorderStyle.None;
                    lastClicked = null;
                }
                else
                {
                    if (lastClickWasRecommended)
                    {
                        lastClicked.BorderStyle = BorderStyle.None;
                        clicked.BorderStyle = BorderStyle.None;
                        // Only Name and Image are copied; the slot's Name is what
                        // updateChampWithItems stores in the champion.
                        lastClicked.Name = clicked.Name;
                        lastClicked.Image = clicked.Image;
                        lastClicked = null;

                        if (IsSelectIndexValid())
                        {
                            updateChampWithItems(Champions.List[listBox1.SelectedIndex]);
                        }
                        updateItemLabel(clicked);
                    }
                    else
                    {
                        lastClicked.BorderStyle = BorderStyle.None;
                        clicked.BorderStyle = BorderStyle.Fixed3D;

                        lastClicked = clicked;
                        updateItemLabel(clicked);
                    }
                }
            }
            // Recorded after every grid click, so the next slot click knows the selection came
            // from the grid.
            lastClickWasRecommended = false;
        }

        /// <summary>
        /// Click on one of the six slots, ignored when no valid champion is selected. With nothing
        /// selected it selects the slot, and the same slot deselects. A selected grid item is
        /// copied into this slot; a selected other slot swaps its item with this one. Each change
        /// is pushed into the champion's recommendedItems.
        /// </summary>
        private void recommendedItems_Click(object sender, EventArgs e)
        {
            if (IsSelectIndexValid())
            {
                PictureBox clicked = (PictureBox)sender;

                if (lastClicked == null)
                {
                    clicked.BorderStyle = BorderStyle.Fixed3D;
                    lastClicked = clicked;
                    updateItemLabel(clicked);
                }
                else
                {
                    if (lastClicked.Equals(clicked))
                    {
                        lastClicked.BorderStyle = BorderStyle.None;
                        lastClicked = null;
                    }
                    else
                    {
                        if (!lastClickWasRecommended)
                        {
                            // The grid item's key and image are copied into the slot, and the grid
                            // box keeps its own.
                            clicked.Name = lastClicked.Name;
                            clicked.Image = lastClicked.Image;
                            lastClicked.BorderStyle = BorderStyle.None;
                            clicked.BorderStyle = BorderStyle.None;

                            updateChampWithItems(Champions.List[listBox1.SelectedIndex]);
                            // Shows the placed item's text; lastClicked still holds the grid box
                            // here and is cleared on the next line.
                            updateItemLabel(lastClicked);
                            lastClicked = null;

                        }
                        else
                        {
                            // The swap goes through temporaries so both slots keep a valid key and
                            // image. Example: slots holding A and B end up holding B and A.
                            Image img = lastClicked.Image;
                            string name = lastClicked.Name;
                            lastClicked.Image = clicked.Image;
                            lastClicked.Name = clicked.Name;
                            clicked.Image = img;
                            clicked.Name = name;

                            lastClicked.BorderStyle = BorderStyle.None;
                            lastClicked = null;

                            clicked.BorderStyle = BorderStyle.None;

                            updateChampWithItems(Champions.List[listBox1.SelectedIndex]);
                            updateItemLabel(clicked);
                        }
                    }
                }
                // Marks the next click as one that follows a slot click.
                lastClickWasRecommended = true;
            }
        }


        /// <summary>
        /// Fills the slots from champ.recommendedItems, taking each image from that item's grid box
        /// in items.Dict; every stored id must be a key there, or the lookup throws. The loop runs
        /// over the champion's array, which must not be longer than the six slots. It then enables
        /// reset, and save as far as Program allows.
        /// </summary>
        private void updateRecommendedItems(Champion champ)
        {
            for (int i = 0; i < champ.recommendedItems.Length; i++)
            {
                recommendedItems[i].Name = champ.recommendedItems[i];
                // The slot gets the same Image object as the grid box, not a copy.
                recommendedItems[i].Image = items.Dict[champ.recommendedItems[i]].picBox.Image;
                recommendedLabel.Text = "Recommended Items for " + champ.Name + ":";
            }
            buttonResetItems.Enabled = true;
            buttonSaveItems.Enabled = Program.EnableSaveRecommendedItems;
        }

        /// <summary>
        /// Shows or hides every item-view control. Showing redraws the grid so only items that pass
        /// the current filter appear; hiding hides and disables every item box. The six slots are
        /// switched only when no valid champion is selected.
        /// </summary>
        private void HideShowItemControls(bool show)
        {
            labelName.Visible = show;
            labelName.Enabled = show;
            labelDesc.Visible = show;
            labelDesc.Enabled = show;
            labelAttack.Visible = show;
            labelAttack.Enabled = show;
            labelDefense.Visible = show;
            labelDefense.Enabled = show;
            labelMagic.Visible = show;
            labelMagic.Enabled = show;
            labelMovement.Visible = show;
            labelMovement.Enabled = show;
            labelConsume.Visible = show;
            labelConsume.Enabled = show;

            buttonCheckAll.Visible = show;
            buttonCheckAll.Enabled = show;
            buttonCheckNone.Visible = show;
            buttonCheckNone.Enabled = show;
            buttonResetItems.Visible = show;
            buttonSaveItems.Visible = show;
            foreach (CheckBox c in checkBoxes.Values)
            {
                c.Visible = show;
                c.Enabled = show;
            }

            if (show)
            {
                RedrawPicBoxes();
            }
            else
            {
                foreach (Item item in items.Dict.Values)
                {
                    item.picBox.Visible = show;
                    item.picBox.Enabled = show;
                }
            }

            if (!IsSelectIndexValid())
            {
                for (int i = 0; i < 6; i++)
                {
                    recommendedItems[i].Visible = show;
                }
            }
        }

        /// <summary>
        /// Copies each slot's Name back into champ.recommendedItems; this is how slot edits reach
        /// WriteIni and saveItemsToDisk.
        /// </summary>
        private void updateChampWithItems(Champion champ)
        {
            for (int i = 0; i < recommendedItems.Length; i++)
            {
                champ.recommendedItems[i] = recommendedItems[i].Name;
            }
        }

        /// <summary>
        /// Copies the elements into the existing recommended array, which must be at least as long
        /// as defaultItems.
        /// </summary>
        private void resetItemsToDefault(Champion champ)
        {
            champ.defaultItems.CopyTo(champ.recommendedItems, 0);
        }

        /// <summary>
        /// Writes the recommended set into the champion's inibin extracted to the Game folder. The
        /// data is read in full, patched in place, then rewritten over the same length. Every id
        /// must parse as an integer. Without the inibin in the archive nothing is written.
        /// </summary>
        private void saveItemsToDisk(Champion champ)
        {
            // The inibin is extracted again from the archive first, so the archive's data replaces
            // any set saved earlier before the patch is applied.
            string path = ExtractInibin(champ);
            if (path == "")
            {
                // Reported by message only; the file on disk is left as it was.
                MessageBox.Show("Recommended items for " + champ.Name + " were not saved: " + LoLPath + HeroClient + " has no inibin for it!");
                return;
            }
            byte[] data;

            using (var fs = File.Open(path, FileMode.Open))
            {
                data = new byte[fs.Length];
                fs.Read(data, 0, data.Length);
            }

            int[] items = new int[6];
            for (int i = 0; i < champ.recommendedItems.Length; i++)
            {
                // Convert.ToInt32 throws on an id that is not a number, before anything is
                // written.
                items[i] = Convert.ToInt32(champ.recommendedItems[i]);
            }

            inibin.SetRecommendedItems(items, data, 0, data.Length);

            // Truncate empties the file before the patched buffer is written back.
            using (var output = File.Open(path, FileMode.Truncate))
            {
                output.Write(data, 0, data.Length);
            }

            // The name comes from the current list selection, which is the champion both callers
            // pass in.
            MessageBox.Show("Recommended items for " + Champions.List[listBox1.SelectedIndex].Name + " has been saved to " + path + "!");
        }

        /// <summary>
        /// Compares position by position, so the same ids in another order count as changed. String
        /// != compares by value.
        /// </summary>
        private bool checkIfDefaultItems(Champion ch)
        {
            for (int i = 0; i < 6; i++)
            {
                if (ch.recommendedItems[i] != ch.defaultItems[i]) return false;
            }
            return true;
        }

        /// <summary>
        /// Finds the entry CharPath + Path + iniBin in the archive, matching either separator
        /// style, writes it to the same relative path under Game and returns that full path.
        /// Returns an empty string when no entry matches.
        /// </summary>
        public string ExtractInibin(Champion champ)
        {
            string ret = "";
            ZipStorer zip = ZipStorer.Open(LoLPath + HeroClient, FileAccess.Read);
            List<ZipStorer.ZipFileEntry> zipDir = zip.ReadCentralDir();

            foreach (ZipStorer.ZipFileEntry entry in zipDir)
            {
                string filePath = CharPath + champ.Path + champ.iniBin;

                if (entry.FilenameInZip == filePath || entry.FilenameInZip == filePath.Replace("\\", "/"))
                {
                    // First match wins, and the loop ends there.
                    zip.ExtractFile(entry, LoLPath + GamePath + filePath);
                    ret = LoLPath + GamePath + filePath;
                    break;
                }
            }
            zip.Close();
            return ret;
        }

        /// <summary>
        /// Same extraction as ExtractInibin, for a list of champions in one pass over the archive.
        /// Each entry is written for the first champion whose path matches it, and champions with
        /// no entry are passed over silently.
        /// </summary>
        public void ExtractAllInibins(List<Champion> champs)
        {
            ZipStorer zip = ZipStorer.Open(LoLPath + HeroClient, FileAccess.Read);
            List<ZipStorer.ZipFileEntry> zipDir = zip.ReadCentralDir();

            foreach (ZipStorer.ZipFileEntry entry in zipDir)
            {
                foreach (Champion champ in champs)
                {
                    string filePath = CharPath + champ.Path + champ.iniBin;

                    if (entry.FilenameInZip == filePath || entry.FilenameInZip == filePath.Replace("\\", "/"))
                    {
                        zip.ExtractFile(entry, LoLPath + GamePath + filePath);
                        break;
                    }
                }
            }
            zip.Close();
        }
    }
}
