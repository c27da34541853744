using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SkinSelect.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_ListsTheCatalogInOrder_AndReadsTheSavedChoice()
        {
            using (Game game = new Game())
            {
                File.WriteAllText(Program.iniFile, "LoLPath=" + game.Dir + "\nDr. Mundo Skin=2\n");
                List<string> shown = null;
                string title = null;
                int mundo = -1;
                Game.RunProgram(form =>
                {
                    game.Form = form;
                    shown = game.Get<ListBox>("listBox1").Items.Cast<object>().Select(o => o.ToString()).ToList();
                    title = form.Text;
                    mundo = game.Champions.First(c => c.Name == "Dr. Mundo").Selected;
                    game.Form = null;
                });

                List<string> expected = new Champions(game.Dir, "", "Particles").List.Select(c => c.New ? c.Name + " (NEW)" : c.Name).ToList();
                Assert.Equal(expected, shown);
                Assert.Contains("Orianna (NEW)", shown);
                Assert.Equal("SkinSelect(CN) " + Program.version, title);
                Assert.Equal(2, mundo);
                Assert.Equal(game.Dir, Program.LoLPath);
            }
        }

        [Fact]
        public void Start_WithoutSettings_AsksForTheFolder_AndCancelEndsTheProgram()
        {
            using (Game game = new Game())
            {
                Form asked = null;
                Game.RunProgram(form => asked = Application.OpenForms.Cast<Form>().FirstOrDefault());

                Assert.NotNull(asked);
                Assert.IsNotType<Form1>(asked);
                Assert.False(File.Exists(Program.iniFile));
            }
        }

        [Fact]
        public void Find_SelectsTheFirstChampionContainingTheText_IgnoringCase()
        {
            using (Game game = new Game())
            {
                game.Open();
                TextBox box = game.Get<TextBox>("textBox1");
                ListBox list = game.Get<ListBox>("listBox1");

                box.Text = "MUNDO";
                game.Call("textBox1_KeyUp", box, new KeyEventArgs(Keys.O));
                Assert.Equal("Dr. Mundo", game.Champions[list.SelectedIndex].Name);

                box.Text = "an";
                game.Call("textBox1_KeyUp", box, new KeyEventArgs(Keys.N));
                Assert.Equal("Annie", game.Champions[list.SelectedIndex].Name);

                box.Text = "zzz";
                game.Call("textBox1_KeyUp", box, new KeyEventArgs(Keys.Z));
                Assert.Equal("Annie", game.Champions[list.SelectedIndex].Name);
            }
        }

        [Fact]
        public void KeepChoices_ClosingWritesTheSettings_AndTheNextStartShowsThem()
        {
            using (Game game = new Game())
            {
                File.WriteAllText(Program.iniFile, "LoLPath=" + game.Dir + "\nNunu DefaultItems=1001,1004,1006,1011,1018,1026\n");
                Game.RunProgram(form =>
                {
                    game.Form = form;
                    game.Select("Ashe");
                    game.Click("pictureBox3_Click");
                    game.Click("buttonItems_Click");
                    game.Call("picBox_Click", game.Get<Items>("items").Dict["3031"].picBox, EventArgs.Empty);
                    game.Call("recommendedItems_Click", game.Get<PictureBox[]>("recommendedItems")[0], EventArgs.Empty);
                    game.Form = null;
                });

                Dictionary<string, string> saved = ini.Read(Program.iniFile);
                Assert.Equal(game.Dir, saved["LoLPath"]);
                Assert.Equal("2", saved["Ashe Skin"]);
                Assert.Equal("0", saved["Annie Skin"]);
                Assert.Equal("1001,1004,1006,1011,1018,1026", saved["Nunu DefaultItems"]);

                int ashe = -1;
                string[] asheItems = null;
                Game.RunProgram(form =>
                {
                    game.Form = form;
                    Champion champ = game.Champions.First(c => c.Name == "Ashe");
                    ashe = champ.Selected;
                    asheItems = champ.recommendedItems;
                    game.Form = null;
                });
                Assert.Equal(2, ashe);
                Assert.Equal("3031", asheItems[0]);
            }
        }
    }
}
