/*
 * Checks the champion skin picker and how applying a skin rewrites Game\DATA, using Game to open
 * the form with optional settings, select champions and trigger handlers by name. Fixture files
 * hold, as text, the archive path they came from, so reading a file shows which archive entry
 * ended up under which name. Here pictureBox1 applies skin 0 and pictureBox6 skin 5, and Selected
 * records that index. Applying is stateful: a new skin first removes what the last one left, and
 * Annie's default skin removes her folders. Other tests cover reset and randomize across all
 * champions, the missing-file report, the blood toggle's archive swap and inibin extraction.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SkinSelect.Tests
{
    public class SkinTests
    {
        /// <summary>
        /// Paths relative to the game directory, resolved through game.File and game.Read.
        /// </summary>
        const string Annie = @"Game\DATA\Characters\Annie\";
        const string Particles = @"Game\DATA\Particles\";

        [Fact]
        public void ShowChampion_ShowsItsSkins_TheAppliedOneLocked_AndThePlaceholderForAMissingImage()
        {
            using (Game game = new Game())
            {
                // With the image for skin 4 deleted, box 4 gets a 32-pixel-high placeholder, while
                // real splash images are 214 high.
                File.Delete(game.File(@"Air\assets\images\champions\CardMaster_4.jpg"));
                // The settings preset skin 3 as applied, so box 3 is disabled with a Fixed3D
                // border and box 2 stays clickable.
                game.Open(new Dictionary<string, string> { { "Twisted Fate Skin", "3" } });
                game.Select("Twisted Fate");

                List<PictureBox> boxes = game.Get<List<PictureBox>>("pictureBoxes");
                List<Label> labels = game.Get<List<Label>>("labels");
                // Twisted Fate has six skins, so six boxes show and box 6 is hidden; the labels
                // share the boxes' indices.
                Assert.Equal(6, boxes.Count(b => b.Visible));
                Assert.False(boxes[6].Visible);
                Assert.Equal("High Noon Twisted Fate", labels[5].Text);
                Assert.False(boxes[3].Enabled);
                Assert.Equal(BorderStyle.Fixed3D, boxes[3].BorderStyle);
                Assert.True(boxes[2].Enabled);
                Assert.Equal(214, boxes[0].Image.Height);
                Assert.Equal(32, boxes[4].Image.Height);
                Assert.Equal(618, game.Form.BackgroundImage.Height);

                // Hover sets FixedSingle on the hovered box but leaves the Fixed3D border of the
                // applied box.
                game.Call("MouseOverEnter", 2);
                Assert.Equal(BorderStyle.FixedSingle, boxes[2].BorderStyle);
                Assert.Equal(BorderStyle.Fixed3D, boxes[3].BorderStyle);
            }
        }

        [Fact]
        public void ApplySkin_UnpacksTheChainUnderSkinZerosNames_CopiesOverOtherSkins_AndTheDefaultRemovesThem()
        {
            using (Game game = new Game())
            {
                game.Open();
                game.Select("Annie");
                game.Click("pictureBox6_Click");

                Assert.Equal(5, game.Champions[0].Selected);
                // Skin files unpack under the default names, for example Annie_Frostfire.dds as
                // Annie.dds, and this holds for animations, the AnnieTibbers folder and particles.
                Assert.Equal("DATA/Characters/Annie/Annie_Frostfire.dds", game.Read(Annie + "Annie.dds"));
                Assert.Equal("DATA/Characters/Annie/Animations/Annie_Frostfire_Idle1.anm", game.Read(Annie + @"Animations\Annie_Idle1.anm"));
                Assert.Equal("DATA/Characters/AnnieTibbers/AnnieTibbers_Frostfire.dds", game.Read(@"Game\DATA\Characters\AnnieTibbers\AnnieTibbers.dds"));
                Assert.Equal("DATA/Particles/Annie_Frostfire_Incinerate_cas.troy", game.Read(Particles + "Annie_Incinerate_cas.troy"));
                // The copy step: skins of fewer files get the applied content under their names.
                Assert.Equal("DATA/Characters/Annie/Annie_Frostfire.dds", game.Read(Annie + "Annie_Goth.dds"));
                Assert.Equal("DATA/Characters/AnnieTibbers/AnnieTibbers_Frostfire.dds", game.Read(@"Game\DATA\Characters\AnnieTibbers\AnnieTibbers_Reverse.dds"));
                Assert.Equal("DATA/Particles/Annie_Frostfire_Disintegrate_mis.troy", game.Read(Particles + "Annie_Reverse_Disintegrate_mis.troy"));
                Assert.False(File.Exists(game.File(Annie + "Annie_Franken.dds")));

                // Another skin first removes what the last one left.
                game.Click("pictureBox2_Click");
                // Goth now lives only as Annie.dds. Its Annie_Goth.dds copy is gone, and so are
                // the animation and particle files that only Frostfire supplied.
                Assert.Equal("DATA/Characters/Annie/Annie_Goth.dds", game.Read(Annie + "Annie.dds"));
                Assert.False(File.Exists(game.File(Annie + "Annie_Goth.dds")));
                Assert.False(File.Exists(game.File(Annie + @"Animations\Annie_Idle1.anm")));
                Assert.False(File.Exists(game.File(Particles + "Annie_Incinerate_cas.troy")));

                // The default skin leaves no Annie or AnnieTibbers folder but keeps Exclude.txt in
                // the particle folder.
                game.Click("pictureBox1_Click");
                Assert.Equal(0, game.Champions[0].Selected);
                Assert.False(Directory.Exists(game.File(Annie)));
                Assert.False(Directory.Exists(game.File(@"Game\DATA\Characters\AnnieTibbers")));
                Assert.True(File.Exists(game.File(Particles + "Exclude.txt")));
            }
        }

        [Fact]
        public void ApplySkin_NameFolderEntry_UnpacksTheNamedFileIntoTheFolder()
        {
            using (Game game = new Game())
            {
                game.Open();
                game.Select("Twisted Fate");
                game.Click("pictureBox2_Click");

                // Both CardMaster_PAX entries land in the CardMaster folder under the default
                // names.
                Assert.Equal("DATA/Characters/CardMaster/CardMaster_PAX.dds", game.Read(@"Game\DATA\Characters\CardMaster\CardMaster.dds"));
                Assert.Equal("DATA/Characters/CardMaster/CardMaster_PAX.skn", game.Read(@"Game\DATA\Characters\CardMaster\CardMaster.skn"));
            }
        }

        [Fact]
        public void ApplySkin_WhileTheClientRuns_ChangesNothing_AndSaysWhy()
        {
            using (Game game = new Game())
            {
                game.Open();
                game.Select("Annie");
                string exe = game.Dir + "League of Legends.exe";
                // A copy of sleep named as the client and run for 60 seconds makes the client
                // appear to be running; this needs a system with /bin/sleep.
                File.Copy("/bin/sleep", exe);
                Process client = Process.Start(exe, "60");
                try
                {
                    string said = Game.Dismiss(() => game.Click("pictureBox2_Click"));
                    Assert.Equal("Can't do that while League of Legends.exe is running!", said);
                    // No second dialog follows, so the refusal stops the apply at once.
                    Assert.Null(Game.Dismiss(() => { }));
                }
                finally
                {
                    // Killed in finally, so the process never outlives a failed assertion.
                    client.Kill();
                    client.WaitForExit();
                }
                // Nothing was applied: Selected stays 0 and no Characters folder exists.
                Assert.Equal(0, game.Champions[0].Selected);
                Assert.False(Directory.Exists(game.File(@"Game\DATA\Characters")));
            }
        }

        [Fact]
        public void ResetAll_PutsEveryChampionBackOnTheDefault()
        {
            using (Game game = new Game())
            {
                game.Open();
                game.Select("Annie");
                game.Click("pictureBox6_Click");
                game.Select("Nunu");
                game.Click("pictureBox3_Click");

                game.Click("buttonReset_Click");

                Assert.All(game.Champions, c => Assert.Equal(0, c.Selected));
                Assert.False(Directory.Exists(game.File(@"Game\DATA\Characters")));
                Assert.False(File.Exists(game.File(Particles + "Annie_Incinerate_cas.troy")));
                // The shown champion's default box is disabled again, marking it as the applied
                // one.
                Assert.False(game.Get<List<PictureBox>>("pictureBoxes")[0].Enabled);
            }
        }

        [Fact]
        public void RandomizeAll_PutsEveryChampionOnANonDefaultSkin_WithItsFiles()
        {
            using (Game game = new Game())
            {
                game.Open();
                game.Click("buttonRandom_Click");

                foreach (Champion c in game.Champions)
                {
                    // Randomize never picks skin 0.
                    Assert.InRange(c.Selected, 1, c.Skins.Count - 1);
                    // The part before '|' in a skin's Files[1] is that skin's file, and it must be
                    // readable under the default skin's Files[1] name.
                    string applied = c.Skins[c.Selected].Files[1].Split('|')[0];
                    Assert.Equal("DATA/Characters/" + c.Path + "/" + applied, game.Read(@"Game\DATA\Characters\" + c.Path + @"\" + c.Skins[0].Files[1]));
                }
            }
        }

        [Fact]
        public void Test_ReportsMissingImagesAndFilesTheArchiveLacks()
        {
            using (Game game = new Game())
            {
                // One skin file is removed from the archive and one splash image from disk, so the
                // report holds one entry of each kind.
                using (ZipArchive zip = ZipFile.Open(game.File(@"Game\HeroPak_client.zip"), ZipArchiveMode.Update))
                {
                    zip.GetEntry("DATA/Characters/Yeti/Yeti_Grungy.skn").Delete();
                }
                File.Delete(game.File(@"Air\assets\images\champions\Orianna_Splash_1.jpg"));
                game.Open(new Dictionary<string, string> { { "Ashe Skin", "2" } });

                string said = Game.Dismiss(() => game.Click("buttonTest_Click"));

                // Lines are trimmed, blank lines dropped and the first line skipped as a heading;
                // the archive entry is listed by name, the image by full path.
                string[] missing = said.Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0).Skip(1).ToArray();
                Assert.Equal(new[] { "Yeti_Grungy.skn", game.Dir + @"Air\assets\images\champions\Orianna_Splash_1.jpg" }, missing);
                // Running the test leaves Ashe's preset skin 2 in place.
                Assert.Equal(2, game.Champions[1].Selected);
            }
        }

        [Fact]
        public void BloodToggle_SwapsTheArchivesAndExclude_AndSwapsBack()
        {
            using (Game game = new Game())
            {
                game.Open();
                CheckBox box = game.Get<CheckBox>("checkBox1_blood");
                Assert.True(box.Enabled);
                Assert.False(box.Checked);
                // The client zip's length identifies it after the renames, and the extra US entry
                // identifies the US zip the same way.
                long client = new FileInfo(game.File(@"Game\HeroPak_client.zip")).Length;
                using (ZipArchive zip = ZipFile.Open(game.File(@"Game\HeroPak_client_US.zip"), ZipArchiveMode.Update))
                {
                    zip.CreateEntry("US");
                }

                // Checking moves the client zip to _EU, puts the US zip in its place and renames
                // Exclude.txt to Exclude.txt.org.
                ClickCheckBox(box);
                Assert.True(box.Checked);
                Assert.True(box.Enabled);
                Assert.Equal(client, new FileInfo(game.File(@"Game\HeroPak_client_EU.zip")).Length);
                Assert.False(File.Exists(game.File(@"Game\HeroPak_client_US.zip")));
                Assert.NotNull(ZipFile.OpenRead(game.File(@"Game\HeroPak_client.zip")).GetEntry("US"));
                Assert.True(File.Exists(game.File(Particles + "Exclude.txt.org")));
                Assert.False(File.Exists(game.File(Particles + "Exclude.txt")));

                // Unchecking reverses every rename.
                ClickCheckBox(box);
                Assert.False(box.Checked);
                Assert.Equal(client, new FileInfo(game.File(@"Game\HeroPak_client.zip")).Length);
                Assert.True(File.Exists(game.File(@"Game\HeroPak_client_US.zip")));
                Assert.False(File.Exists(game.File(@"Game\HeroPak_client_EU.zip")));
                Assert.True(File.Exists(game.File(Particles + "Exclude.txt")));
            }
        }

        /// <summary>
        /// A click as the user makes it: the box checks itself, then its Click handler runs.
        /// </summary>
        static void ClickCheckBox(CheckBox box)
        {
            // OnClick is protected, so it is invoked by reflection.
            typeof(CheckBox).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { System.EventArgs.Empty });
        }

        [Fact]
        public void ExtractAllInibins_UnpacksEachChampionsInibin()
        {
            using (Game game = new Game())
            {
                game.Open();
                // Called directly on the form rather than through a button.
                game.Form.ExtractAllInibins(game.Champions);

                foreach (Champion c in game.Champions)
                {
                    Dictionary<uint, int> values = Game.ReadInibin(File.ReadAllBytes(game.File(@"Game\DATA\Characters\" + c.Path + c.iniBin)));
                    // Each champion's extracted inibin holds its defaultItems under the six
                    // consecutive keys from 73050088.
                    Assert.Equal(c.defaultItems.Select(int.Parse), Enumerable.Range(0, 6).Select(k => values[73050088 + (uint)k]));
                }
            }
        }
    }
}
