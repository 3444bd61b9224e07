/*
 * Checks what Form1 builds on Load before any world exists: the number of controls, the 10×10 view
 * made of nested picture boxes placed on a 50-pixel grid, the 12×12 frame with images only on its
 * border, and the disabled inventory button.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace SandBox.Tests
{
    public class StartTests
    {
        [Fact]
        public void LoadLaysOutMapAndFrame()
        {
            using (Form1 form = Game.Show())
            {
                PictureBox[,] layer1 = Game.Pict<PictureBox[,]>("layer1");
                PictureBox[,] dark = Game.Pict<PictureBox[,]>("layer_dark");
                PictureBox[,] frame = Game.Pict<PictureBox[,]>("frame");
                // 100 matches the 10×10 view cells and 144 the 12×12 frame cells.
                Assert.Equal(12 + 100 + 144, form.Controls.Count);
                for (int i = 0; i < 10; i++)
                {
                    for (int j = 0; j < 10; j++)
                    {
                        // Each layer_dark box sits four parents below the layer1 box of the same
                        // cell.
                        Assert.Same(layer1[i, j], dark[i, j].Parent.Parent.Parent.Parent);
                        // For example, cell (2, 3) is at (150, 230).
                        Assert.Equal(new Point(50 + 50 * i, 80 + 50 * j), layer1[i, j].Location);
                    }
                }
                for (int i = 0; i < 12; i++)
                {
                    for (int j = 0; j < 12; j++)
                    {
                        bool border = i == 0 || j == 0 || i == 11 || j == 11;
                        Assert.Equal(border, frame[i, j].Image != null);
                    }
                }
                Assert.False(Game.Field<PictureBox>(form, "pictureBox1").Enabled);
            }
        }
    }
}
