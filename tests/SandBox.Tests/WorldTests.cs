/*
 * Tests the world through Form1's menu, mouse and timer handlers: creating a 50×50 world, toggling
 * the grid, walking, scrolling the view by ten cells, and timed actions that gather, fell and
 * break objects. Cells are set up directly with Game.Place and Game.Put, which add the view origin
 * to screen coordinates. The tests then check the map arrays, images and labels. Timed actions are
 * ticked through Game.Act or Game.Finish, and refusals appear as modal dialogs read with
 * Game.Dialog.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SandBox.Tests
{
    public class WorldTests
    {
        [Fact]
        public void CreateMakesNewWorldAndClearsInventory()
        {
            using (Form1 form = Game.Show())
            {
                // Inventory and equipment are filled before создать so the test can show they get
                // cleared.
                Game.Pict<int[,]>("inventary")[3, 2] = 50;
                Game.Pict<int[]>("equip")[0] = 26;
                Game.Menu(form, "создать");

                int[,] ground = Game.Map("map_id1"), things = Game.Map("map_id2"), players = Game.Map("map_id3");
                Assert.All(ground.Cast<int>(), id => Assert.InRange(id, 1, 2));
                Assert.Contains(2, ground.Cast<int>());
                Assert.Contains(things.Cast<int>(), id => id >= 20 && id <= 24);
                Assert.Contains(2, things.Cast<int>());
                Assert.Single(players.Cast<int>(), id => id == 2);
                // The flat index n means players[n / 50, n % 50]. For example, 1883 is cell (37,
                // 33).
                int at = Enumerable.Range(0, 2500).Single(n => players[n / 50, n % 50] == 2);
                // The start lies in 30..39 on both axes, inside the view whose origin label4 and
                // label5 show as 30.
                Assert.InRange(at / 50, 30, 39);
                Assert.InRange(at % 50, 30, 39);
                Assert.True(Game.Pict<bool[,]>("map_free")[at / 50, at % 50]);
                // Screen cell = map cell minus the origin 30.
                Assert.NotNull(Game.Pict<PictureBox[,]>("layer3")[at / 50 - 30, at % 50 - 30].Image);
                Assert.NotNull(Game.Pict<PictureBox[,]>("layer1")[0, 0].Image);

                Assert.Equal("50 x 50", Game.Field<Label>(form, "label9").Text);
                Assert.Equal("30", Game.Field<Label>(form, "label4").Text);
                Assert.Equal("30", Game.Field<Label>(form, "label5").Text);
                Assert.All(Game.Pict<int[,]>("inventary").Cast<int>(), id => Assert.Equal(0, id));
                Assert.All(Game.Pict<int[]>("equip"), id => Assert.Equal(0, id));
                Assert.True(Game.Field<PictureBox>(form, "pictureBox1").Enabled);
                Assert.True(Game.Field<PictureBox>(form, "pictureBox2").Enabled);
            }
        }

        [Fact]
        public void ExitClosesWindow()
        {
            // No using here: выйти itself is expected to close and dispose the form.
            Form1 form = Game.Show();
            Game.Menu(form, "выйти");
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void GridShowsOnEveryCellAndHoverHighlightsWithoutIt()
        {
            using (Form1 form = Game.Create())
            {
                PictureBox[,] grid = Game.Pict<PictureBox[,]>("layer_gr");
                PictureBox cell = Game.Pict<PictureBox[,]>("layer_dark")[2, 3];

                // The first toggle puts the grid on every cell. Leaving a cell then keeps its grid
                // image.
                Game.Menu(form, "сетка");
                Assert.All(grid.Cast<PictureBox>(), box => Assert.NotNull(box.Image));
                Game.Call(form, "pictureBox_tip_MouseLeave", cell, System.EventArgs.Empty);
                Assert.NotNull(grid[2, 3].Image);

                Game.Menu(form, "сетка");
                Assert.All(grid.Cast<PictureBox>(), box => Assert.Null(box.Image));
                // With the grid off, hovering draws grid1 on that one cell, and leaving removes
                // it.
                Game.Call(form, "pictureBox_tip_MouseEnter", cell, System.EventArgs.Empty);
                Assert.Equal(Game.Colour("img/grid1.png"), Game.Colour(grid[2, 3].Image));
                Game.Call(form, "pictureBox_tip_MouseLeave", cell, System.EventArgs.Empty);
                Assert.Null(grid[2, 3].Image);
            }
        }

        [Fact]
        public void WalkStepsOntoFreeCellsBesideThePlayer()
        {
            using (Form1 form = Game.Create())
            {
                // From (5, 5) the player steps right, diagonally, left and up, each target first
                // cleared to free ground.
                Game.Place(5, 5);
                foreach (int[] step in new[] { new[] { 6, 5 }, new[] { 6, 6 }, new[] { 5, 6 }, new[] { 5, 5 } })
                {
                    Game.Put(step[0], step[1], 0, 0);
                    Game.Click(form, step[0], step[1], MouseButtons.Left);
                    Assert.Equal(2, Game.Map("map_id3")[Game.X + step[0], Game.Y + step[1]]);
                    Assert.NotNull(Game.Pict<PictureBox[,]>("layer3")[step[0], step[1]].Image);
                }
                // Moving leaves no old player mark behind.
                Assert.Single(Game.Map("map_id3").Cast<int>(), id => id == 2);

                Game.Put(4, 5, 0, 0);
                Game.Map("map_id1")[Game.X + 4, Game.Y + 5] = 2;
                Game.Pict<bool[,]>("map_free")[Game.X + 4, Game.Y + 5] = false;
                Game.Put(5, 4, 20, 0);
                Game.Put(7, 5, 0, 0);
                // Three refused clicks: (4, 5) has ground 2 and map_free false, (5, 4) holds
                // object 20, and (7, 5) is two cells away. The player stays at (5, 5).
                Game.Click(form, 4, 5, MouseButtons.Left);
                Game.Click(form, 5, 4, MouseButtons.Left);
                Game.Click(form, 7, 5, MouseButtons.Left);
                Assert.Equal(2, Game.Map("map_id3")[Game.X + 5, Game.Y + 5]);
                Assert.Single(Game.Map("map_id3").Cast<int>(), id => id == 2);
            }
        }

        [Fact]
        public void ScrollMovesPlayerAndViewByTenCells()
        {
            using (Form1 form = Game.Create())
            {
                // The player is at the right edge, map (39, 35). Frame (11, 6) is the cell beside
                // screen (10, 5).
                Game.Place(9, 5);
                Game.Put(10, 5, 2, 0);
                Game.Frame(form, 11, 6);
                // Object 2 on the cell beyond refuses the scroll, so the origin stays 30.
                Assert.Equal("Что-то мешает...", Game.Field<Label>(form, "label1").Text);
                Assert.Equal(30, Game.X);

                Game.Put(10, 5, 0, 0);
                // With the cell free, the origin moves ten to 40 and the player to map (40, 35),
                // screen (0, 5).
                Game.Frame(form, 11, 6);
                Assert.Equal(40, Game.X);
                Assert.Equal("40", Game.Field<Label>(form, "label4").Text);
                Assert.Equal(2, Game.Map("map_id3")[40, 35]);
                Assert.NotNull(Game.Pict<PictureBox[,]>("layer3")[0, 5].Image);

                Game.Place(9, 5);
                // The target would be map column 50, past the last column 49, so the origin stays
                // 40.
                Game.Frame(form, 11, 6);
                Assert.Equal(40, Game.X);

                Game.Place(3, 9);
                Game.Put(3, 10, 0, 0);
                // Downward: the player moves from map (43, 39) to (43, 40) and the origin Y
                // becomes 40.
                Game.Frame(form, 4, 11);
                Assert.Equal(40, Game.Y);
                Assert.Equal("40", Game.Field<Label>(form, "label5").Text);
                Assert.Equal(2, Game.Map("map_id3")[43, 40]);

                Game.Place(0, 2);
                Game.Put(-1, 2, 0, 0);
                // Leftward: frame (0, 3) is screen (-1, 2). The player moves from map (40, 42) to
                // (39, 42) and X drops to 30.
                Game.Frame(form, 0, 3);
                Assert.Equal(30, Game.X);
                Assert.Equal(2, Game.Map("map_id3")[39, 42]);

                Game.Place(7, 0);
                Game.Put(7, -1, 0, 0);
                // Upward: the player moves from map (37, 40) to (37, 39) and Y drops back to 30.
                Game.Frame(form, 8, 0);
                Assert.Equal(30, Game.Y);
                Assert.Equal(2, Game.Map("map_id3")[37, 39]);
            }
        }

        [Fact]
        public void GatherGivesItemsWhenTheBarIsFull()
        {
            using (Form1 form = Game.Create())
            {
                int[,] inventory = Game.Pict<int[,]>("inventary");
                int[,,] count = Game.Pict<int[,,]>("count");
                // Each target is a cell next to the player at (5, 5), set up with Put.
                Game.Place(5, 5);

                Game.Put(6, 5, 0, 0);
                // The first gathered item lands in inventory[0, 0].
                Game.Act(form, 6, 5, "сорватьТраву");
                Assert.Equal(1, inventory[0, 0]);

                Game.Put(4, 5, 23, 1);
                // Object 23 with a count of 1 gives item 50 and brings the count to 0.
                Game.Act(form, 4, 5, "собратьЯблоки");
                Assert.Equal(50, inventory[1, 0]);
                Assert.Equal(0, count[Game.X + 4, Game.Y + 5, 1]);
                // Running it again with the count at 0 shows a dialog when the bar fills and adds
                // no item.
                Game.Menu(form, "собратьЯблоки");
                Assert.Equal("Больше ничего нету", Game.Dialog(() => Game.Finish(form)));
                Assert.Equal(0, inventory[2, 0]);

                Game.Put(5, 6, 24, 1);
                // Object 24 gives item 10, and its cell becomes empty: id 0, free again, and no
                // layer2 image.
                Game.Act(form, 5, 6, "собратьПалки");
                Assert.Equal(10, inventory[2, 0]);
                Assert.Equal(0, Game.Map("map_id2")[Game.X + 5, Game.Y + 6]);
                Assert.True(Game.Pict<bool[,]>("map_free")[Game.X + 5, Game.Y + 6]);
                Assert.Null(Game.Pict<PictureBox[,]>("layer2")[5, 6].Image);

                Game.Put(5, 4, 17, 1);
                // Object 17 gives item 6 and is removed in the same way.
                Game.Act(form, 5, 4, "собратьКамни");
                Assert.Equal(6, inventory[3, 0]);
                Assert.Equal(0, Game.Map("map_id2")[Game.X + 5, Game.Y + 4]);
            }
        }

        [Fact]
        public void MapClickWhileTheBarRunsCancelsTheAction()
        {
            using (Form1 form = Game.Create())
            {
                Game.Place(5, 5);
                Game.Put(6, 5, 0, 0);
                Game.Click(form, 6, 5, MouseButtons.Right);
                Game.Menu(form, "сорватьТраву");
                // One manual tick starts the bar without filling it. The left click that follows
                // stops timer1, hides the bar and leaves the player in place.
                Game.Call(form, "timer1_Tick", null, System.EventArgs.Empty);
                Game.Click(form, 6, 5, MouseButtons.Left);

                Assert.False(Game.Field<Timer>(form, "timer1").Enabled);
                Assert.False(Game.Field<ProgressBar>(form, "progressBar1").Visible);
                Assert.Equal(2, Game.Map("map_id3")[Game.X + 5, Game.Y + 5]);
                // With the timer already off, Finish runs no ticks, so no item arrives.
                Game.Finish(form);
                Assert.Equal(0, Game.Pict<int[,]>("inventary")[0, 0]);
            }
        }

        [Fact]
        public void FellingWithTheAxeLeavesALogOnItsOwnGround()
        {
            using (Form1 form = Game.Create())
            {
                Game.Place(5, 5);
                Game.Map("map_id1")[6, 5] = 2;
                Game.Put(6, 5, 20, 0);
                Game.Pict<int[]>("equip")[0] = 26;
                // With item 26 equipped, срубить turns object 20 into object 3 and redraws both
                // images of the cell.
                Game.Act(form, 6, 5, "срубить");

                Assert.Equal(3, Game.Map("map_id2")[Game.X + 6, Game.Y + 5]);
                Assert.Equal(Game.Colour("img/nature/log1.png"), Game.Colour(Game.Pict<PictureBox[,]>("layer2")[6, 5].Image));
                Assert.Equal(Game.Colour("img/grass2.jpg"), Game.Colour(Game.Pict<PictureBox[,]>("layer1")[6, 5].Image));
            }
        }

        [Fact]
        public void FellingAndBreakingNeedTheirTools()
        {
            using (Form1 form = Game.Create())
            {
                Game.Place(5, 5);
                // Object 21 is to the right, object 2 to the left, and item 23 is equipped.
                Game.Put(6, 5, 21, 0);
                Game.Put(4, 5, 2, 0);
                Game.Pict<int[]>("equip")[0] = 23;
                Game.Click(form, 6, 5, MouseButtons.Right);
                // Without item 26 the action shows a dialog, starts no timer and leaves walk true.
                Assert.Equal("Нужен топор", Game.Dialog(() => Game.Menu(form, "срубить")));
                Assert.False(Game.Field<Timer>(form, "timer1").Enabled);
                Assert.True(Game.Pict<bool>("walk"));

                Game.Pict<int[]>("equip")[0] = 26;
                Game.Click(form, 4, 5, MouseButtons.Right);
                Assert.True(Game.Offered(form, "расколоть"));
                // With item 26 equipped, расколоть still shows a dialog and leaves object 2 in
                // place.
                Assert.Equal("Нужен молоток", Game.Dialog(() => Game.Menu(form, "расколоть")));
                Assert.False(Game.Field<Timer>(form, "timer1").Enabled);
                Assert.Equal(2, Game.Map("map_id2")[Game.X + 4, Game.Y + 5]);
            }
        }

        [Fact]
        public void BreakingARockWithTheHammerLeavesCobblestones()
        {
            using (Form1 form = Game.Create())
            {
                int[,,] count = Game.Pict<int[,,]>("count");
                Game.Place(5, 5);
                Game.Put(6, 5, 2, 0);
                Game.Pict<int[]>("equip")[0] = 23;
                // Item 23 breaks object 2 into object 16 with a count of 15 to 24.
                Game.Act(form, 6, 5, "расколоть");
                Assert.Equal(16, Game.Map("map_id2")[Game.X + 6, Game.Y + 5]);
                int pieces = count[Game.X + 6, Game.Y + 5, 1];
                Assert.InRange(pieces, 15, 24);

                // Each gather takes one piece: item 2 goes into slot 0 and the count drops by one.
                Game.Act(form, 6, 5, "собратьБулыжники");
                Assert.Equal(2, Game.Pict<int[,]>("inventary")[0, 0]);
                Assert.Equal(pieces - 1, count[Game.X + 6, Game.Y + 5, 1]);

                count[Game.X + 6, Game.Y + 5, 1] = 1;
                // When the count is 1, the last gather removes object 16 and frees the cell.
                Game.Act(form, 6, 5, "собратьБулыжники");
                Assert.Equal(0, Game.Map("map_id2")[Game.X + 6, Game.Y + 5]);
                Assert.True(Game.Pict<bool[,]>("map_free")[Game.X + 6, Game.Y + 5]);
            }
        }
    }
}
