/*
 * Exercises the item editor and the inibin writer in a game directory set up by Game. Game opens
 * the form, triggers its handlers by name and reads its fields back. The editor test runs one
 * sequence on Annie, in this order: filter the grid by stat, fill slots, reset to the defaults,
 * then save and decode the written inibin. A slot is filled by clicking a grid item and then a
 * slot, and two slots are swapped by clicking them in turn. The other tests cover how the settings
 * seed default and recommended items, the icon check, and how SetRecommendedItems patches a
 * hand-built buffer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SkinSelect.Tests
{
    public class ItemTests
    {
        [Fact]
        public void ItemEditor_FiltersByStat_EditsTheSlots_ResetsAndSaves()
        {
            using (Game game = new Game())
            {
                game.Open();
                // Opens the item editor, whose controls the lines below fetch by field name.
                game.Click("buttonItems_Click");
                // Save with no champion selected does nothing.
                Assert.Null(Game.Dismiss(() => game.Click("buttonSaveItems_Click")));
                game.Select("Annie");
                Items items = game.Get<Items>("items");
                Dictionary<Stats, CheckBox> checks = game.Get<Dictionary<Stats, CheckBox>>("checkBoxes");
                PictureBox[] slots = game.Get<PictureBox[]>("recommendedItems");
                // Champions[0] is the champion just selected, so its item arrays follow the slot
                // edits made below.
                Champion annie = game.Champions[0];
                Assert.Equal(19, checks.Count);
                // At the start every grid item is shown, and icons load 64 pixels wide.
                Assert.All(items.Dict.Values, i => Assert.True(i.picBox.Visible));
                Assert.Equal(64, items.Dict["3031"].picBox.Image.Width);

                // Unchecking one stat box filters the grid at once, with no separate apply step:
                // 1001 and 3117 drop out while 3006 stays.
                checks[Stats.EnhancedMovement].Checked = false;
                Assert.False(items.Dict["1001"].picBox.Visible);
                Assert.False(items.Dict["3117"].picBox.Visible);
                Assert.True(items.Dict["3006"].picBox.Visible);
                // Check None and Check All flip every box and every grid item together.
                game.Click("buttonCheckNone_Click");
                Assert.All(items.Dict.Values, i => Assert.False(i.picBox.Visible));
                Assert.All(checks.Values, c => Assert.False(c.Checked));
                game.Click("buttonCheckAll_Click");
                Assert.All(items.Dict.Values, i => Assert.True(i.picBox.Visible));

                game.Call("picBox_MouseEnter", items.Dict["3089"].picBox, EventArgs.Empty);
                Assert.Equal("Rabadon's Deathcap", game.Get<Label>("labelName").Text);

                // A grid item into a slot, two slots swapped, a slot then a grid item.
                game.Call("picBox_Click", items.Dict["3031"].picBox, EventArgs.Empty);
                game.Call("recommendedItems_Click", slots[0], EventArgs.Empty);
                game.Call("recommendedItems_Click", slots[1], EventArgs.Empty);
                game.Call("recommendedItems_Click", slots[2], EventArgs.Empty);
                game.Call("recommendedItems_Click", slots[5], EventArgs.Empty);
                game.Call("picBox_Click", items.Dict["3152"].picBox, EventArgs.Empty);
                // Slots 3 and 4 keep 3089 and 3135, while slots 1 and 2 now read 3027 and 3020,
                // the reverse of their earlier order, which shows a swap rather than a copy.
                Assert.Equal(new[] { "3031", "3027", "3020", "3089", "3135", "3152" }, annie.recommendedItems);
                // The slot shows the grid item's own Image object, not a copy of it.
                Assert.Same(items.Dict["3152"].picBox.Image, slots[5].Image);

                game.Click("buttonResetItems_Click");
                Assert.Equal(annie.defaultItems, annie.recommendedItems);
                // Each slot's Name carries the item id it shows, which after the reset is 1056 in
                // slot 0.
                Assert.Equal("1056", slots[0].Name);

                // One edit after the reset puts 3100 into slot 3, so the saved file differs from
                // the defaults in that slot alone.
                game.Call("picBox_Click", items.Dict["3100"].picBox, EventArgs.Empty);
                game.Call("recommendedItems_Click", slots[3], EventArgs.Empty);
                // Dismiss returns the text of the message box the action raised, or null when none
                // appeared.
                string said = Game.Dismiss(() => game.Click("buttonSaveItems_Click"));

                Assert.StartsWith("Recommended items for Annie has been saved", said);
                Dictionary<uint, int> saved = Game.ReadInibin(File.ReadAllBytes(game.File(@"Game\DATA\Characters\Annie\Annie.inibin")));
                // The six slots are stored as values under six consecutive keys from 73050088, in
                // slot order.
                Assert.Equal(new[] { 1056, 3020, 3027, 3100, 3135, 3001 }, Enumerable.Range(0, 6).Select(k => saved[73050088 + (uint)k]));
            }
        }

        [Fact]
        public void ReadIni_TakesDefaultAndSavedItemsFromTheSettings()
        {
            using (Game game = new Game())
            {
                // Settings keys combine the champion name with DefaultItems or Items, and the
                // empty field in Ashe's defaults is dropped, leaving six ids.
                game.Open(new Dictionary<string, string>
                {
                    { "Ashe DefaultItems", "1001,,1004,1006,1011,1018,1026" },
                    { "Ashe Items", "3031,3035,3046,3072,3006,1055" },
                    { "Nunu DefaultItems", "1029,1031,1033,1036,1037,1038" }
                });
                Champion ashe = game.Champions.First(c => c.Name == "Ashe");
                Champion nunu = game.Champions.First(c => c.Name == "Nunu");

                Assert.Equal(new[] { "1001", "1004", "1006", "1011", "1018", "1026" }, ashe.defaultItems);
                Assert.Equal(new[] { "3031", "3035", "3046", "3072", "3006", "1055" }, ashe.recommendedItems);
                // Nunu has no Items entry, so its recommended items fall back to its defaults.
                Assert.Equal(new[] { "1029", "1031", "1033", "1036", "1037", "1038" }, nunu.recommendedItems);
            }
        }

        [Fact]
        public void TestItems_ReportsADeletedIcon()
        {
            using (Game game = new Game())
            {
                // The icon is deleted before Open, so the test button reports that file name
                // ending in a newline.
                File.Delete(game.File(@"air\assets\images\items\3089.png"));
                game.Open();

                Assert.Equal("3089.png\n", Game.Dismiss(() => game.Click("buttonTestItems_Click")));
            }
        }

        [Fact]
        public void SetRecommendedItems_WritesOnlyTheItemKeysTheDataHolds_InPlace()
        {
            // Three of these keys fall in the six-key item range: 73050093 is slot 5, 73050088 is
            // slot 0 and 73050090 is slot 2, while 5 and 99 lie outside it.
            uint[] keys = { 5, 73050093, 73050088, 99, 73050090 };
            int[] values = { 11, 0, 0, 22, 0 };
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            // Three filler bytes sit ahead of the start offset passed as 3, so every position is
            // counted past them.
            w.Write(new byte[] { 7, 7, 7 });
            w.Write((byte)2);
            w.Write((ushort)3);
            // This ushort is the flag word, with 0x0001 set, so the key and value segment follows.
            w.Write((ushort)1);
            w.Write((ushort)keys.Length);
            Array.ForEach(keys, w.Write);
            Array.ForEach(values, w.Write);
            // Trailing bytes after the values, which must stay untouched.
            w.Write(new byte[] { 65, 66, 0 });
            byte[] data = ms.ToArray();
            int[] items = { 1001, 1002, 1003, 1004, 1005, 1006 };

            inibin.SetRecommendedItems(items, data, 3, data.Length - 3);

            byte[] expected = ms.ToArray();
            // Values start at 3 + 7 + 20 = 30, past the filler, seven header bytes and five
            // four-byte keys. Key index 1 (slot 5) gets 1006 at +4, index 2 (slot 0) gets 1001 at
            // +8 and index 4 (slot 2) gets 1003 at +16. The values 11 and 22 stay.
            BitConverter.GetBytes(1006).CopyTo(expected, 3 + 7 + 20 + 4);
            BitConverter.GetBytes(1001).CopyTo(expected, 3 + 7 + 20 + 8);
            BitConverter.GetBytes(1003).CopyTo(expected, 3 + 7 + 20 + 16);
            Assert.Equal(expected, data);

            // Without flag 0x0001 there is no first segment, and nothing is written.
            byte[] noSegment = ms.ToArray();
            // Zeroes the low byte of the little-endian flag word at offset 3 + 3, which clears
            // 0x0001.
            noSegment[3 + 3] = 0;
            byte[] before = (byte[])noSegment.Clone();
            inibin.SetRecommendedItems(items, noSegment, 3, noSegment.Length - 3);
            Assert.Equal(before, noSegment);
        }
    }
}
