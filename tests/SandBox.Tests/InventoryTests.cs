/*
 * Tests the inventory panel through Form1's own handlers. pictureBox1 opens and closes the panel,
 * left clicks on screen cells select slots, pictureBox2 crafts from the selection, and the
 * right-click menu drops, equips or takes off items. The inventory is a static 8×5 array read back
 * as a flat list of 40 slots, so the assertions compare plain sequences. Each test starts from
 * Game.Create, which empties the inventory and equipment before any items are added.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SandBox.Tests
{
    public class InventoryTests
    {
        static void Open(Form1 form)
        {
            // The same handler toggles the panel, so a second call closes it.
            Game.Call(form, "pictureBox1_Click", Game.Field<PictureBox>(form, "pictureBox1"), EventArgs.Empty);
        }

        static void Craft(Form1 form, params int[] slots)
        {
            foreach (int slot in slots)
            {
                // Slot n is on screen cell (1 + n % 8, 2 + n / 8). Slot 0 is (1, 2), slot 9 is (2,
                // 3) and slot 31 is (8, 5).
                Game.Click(form, 1 + slot % 8, 2 + slot / 8, MouseButtons.Left);
            }
            // Crafts from whatever slots are selected at the moment of the call.
            Game.Call(form, "pictureBox2_Click", Game.Field<PictureBox>(form, "pictureBox2"), EventArgs.Empty);
        }

        static int[] Slots()
        {
            int[,] inventory = Game.Pict<int[,]>("inventary");
            // Reads row by row: index n is inventory[n % 8, n / 8], so index 8 is the first cell
            // of the second row.
            return Enumerable.Range(0, 40).Select(n => inventory[n % 8, n / 8]).ToArray();
        }

        [Fact]
        public void InventoryOpensOverTheViewNamesItemsAndCloses()
        {
            using (Form1 form = Game.Create())
            {
                PictureBox[,] slots = Game.Pict<PictureBox[,]>("layer3");
                PictureBox[,] items = Game.Pict<PictureBox[,]>("layer_dark");
                Label label1 = Game.Field<Label>(form, "label1");
                // Item 26 goes to slot 0, drawn at (1, 2). equip[0] is set directly and drawn at
                // (1, 1).
                Game.Add(26, 1);
                Game.Pict<int[]>("equip")[0] = 23;
                Open(form);

                Assert.True(Game.Pict<bool>("inv_open"));
                // Slot backgrounds are compared with the files by one pixel.
                Assert.Equal(Game.Colour("img/inv/fon_equip.png"), Game.Colour(slots[8, 1].Image));
                Assert.Equal(Game.Colour("img/inv/fon.png"), Game.Colour(slots[8, 6].Image));
                Assert.Equal(Game.Colour("img/inv/26.png"), Game.Colour(items[1, 2].Image));
                Assert.Equal(Game.Colour("img/inv/23.png"), Game.Colour(items[1, 1].Image));
                Game.Call(form, "pictureBox_tip_MouseEnter", items[1, 2], EventArgs.Empty);
                Assert.Equal("Каменный топор", label1.Text);
                Game.Call(form, "pictureBox_tip_MouseLeave", items[1, 2], EventArgs.Empty);
                // Leaving the cell sets the tooltip label back to an empty string.
                Assert.Equal("", label1.Text);
                Game.Call(form, "pictureBox_tip_MouseEnter", items[1, 1], EventArgs.Empty);
                Assert.Equal("Каменный молоток", label1.Text);

                Open(form);
                Assert.False(Game.Pict<bool>("inv_open"));
                // After closing, no layer_dark box holds an image and exactly one layer3 box does.
                Assert.All(items.Cast<PictureBox>(), box => Assert.Null(box.Image));
                Assert.Equal(1, slots.Cast<PictureBox>().Count(box => box.Image != null));
            }
        }

        [Fact]
        public void ThreeSelectedGrassMakeAGrassRope()
        {
            using (Form1 form = Game.Create())
            {
                // Four of item 1 fill slots 0 to 3.
                Game.Add(1, 4);
                Open(form);
                // The first click selects slot 0 and swaps its background. The second click
                // unselects it and clears craft_elements[0, 0].
                Game.Click(form, 1, 2, MouseButtons.Left);
                Assert.Equal(Game.Colour("img/inv/fon_check.png"), Game.Colour(Game.Pict<PictureBox[,]>("layer3")[1, 2].Image));
                Game.Click(form, 1, 2, MouseButtons.Left);
                Assert.False(Game.Pict<bool[,]>("craft_elements")[0, 0]);
                Assert.Equal(Game.Colour("img/inv/fon.png"), Game.Colour(Game.Pict<PictureBox[,]>("layer3")[1, 2].Image));

                // Slots 1 to 3 are used up and item 20 takes slot 1, the first free slot. Slot 0
                // was not selected and keeps its item, which gives [1, 20, 0, 0].
                Craft(form, 1, 2, 3);
                Assert.Equal(new[] { 1, 20, 0, 0 }, Slots().Take(4));
                Assert.Equal(Game.Colour("img/inv/20.png"), Game.Colour(Game.Pict<PictureBox[,]>("layer_dark")[2, 2].Image));
                Assert.DoesNotContain(true, Game.Pict<bool[,]>("craft_elements").Cast<bool>());

                // Строки 5 и 6 тоже выбираются.
                Game.Add(50, 29);
                // Twenty-nine of item 50 fill slots 2 to 30, so these two land in slots 31 and 32,
                // on screen rows 5 and 6.
                Game.Add(1, 2);
                // Slots 0, 31 and 32 are used up, and item 20 takes slot 0 as the first free slot.
                Craft(form, 0, 31, 32);
                Assert.Equal(new[] { 20, 0, 0 }, new[] { Slots()[0], Slots()[31], Slots()[32] });
            }
        }

        [Fact]
        public void EachToolRecipeUsesItsItems()
        {
            using (Form1 form = Game.Create())
            {
                Open(form);
                Game.Add(2, 1);
                Game.Add(6, 1);
                // Items 2 and 6 in slots 0 and 1 make item 17 in slot 0.
                Craft(form, 0, 1);
                Assert.Equal(new[] { 17, 0 }, Slots().Take(2));

                Game.Add(10, 1);
                Game.Add(20, 2);
                // Slot 0 holds item 17, then come item 10 and two of item 20. The four together
                // make item 26.
                Craft(form, 0, 1, 2, 3);
                Assert.Equal(new[] { 26, 0, 0, 0 }, Slots().Take(4));

                Game.Add(6, 1);
                Game.Add(10, 1);
                Game.Add(20, 2);
                // The same set with item 6 in place of 17 makes item 23. Slot 0 still holds 26
                // outside the selection, so 23 lands in slot 1.
                Craft(form, 1, 2, 3, 4);
                Assert.Equal(new[] { 26, 23, 0, 0, 0 }, Slots().Take(5));
            }
        }

        [Fact]
        public void SelectionThatFitsNoRecipeKeepsItsItems()
        {
            using (Form1 form = Game.Create())
            {
                Open(form);
                Game.Add(1, 2);
                Game.Add(6, 1);
                Game.Add(1, 1);
                // The slots hold 1, 1, 6, 1, and slot 5 is empty. No recipe matches, every item
                // stays, and slot 5, which is craft_elements[5, 0], ends unselected.
                Craft(form, 0, 1, 2, 5);
                Assert.Equal(new[] { 1, 1, 6, 1, 0, 0 }, Slots().Take(6));
                Assert.False(Game.Pict<bool[,]>("craft_elements")[5, 0]);

                // Selecting slot 3, together with anything still selected from the failed craft,
                // uses up nothing.
                Craft(form, 3);
                Assert.Equal(new[] { 1, 1, 6, 1 }, Slots().Take(4));
            }
        }

        [Fact]
        public void ItemMenuDropsEquipsAndTakesOff()
        {
            using (Form1 form = Game.Create())
            {
                int[] equip = Game.Pict<int[]>("equip");
                Game.Add(50, 1);
                Game.Add(26, 1);
                Game.Add(23, 1);
                Open(form);

                // Slot 0 holds item 50, and its menu does not offer одеть.
                Game.Click(form, 1, 2, MouseButtons.Right);
                Assert.False(Game.Offered(form, "одеть"));
                Game.Menu(form, "выбросить");
                Assert.Equal(new[] { 0, 26, 23 }, Slots().Take(3));
                Assert.Null(Game.Pict<PictureBox[,]>("layer_dark")[1, 2].Image);

                Game.Click(form, 2, 2, MouseButtons.Right);
                Assert.True(Game.Offered(form, "одеть"));
                // Equipping item 26 empties slot 1 and draws the item at (1, 1).
                Game.Menu(form, "одеть");
                Assert.Equal(26, equip[0]);
                Assert.Equal(new[] { 0, 0, 23 }, Slots().Take(3));
                Assert.Equal(Game.Colour("img/inv/26.png"), Game.Colour(Game.Pict<PictureBox[,]>("layer_dark")[1, 1].Image));

                Game.Click(form, 3, 2, MouseButtons.Right);
                // Equipping 23 while 26 is worn swaps them: 26 goes back to the first free slot,
                // which is slot 0.
                Game.Menu(form, "одеть");
                Assert.Equal(23, equip[0]);
                Assert.Equal(new[] { 26, 0, 0 }, Slots().Take(3));

                Game.Click(form, 1, 1, MouseButtons.Right);
                Assert.True(Game.Offered(form, "снять"));
                // Taking off returns 23 to the first free slot, slot 1.
                Game.Menu(form, "снять");
                Assert.Equal(0, equip[0]);
                Assert.Equal(new[] { 26, 23, 0 }, Slots().Take(3));
                Assert.Null(Game.Pict<PictureBox[,]>("layer_dark")[1, 1].Image);
            }
        }

        [Fact]
        public void TakingOffWithAFullInventoryKeepsTheTool()
        {
            using (Form1 form = Game.Create())
            {
                // All 40 slots are full, so снять has nowhere to put item 26. The dialog text
                // comes back and the item stays equipped.
                Game.Add(1, 40);
                Game.Pict<int[]>("equip")[0] = 26;
                Open(form);
                Game.Click(form, 1, 1, MouseButtons.Right);
                Assert.Equal("Нету места", Game.Dialog(() => Game.Menu(form, "снять")));
                Assert.Equal(26, Game.Pict<int[]>("equip")[0]);
                Assert.All(Slots(), id => Assert.Equal(1, id));
            }
        }
    }
}
