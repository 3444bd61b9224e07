/*
 * Drives Form1 through reflection, calling its private handlers by name with the same sender and
 * EventArgs the UI would pass. Game state lives in static fields of the nested Pict class, shared
 * by every form, so tests run one at a time and each one starts from Show or Create. Place and Put
 * take screen cells and add the view origin X and Y before writing to the map arrays. Dialog reads
 * the text of a modal dialog, and Colour compares images by one sample pixel.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SandBox.Tests
{
    /// <summary>
    /// Доступ к закрытым частям Form1, как их вызывает сама программа.
    /// </summary>
    static class Game
    {
        /// <summary>
        /// These flags find private instance members of Form1; the static Pict and Items members
        /// are looked up with their own flags.
        /// </summary>
        const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;

        public static Form1 Show()
        {
            // The tests open images by relative paths such as img/inv/fon.png, so the working
            // directory is set to the test output folder first.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            Form1 form = new Form1();
            // Show raises Load, which builds the picture-box grids that StartTests checks.
            form.Show();
            return form;
        }

        /// <summary>
        /// Показать форму и создать мир, как Мир → Создать.
        /// </summary>
        public static Form1 Create()
        {
            Form1 form = Show();
            Menu(form, "создать");
            return form;
        }

        public static T Pict<T>(string name)
        {
            // Pict is a private nested class, and its fields are found by GetField(name) with the
            // default flags. GetValue(null) reads the shared static value. A misspelt name makes
            // GetField return null, and the cast call then throws.
            return (T)typeof(Form1).GetNestedType("Pict", BindingFlags.NonPublic).GetField(name).GetValue(null);
        }

        /// <summary>
        /// Items.ADD: положить предмет в первую свободную ячейку.
        /// </summary>
        public static void Add(int item, int times)
        {
            // Each Invoke adds one item, so a times of 0 adds nothing.
            for (int i = 0; i < times; i++)
            {
                typeof(Form1).GetNestedType("Items", BindingFlags.NonPublic).GetMethod("ADD").Invoke(null, new object[] { item });
            }
        }

        public static int[,] Map(string layer)
        {
            return Pict<int[,]>(layer);
        }

        /// <summary>
        /// X and Y are the view origin: screen cell (x, y) is map cell (X + x, Y + y). After Create
        /// both are 30.
        /// </summary>
        public static int X { get { return Pict<int>("map_curren_x"); } }
        public static int Y { get { return Pict<int>("map_curren_y"); } }

        public static T Field<T>(Form1 form, string name)
        {
            return (T)typeof(Form1).GetField(name, Hidden).GetValue(form);
        }

        public static void Call(Form1 form, string handler, object sender, EventArgs e)
        {
            // Exceptions thrown inside the handler reach the test wrapped in
            // TargetInvocationException.
            typeof(Form1).GetMethod(handler, Hidden).Invoke(form, new object[] { sender, e });
        }

        public static void Menu(Form1 form, string item)
        {
            // Uses the designer naming pair, so item создать gives the field
            // создатьToolStripMenuItem and the handler создатьToolStripMenuItem_Click. The item
            // itself is passed as the sender.
            Call(form, item + "ToolStripMenuItem_Click", Field<ToolStripMenuItem>(form, item + "ToolStripMenuItem"), EventArgs.Empty);
        }

        public static bool Offered(Form1 form, string item)
        {
            // Available, unlike Visible, reports whether the item is turned on even while its menu
            // is not on screen.
            return Field<ToolStripMenuItem>(form, item + "ToolStripMenuItem").Available;
        }

        /// <summary>
        /// Щелчок по ячейке экрана (x, y).
        /// </summary>
        public static void Click(Form1 form, int x, int y, MouseButtons button)
        {
            // The sender is the layer_dark box at (x, y), the top box of that cell. The mouse
            // position is left at 0, 0.
            Call(form, "pictureBox_main_MouseClick", Pict<PictureBox[,]>("layer_dark")[x, y], new MouseEventArgs(button, 1, 0, 0, 0));
        }

        /// <summary>
        /// Правый щелчок по ячейке экрана, пункт меню и тики до полной шкалы.
        /// </summary>
        public static void Act(Form1 form, int x, int y, string item)
        {
            Click(form, x, y, MouseButtons.Right);
            // Fails at once if the context menu did not offer the item for that cell.
            Assert.True(Offered(form, item));
            Menu(form, item);
            Finish(form);
        }

        public static void Frame(Form1 form, int x, int y)
        {
            // The frame is a 12×12 ring around the 10×10 view, so frame index = screen index + 1.
            // For example, frame (11, 6) sits beside screen (10, 5).
            Call(form, "pictureBox_frame_MouseClick", Pict<PictureBox[,]>("frame")[x, y], new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }

        /// <summary>
        /// Тики timer1, пока шкала не заполнится.
        /// </summary>
        public static void Finish(Form1 form)
        {
            Timer timer = Field<Timer>(form, "timer1");
            // Ticks are made by hand because no message loop runs during a test. The limit of 200
            // turns a bar that never fills into a failed assert instead of an endless loop.
            for (int i = 0; i < 200 && timer.Enabled; i++)
            {
                Call(form, "timer1_Tick", timer, EventArgs.Empty);
            }
            Assert.False(timer.Enabled);
        }

        /// <summary>
        /// Игрок на ячейке экрана (x, y), больше нигде.
        /// </summary>
        public static void Place(int x, int y)
        {
            // Clears every player mark so that exactly one 2 is left on the map.
            Array.Clear(Map("map_id3"), 0, Map("map_id3").Length);
            Map("map_id3")[X + x, Y + y] = 2;
        }

        /// <summary>
        /// Свободная трава на ячейке экрана (x, y), или объект id2 на ней.
        /// </summary>
        public static void Put(int x, int y, int id2, int count)
        {
            // Writes ground 1 and marks the cell free only when id2 is 0. count[..., 1] is the
            // amount that the gather tests read back.
            Map("map_id1")[X + x, Y + y] = 1;
            Map("map_id2")[X + x, Y + y] = id2;
            Pict<bool[,]>("map_free")[X + x, Y + y] = id2 == 0;
            Pict<int[,,]>("count")[X + x, Y + y, 1] = count;
        }

        /// <summary>
        /// Выполнить действие, закрыв MessageBox, который оно покажет; вернуть его текст.
        /// </summary>
        public static string Dialog(System.Action act)
        {
            string text = null;
            // Started before act, this timer still ticks inside the modal dialog's own message
            // loop, so it can close a dialog that would otherwise block the test.
            Timer closer = new Timer { Interval = 50 };
            closer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open.Modal)
                    {
                        // Only a modal form that has a private msgbox_text field can be read here.
                        text = (string)open.GetType().GetField("msgbox_text", Hidden).GetValue(open);
                        open.Close();
                        // The timer keeps running until it is disposed, so a later dialog during
                        // act is also closed and its text replaces this one.
                        return;
                    }
                }
            };
            closer.Start();
            act();
            // If act shows no modal form, the method returns null.
            closer.Dispose();
            return text;
        }

        public static Color Colour(Image image)
        {
            // Samples the pixel at (25, 25), so the image must be a Bitmap at least 26×26.
            return ((Bitmap)image).GetPixel(25, 25);
        }

        public static Color Colour(string file)
        {
            // The bitmap is disposed right after the read so the file does not stay locked.
            using (Bitmap image = new Bitmap(file))
            {
                return image.GetPixel(25, 25);
            }
        }
    }
}
