/*
 * Runs the game window: Form1_Load builds a 10x10 view of stacked picture boxes and a 12x12 border
 * around it, and the mouse and menu handlers turn clicks into moves, scrolling, context menus and
 * inventory actions. All game state lives in the static arrays of Pict, and the view shows the
 * 10x10 part of the map that starts at Pict.map_curren_x and map_curren_y. Pict.inv_open switches
 * the same cells between map mode and inventory mode, and every cell handler branches on it first.
 * Timed actions start from context-menu items that record an action name, and timer1 then fills
 * progressBar1 and calls Action.Start at 100, with the cell recorded at right-click; Pict.walk is
 * false meanwhile. The view stays blank until the New menu item generates a world and redraws it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SandBox
{
    public partial class Form1 : Form
    {

        public Form1()
        {
            // Creates the menus, labels, timer and the two picture buttons; the map cells
            // themselves are created later, in Form1_Load.
            InitializeComponent();
        }

        /// <summary>
        /// Загрузка
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            ///Под карта
            for (int i = 0; i < 10; i++)
            {
                // For each screen cell (i, j) five picture boxes are stacked, one per layer array
                // in Pict. The refresh methods later only swap the Image of these boxes, so they
                // must exist before any redraw, such as the one run by the New menu item.
                for (int j = 0; j < 10; j++)
                {
                    Pict.layer2[i, j] = new PictureBox();
                    Pict.layer1[i, j] = new PictureBox();
                    Pict.layer3[i, j] = new PictureBox();
                    Pict.layer_gr[i, j] = new PictureBox();
                    Pict.layer_dark[i, j] = new PictureBox();

                    ///Создание карты с изображениями
                    Pict.layer_dark[i, j].Parent = Pict.layer3[i, j];
                    // Only layer1 is added to the form. The other layers are shown through this
                    // Parent chain, from bottom to top: layer1, layer2, layer_gr, layer3,
                    // layer_dark. They have no Location, so each one covers its parent at (0, 0).
                    Pict.layer3[i, j].Parent = Pict.layer_gr[i, j];
                    Pict.layer_gr[i, j].Parent = Pict.layer2[i, j];
                    Pict.layer2[i, j].Parent = Pict.layer1[i, j];

                    ///Задание прозрачных изображений
                    Pict.layer2[i, j].BackColor = Color.Transparent;
                    // The upper layers are transparent so that images on the layers below show
                    // around their own images.
                    Pict.layer_gr[i, j].BackColor = Color.Transparent;
                    Pict.layer_dark[i, j].BackColor = Color.Transparent;
                    
                    ///Задание размеров для ячеек карты
                    Pict.layer1[i, j].Size = new Size(50, 50);
                    Pict.layer1[i, j].SizeMode = PictureBoxSizeMode.StretchImage;
                    // Only layer1 gets a Location, since the other layers sit at (0, 0) inside
                    // their parent. The view starts at (50, 80) with 50-pixel steps, so cell (2,
                    // 3) lands at (150, 230); this is the same spot as frame[3, 4], because the
                    // frame starts at (0, 30).
                    Pict.layer1[i, j].Location = new Point(50 + Pict.layer1[i, j].Width * i, 80 + j * 50);

                    // Every layer is 50x50 so that it exactly covers layer1, and StretchImage
                    // scales each tile image to that size.
                    Pict.layer2[i, j].Size = new Size(50, 50);
                    Pict.layer2[i, j].SizeMode = PictureBoxSizeMode.StretchImage;

                    Pict.layer3[i, j].Size = new Size(50, 50);
                    Pict.layer3[i, j].SizeMode = PictureBoxSizeMode.StretchImage;

                    Pict.layer_gr[i, j].Size = new Size(50, 50);
                    Pict.layer_gr[i, j].SizeMode = PictureBoxSizeMode.StretchImage;

                    Pict.layer_dark[i, j].Size = new Size(50, 50);
                    Pict.layer_dark[i, j].SizeMode = PictureBoxSizeMode.StretchImage;

                    ///Задание событий с нажатиями мыши
                    Pict.layer_dark[i, j].Tag = i.ToString() + ";" + j.ToString();
                    // Mouse handlers go only on layer_dark because it is the topmost layer and
                    // receives the clicks. The handlers read the "i;j" Tag to find the screen
                    // cell.
                    Pict.layer_dark[i, j].MouseDown += new MouseEventHandler(pictureBox_main_MouseClick);
                    // Enter and leave drive two things: the hover highlight on the map and, while
                    // the inventory is open, the item name shown in label1.
                    Pict.layer_dark[i, j].MouseEnter += new EventHandler(pictureBox_tip_MouseEnter);
                    Pict.layer_dark[i, j].MouseLeave += new EventHandler(pictureBox_tip_MouseLeave);

                    ///Отображение на форме
                    Controls.Add(Pict.layer1[i, j]);
                }
            }

            ///Рамка карты
            for (int i = 0; i < 12; i++)
            {
                // Builds the 12x12 border ring. Only boxes with i or j equal to 0 or 11 get an
                // image. The inner 10x10 boxes stay empty and share positions with the map cells.
                // Clicks on the ring scroll the map in pictureBox_frame_MouseClick.
                for (int j = 0; j < 12; j++)
                {
                    Pict.frame[i, j] = new PictureBox();
                    Pict.frame[i, j].Size = new Size(50, 50);
                    Pict.frame[i, j].SizeMode = PictureBoxSizeMode.StretchImage;
                    // Frame (0, 0) sits at (0, 30) and frame (11, 11) at (550, 580), so the ring
                    // encloses the 500x500 view that spans 50..549 by 80..579.
                    Pict.frame[i, j].Location = new Point(Pict.frame[i, j].Width * i, 30 + j * 50);

                    ///Отображение рамки по сторонам
                    Pict.frame[i, j].MouseDown += new MouseEventHandler(pictureBox_frame_MouseClick);

                    // Same "i;j" form as the map cells, but holding frame indexes 0..11: 0 and 11
                    // are the ring, and index k in 1..10 matches view cell k - 1.
                    Pict.frame[i, j].Tag = i.ToString() + ";" + j.ToString();

                    if (i == 0) //левая сторона
                    {
                        if (j == 0)
                        {
                            Pict.frame[i, j].Image = Image.FromFile(Files.frame_up_left);
                        }

                        if (j == 11)
                        {
                            Pict.frame[i, j].Image = Image.FromFile(Files.frame_down_left);
                        }

                        if (j > 0 && j < 11)
                        {
                            Pict.frame[i, j].Image = Image.FromFile(Files.frame_vertical);

                        }

                    }

                    // The range i > 0 && i < 12 includes the right column. The corners (11, 0) and
                    // (11, 11) therefore get the horizontal image first, and the i == 11 block
                    // below replaces it with a corner.
                    if ((i > 0 && i < 12)) //сверху и снизу
                    {
                        if (j == 0 || j == 11)
                        {
                            Pict.frame[i, j].Image = Image.FromFile(Files.frame_horizontal);
                        }
                    }
                    if (i == 11) //правая сторона
                    {
                        if (j == 0)
                        {
                            Pict.frame[i, j].Image = Image.FromFile(Files.frame_up_right);

                        }
                        if (j == 11)
                        {
                            Pict.frame[i, j].Image = Image.FromFile(Files.frame_down_right);
                        }
                        if (j > 0 && j < 11)
                        {
                            Pict.frame[i, j].Image = Image.FromFile(Files.frame_vertical);

                        }

                    }

                    Controls.Add(Pict.frame[i, j]);
                }
            }
        }


        /// <summary>
        /// Нажатие на ячейку карты (основная)
        /// </summary>
        private void pictureBox_main_MouseClick(object sender, MouseEventArgs e)
        {
            // While Pict.inv_open is true the cells act as inventory slots. refresh.inventary
            // draws inventory slot (i, j) at screen cell (1 + i, 2 + j) and equip slot i at (1 +
            // i, 1), so this handler maps a cell back to a slot with x - 1 and y - 2.
            if (Pict.inv_open)
            {
                ///Взятие тэга объекта
                string[] position = ((PictureBox)sender).Tag.ToString().Split(';');

                ///Взятие координат из тэга
                int x = int.Parse(position[0]);
                int y = int.Parse(position[1]);

                switch (e.Button)
                {
                    case MouseButtons.Left:
                        // Screen columns 1..8 and rows 2..6 are the 8x5 inventory slots. A left
                        // click on a non-empty slot toggles its craft selection; for example,
                        // clicking (3, 4) toggles Pict.craft_elements[2, 2].
                        if (x > 0 && y > 1 && x < 9 && y < 7)
                        {
                            if (Pict.inventary[x - 1, y - 2] != 0)
                            {
                                if (!Pict.craft_elements[x-1,y-2])
                                {
                                    // Only the slot background is swapped here, with no call to
                                    // refresh.inventary. The flags are read later by Items.Craft
                                    // when the craft button, pictureBox2, is clicked.
                                    Pict.layer3[x, y].Image = Image.FromFile(Files.inv_fon_check);
                                    Pict.craft_elements[x-1, y-2] = true;
                                }
                                else
                                {
                                    Pict.layer3[x, y].Image = Image.FromFile(Files.inv_fon);
                                    Pict.craft_elements[x-1, y-2] = false;
                                }
                            }
                        }
                        break;

                    case MouseButtons.Right:
                        // All entries of the shared context menu are hidden first. The checks
                        // below make visible only the entries that apply to the clicked slot, so
                        // the menu appears empty when none match.
                        for (int i = 0; i < contextMenuStrip1.Items.Count; i++)
                        {
                            contextMenuStrip1.Items[i].Visible = false;
                        }

                        
                        // Saved for the menu handlers: Items.Remove and Items.Equip read
                        // Items.current_x and current_y when an entry is clicked later.
                        Items.current_x = x - 1;
                        Items.current_y = y - 2;

                        // Row 1 is the equip row. Only items 23 and 26 offer the take-off entry.
                        // Both set Pict.equip_number to 1, and снятьToolStripMenuItem_Click passes
                        // that to Items.Unequip.
                        if (x > 0 && y == 1 && x < 9)
                        {
                            switch (Pict.equip[x - 1])
                            {
                                case 23:
                                    Pict.equip_number = 1;
                                    снятьToolStripMenuItem.Visible = true;
                                    break;
                                case 26:
                                    Pict.equip_number = 1;
                                    снятьToolStripMenuItem.Visible = true;
                                    break;
                                default:
                                    break;
                            }
                        }
                        if (x > 0 && y > 1 && x < 9 && y < 7)
                        {
                            // Items listed here can be dropped, and 23 and 26 can also be put on.
                            // Those two set equip_number to 1, so одетьToolStripMenuItem_Click
                            // calls Items.Equip for equip slot 0. Ids 11 to 19, 21 and 22 make no
                            // entry visible.
                            switch (Pict.inventary[x - 1, y - 2])
                            {
                                case 1:
                                    выброситьToolStripMenuItem.Visible = true;
                                    break;
                                case 2:
                                    выброситьToolStripMenuItem.Visible = true;
                                    break;
                                case 3:
                                    выброситьToolStripMenuItem.Visible = true;
                                    break;
                                case 4:
                                    выброситьToolStripMenuItem.Visible = true;
                                    break;
                                case 5:
                                    выброситьToolStripMenuItem.Visible = true;
                                    break;
                                case 6:
                                    выброситьToolStripMenuItem.Visible = true;
                                    break;
                                case 7:
                                    выброситьToolStripMenuItem.Visible = true;
                                    break;
                                case 8:
                                    выброситьToolStripMenuItem.Visible = true;
                                    break;
                                case 9:
                                    выброситьToolStripMenuItem.Visible = true;
                                    break;
                                case 10:
                                    выброситьToolStripMenuItem.Visible = true;
                                    break;
                                case 20:
                                    выброситьToolStripMenuItem.Visible = true;
                                    break;
                                case 23:
                                    Pict.equip_number = 1;
                                    выброситьToolStripMenuItem.Visible = true;
                                    одетьToolStripMenuItem.Visible = true;
                                    break;
                                case 26:
                                    Pict.equip_number = 1;
                                    выброситьToolStripMenuItem.Visible = true;
                                    одетьToolStripMenuItem.Visible = true;
                                    break;
                                case 50:
                                    выброситьToolStripMenuItem.Visible = true;
                                    break;
                                case 11:
                                    break;
                                case 12:
                                    break;
                                case 13:
                                    break;
                                case 14:
                                    break;
                                case 15:
                                    break;
                                case 16:
                                    break;
                                case 17:
                                    break;
                                case 18:
                                    break;
                                case 19:
                                    break;
                                case 21:
                                    break;
                                case 22:
                                    break;
                                default:
                                    break;
                            }
                        }

                        // Control.MousePosition is in screen coordinates, which is what
                        // ContextMenuStrip.Show(Point) takes, so the menu opens at the cursor.
                        contextMenuStrip1.Show(System.Windows.Forms.Control.MousePosition);

                        break;
                    default:
                        break;
                }
            }
            else
            {
                // Pict.walk is false while a timed action runs: the action menu handlers clear it
                // and timer1_Tick sets it back. In that state a click on the map cancels the
                // action instead of moving or opening a menu.
                if (Pict.walk)
                {
                    ///Взятие тэга объекта
                    string[] position = ((PictureBox)sender).Tag.ToString().Split(';');

                    ///Взятие координат из тэга
                    int x = int.Parse(position[0]);
                    int y = int.Parse(position[1]);

                    switch (e.Button)
                    {
                        ///Перемещение на свободную клетку

                        case MouseButtons.Left:
                            // A left click moves the player one cell onto the clicked cell when
                            // the player is orthogonally adjacent and Pict.map_free allows it. The
                            // x < 9 guard keeps x + 1 inside the 10-cell view. The four checks are
                            // separate ifs, but after one move the player's old cell holds 0, so
                            // the later checks find no neighbouring marker.
                            if (x < 9)
                            {
                                // Find.player_where returns "left" when the player marker (map_id3
                                // value 2) is one cell to the right of the clicked cell. Example:
                                // with the player at screen (4, 5), a click on (3, 5) checks
                                // map_id3[map_curren_x + 4, map_curren_y + 5] and gets "left".
                                if (Find.player_where(x, y) == "left" && Pict.map_free[Pict.map_curren_x + x, Pict.map_curren_y + y])
                                {
                                    // The map arrays use absolute coordinates (view offset plus
                                    // screen cell), while layer3 uses screen coordinates. Only the
                                    // two affected layer3 images change, so no full redraw is
                                    // needed.
                                    Pict.map_id3[Pict.map_curren_x + x + 1, Pict.map_curren_y + y] = 0;
                                    Pict.map_id3[Pict.map_curren_x + x, Pict.map_curren_y + y] = 2;

                                    Pict.layer3[x, y].Image = Image.FromFile(Files.player1);
                                    Pict.layer3[x + 1, y].Image = null;
                                }
                            }


                            if (x > 0)
                            {
                                if (Find.player_where(x, y) == "right" && Pict.map_free[Pict.map_curren_x + x, Pict.map_curren_y + y])
                                {
                                    Pict.map_id3[Pict.map_curren_x + x - 1, Pict.map_curren_y + y] = 0;
                                    Pict.map_id3[Pict.map_curren_x + x, Pict.map_curren_y + y] = 2;

                                    Pict.layer3[x, y].Image = Image.FromFile(Files.player1);
                                    Pict.layer3[x - 1, y].Image = null;
                                }
                            }

                            // Down and up moves test map_id3 directly for the marker in the cell
                            // below or above the clicked one.
                            if (y < 9)
                            {
                                if (Pict.map_id3[Pict.map_curren_x + x, Pict.map_curren_y + y + 1] == 2 && Pict.map_free[Pict.map_curren_x + x, Pict.map_curren_y + y])
                                {
                                    Pict.map_id3[Pict.map_curren_x + x, Pict.map_curren_y + y + 1] = 0;
                                    Pict.map_id3[Pict.map_curren_x + x, Pict.map_curren_y + y] = 2;

                                    Pict.layer3[x, y].Image = Image.FromFile(Files.player1);
                                    Pict.layer3[x, y + 1].Image = null;
                                }
                            }

                            if (y > 0)
                            {
                                if (Pict.map_id3[Pict.map_curren_x + x, Pict.map_curren_y + y - 1] == 2 && Pict.map_free[Pict.map_curren_x + x, Pict.map_curren_y + y])
                                {
                                    Pict.map_id3[Pict.map_curren_x + x, Pict.map_curren_y + y - 1] = 0;
                                    Pict.map_id3[Pict.map_curren_x + x, Pict.map_curren_y + y] = 2;

                                    Pict.layer3[x, y].Image = Image.FromFile(Files.player1);
                                    Pict.layer3[x, y - 1].Image = null;
                                }
                            }

                            break;

                        ///Работа со строениями
                        case MouseButtons.Right:
                            // A right click in map mode builds the context menu from the layers of
                            // the clicked cell. Action.current_x and current_y hold screen
                            // coordinates; Action.Start adds Pict.map_curren_x and map_curren_y
                            // when the action completes.
                            for (int i = 0; i < contextMenuStrip1.Items.Count; i++)
                            {
                                contextMenuStrip1.Items[i].Visible = false;
                            }
                            Action.current_x = x;
                            Action.current_y = y;

                            // Grass ground (map_id1 value 1) can be picked only from a free cell
                            // next to the player. Cells that free_generator marked blocked, such
                            // as those with trees or boulders, give no grass entry.
                            switch (Pict.map_id1[Pict.map_curren_x + x, Pict.map_curren_y + y])
                            {
                                case 1:
                                    if (Find.player_where(x, y) != "nope" && Pict.map_free[Pict.map_curren_x + x, Pict.map_curren_y + y])
                                    {
                                        сорватьТравуToolStripMenuItem.Visible = true;
                                    }
                                    break;
                                case 0:
                                    break;
                                default:
                                    break;
                            }

                            // Ids in map_id2 work as follows: 1 and 20 to 22 offer cutting, 2
                            // offers splitting, 16 collecting cobbles, 17 collecting small stones,
                            // and 24 collecting sticks. Every entry needs the player orthogonally
                            // adjacent, that is, player_where is not "nope". These are the same
                            // ids that refresh.start maps to tile images.
                            switch (Pict.map_id2[Pict.map_curren_x + x, Pict.map_curren_y + y])
                            {
                                case 1:
                                    if (Find.player_where(x, y) != "nope")
                                    {
                                        срубитьToolStripMenuItem.Visible = true;
                                        Action.current_x = x;
                                        Action.current_y = y;
                                    }
                                    break;
                                case 2:
                                    if (Find.player_where(x, y) != "nope")
                                    {
                                        расколотьToolStripMenuItem.Visible = true;
                                    }
                                    break;
                                case 14:
                                    break;
                                case 15:
                                    break;
                                case 16:
                                    if (Find.player_where(x, y) != "nope")
                                    {
                                        собратьБулыжникиToolStripMenuItem.Visible = true;
                                    }
                                    break;
                                case 17:
                                    if (Find.player_where(x, y) != "nope")
                                    {
                                        собратьКамниToolStripMenuItem.Visible = true;
                                    }
                                    break;
                                case 20:
                                    if (Find.player_where(x, y) != "nope")
                                    {
                                        Action.current_x = x;
                                        Action.current_y = y;
                                        срубитьToolStripMenuItem.Visible = true;
                                    }
                                    break;
                                case 21:
                                    if (Find.player_where(x, y) != "nope")
                                    {
                                        Action.current_x = x;
                                        Action.current_y = y;
                                        срубитьToolStripMenuItem.Visible = true;
                                    }
                                    break;
                                case 22:
                                    if (Find.player_where(x, y) != "nope")
                                    {
                                        Action.current_x = x;
                                        Action.current_y = y;
                                        срубитьToolStripMenuItem.Visible = true;
                                    }
                                    break;
                                // Apple trees (23) offer cutting and apple picking together.
                                // Cutting ends in Action.Start's cut_tree case, which turns the
                                // cell into id 3, a log.
                                case 23:
                                    if (Find.player_where(x, y) != "nope")
                                    {
                                        Action.current_x = x;
                                        Action.current_y = y;
                                        срубитьToolStripMenuItem.Visible = true;
                                        собратьЯблокиToolStripMenuItem.Visible = true;
                                    }
                                    break;
                                case 24:
                                    if (Find.player_where(x, y) != "nope")
                                    {
                                        собратьПалкиToolStripMenuItem.Visible = true;
                                    }
                                    break;
                                case 18:
                                    break;
                                case 19:
                                    break;
                                default:
                                    break;
                            }


                            ///Отображение меню

                            contextMenuStrip1.Show(System.Windows.Forms.Control.MousePosition);

                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    // Stopping timer1 before it reaches 100 means Action.Start never runs for this
                    // action. progressBar1.Value is left where it stopped; the next action handler
                    // resets it to 0.
                    timer1.Stop();
                    Pict.walk = true;
                    progressBar1.Visible = false;
                }
            }

        }


        /// <summary>
        /// Нажатие на ячейку карты (рамку)
        /// </summary>
        private void pictureBox_frame_MouseClick(object sender, MouseEventArgs e)
        {
            ///Взятие тэга объекта
            string[] position = ((PictureBox)sender).Tag.ToString().Split(';');

            ///Взятие координат из тэга
            int x = int.Parse(position[0]);
            // Clicks on the border ring scroll the view by a whole screen of 10 cells. This
            // happens only when the player stands in the view's edge row or column next to the
            // clicked frame box, and the map cell just outside the view is free. The marker then
            // moves onto that outside cell, which becomes the opposite edge of the new view.
            int y = int.Parse(position[1]);

            switch (e.Button)
            {
                case MouseButtons.Left:

                    // Left border: frame (0, y) with y in 1..10 refers to view row y - 1. Example
                    // with map_curren_x = 30 and y = 5: the player must be at map (30, 34) and
                    // (29, 34) must be free. The marker moves to (29, 34), map_curren_x becomes
                    // 20, and the player shows at screen column 9.
                    if (x == 0 && y != 0 && y != 11)
                    {
                        // map_curren_x changes only by 10 at a time here and is reset to
                        // map_start_x (30), so it stays a multiple of 10. The != 0 test here and
                        // != map_size - 10 on the right keep the view offset within 0..40 of the
                        // 50x50 map.
                        if (Pict.map_curren_x != 0)
                        {
                            if (Pict.map_id3[Pict.map_curren_x + x, Pict.map_curren_y + y - 1] == 2)
                            {
                                // If the player is at the edge but the outside cell is blocked,
                                // label1 reports it and nothing moves. If the player is not at
                                // that edge, the click does nothing.
                                if (Pict.map_free[Pict.map_curren_x + x - 1, Pict.map_curren_y + y - 1])
                                {
                                    Pict.map_id3[Pict.map_curren_x + x - 1, Pict.map_curren_y + y - 1] = 2;
                                    Pict.map_id3[Pict.map_curren_x + x, Pict.map_curren_y + y - 1] = 0;
                                    // A full refresh.start(true, ...) is needed because all 100
                                    // cells now show a different part of the map. The labels then
                                    // show the new offset.
                                    Pict.map_curren_x -= 10;
                                    refresh.start(true, 0, 0);
                                    label4.Text = Convert.ToString(Pict.map_curren_x);
                                    label5.Text = Convert.ToString(Pict.map_curren_y);
                                }
                                else
                                {
                                    label1.Text = "Что-то мешает...";
                                }
                            }
                        }
                    }

                    // Top border: frame (x, 0) refers to view column x - 1. The player must be in
                    // view row 0, and the cell one row above the view, at map_curren_y - 1, must
                    // be free.
                    if (y == 0 && x != 0 && x != 11)
                    {
                        if (Pict.map_curren_y != 0)
                        {
                            if (Pict.map_id3[Pict.map_curren_x + x - 1, Pict.map_curren_y + y] == 2)
                            {
                                if (Pict.map_free[Pict.map_curren_x + x - 1, Pict.map_curren_y + y - 1])
                                {
                                    Pict.map_id3[Pict.map_curren_x + x - 1, Pict.map_curren_y + y - 1] = 2;
                                    Pict.map_id3[Pict.map_curren_x + x - 1, Pict.map_curren_y + y] = 0;
                                    Pict.map_curren_y -= 10;
                                    refresh.start(true, 0, 0);
                                    label4.Text = Convert.ToString(Pict.map_curren_x);
                                    label5.Text = Convert.ToString(Pict.map_curren_y);
                                }
                                else
                                {
                                    label1.Text = "Что-то мешает...";
                                }
                            }
                        }
                    }

                    // Right border: frame (11, y). The player must be in view column 9, at offset
                    // + 11 - 2, and the target is column offset + 10, just right of the view. The
                    // guard stops at map_size - 10 = 40, the last offset whose view fits inside
                    // the map.
                    if (x == 11 && y != 0 && y != 11)
                    {
                        if (Pict.map_curren_x != Pict.map_size - 10)
                        {
                            if (Pict.map_id3[Pict.map_curren_x + x - 2, Pict.map_curren_y + y - 1] == 2)
                            {
                                if (Pict.map_free[Pict.map_curren_x + x - 1, Pict.map_curren_y + y - 1])
                                {
                                    Pict.map_id3[Pict.map_curren_x + x - 1, Pict.map_curren_y + y - 1] = 2;
                                    Pict.map_id3[Pict.map_curren_x + x - 2, Pict.map_curren_y + y - 1] = 0;
                                    Pict.map_curren_x += 10;
                                    refresh.start(true, 0, 0);
                                    label4.Text = Convert.ToString(Pict.map_curren_x);
                                    label5.Text = Convert.ToString(Pict.map_curren_y);
                                }
                                else
                                {
                                    label1.Text = "Что-то мешает...";
                                }
                            }
                        }
                    }

                    // Bottom border: works like the right border along y. The player must be in
                    // view row 9, and the target is row offset + 10.
                    if (y == 11 && x != 0 && x != 11)
                    {
                        if (Pict.map_curren_y != Pict.map_size - 10)
                        {
                            if (Pict.map_id3[Pict.map_curren_x + x - 1, Pict.map_curren_y + y - 2] == 2)
                            {
                                if (Pict.map_free[Pict.map_curren_x + x - 1, Pict.map_curren_y + y - 1])
                                {
                                    Pict.map_id3[Pict.map_curren_x + x - 1, Pict.map_curren_y + y - 1] = 2;
                                    Pict.map_id3[Pict.map_curren_x + x - 1, Pict.map_curren_y + y - 2] = 0;
                                    Pict.map_curren_y += 10;
                                    refresh.start(true, 0, 0);
                                    label4.Text = Convert.ToString(Pict.map_curren_x);
                                    label5.Text = Convert.ToString(Pict.map_curren_y);
                                }
                                else
                                {
                                    label1.Text = "Что-то мешает...";
                                }
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// Подсказка на ячейку при наведении мышью
        /// </summary>
        private void pictureBox_tip_MouseEnter(object sender, EventArgs e)
        {
            // In inventory mode, hovering shows the item name in label1 for inventory slots (rows
            // 2..6) and for the equip row (row 1). Ids without a case leave label1 unchanged, and
            // MouseLeave clears it.
            if (Pict.inv_open)
            {
                ///Взятие тэга изображения
                string[] position = ((PictureBox)sender).Tag.ToString().Split(';');

                ///Взятие координат из тэга
                int x = int.Parse(position[0]);
                int y = int.Parse(position[1]);
                if (x > 0 && y > 1 && y < 7)
                {
                    switch (Pict.inventary[x - 1, y - 2])
                    {
                        case 1:
                            label1.Text = "Трава  ";
                            break;
                        case 2:
                            label1.Text = "Булыжник  ";
                            break;
                        case 6:
                            label1.Text = "Камень";
                            break;
                        case 10:
                            label1.Text = "Бамбуковая палка";
                            break;
                        case 17:
                            label1.Text = "Острый камень";
                            break;
                        case 20:
                            label1.Text = "Травяная веревка";
                            break;
                        case 23:
                            label1.Text = "Каменный молоток";
                            break;
                        case 26:
                            label1.Text = "Каменный топор";
                            break;
                        case 50:
                            label1.Text = "Яблоко";
                            break;
                        default:
                            break;
                    }
                }

                // Equip names appear only for screen columns 1..6, which are equip slots 0..5, and
                // only for items 23 and 26.
                if (x > 0 && y == 1 && x < 7)
                {
                    switch (Pict.equip[x - 1])
                    {
                        case 23:
                            label1.Text = "Каменный молоток";
                            break;
                        case 26:
                            label1.Text = "Каменный топор";
                            break;
                        default:
                            break;
                    }
                }
            }

            else
            {///Выделение ячейки

                ///Взятие тэга изображения
                string[] position = ((PictureBox)sender).Tag.ToString().Split(';');

                ///Взятие координат из тэга
                int x = int.Parse(position[0]);
                int y = int.Parse(position[1]);

                // In map mode the hovered cell gets the grid1 highlight on layer_gr. While the
                // grid option is checked, every layer_gr already shows grid0, so hover leaves it
                // alone and MouseLeave does not clear it.
                if (!сеткаToolStripMenuItem.Checked)
                {
                    Pict.layer_gr[x, y].Image = Image.FromFile(Files.grid1);
                }
            }
        }


        /// <summary>
        /// Подсказка на ячейку при покидании мышью
        /// </summary>
        private void pictureBox_tip_MouseLeave(object sender, EventArgs e)
        {
            if (Pict.inv_open)
            {
                label1.Text = "";
            }
            else
            {
                ///Выьор тэга
                string[] position = ((PictureBox)sender).Tag.ToString().Split(';');

                ///Взятие координат из тэга
                int x = int.Parse(position[0]);
                int y = int.Parse(position[1]);

                label1.Text = "";

                if (!сеткаToolStripMenuItem.Checked)
                {
                    Pict.layer_gr[x, y].Image = null;
                }
            }
        }


        /// <summary>
        /// Подменю "Выход"
        /// </summary>
        private void выйтиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }


        /// <summary>
        /// Подменю "Создать"
        /// </summary>
        private void создатьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ///Сброс инвентаря
            for (int i = 0; i < 8; i++)
            {
                for (int j = 0; j < 5; j++)
                {
                    // Clears inventory columns 0..7 in all five rows, the same area that Items.ADD
                    // fills and refresh.inventary draws.
                    Pict.inventary[i, j] = 0;
                }
            }

            ///Сброс снаряжения
            for (int i = 0; i < 8; i++)
            {
                Pict.equip[i] = 0;
            }

            // Closing the inventory first lets the following full redraw draw map tiles over the
            // cells the inventory used. Both picture buttons are enabled for the new game.
            Pict.inv_open = false;
            pictureBox1.Enabled = true;
            pictureBox2.Enabled = true;

            // Order matters here. refresh.reset zeroes all three map layers and returns the view
            // to map_start_x and map_start_y (30, 30). The generators write only the cells they
            // fill, so without the reset, old objects and the old player marker would stay.
            // refresh.generate places the player inside the first 10x10 view, and the full redraw
            // then shows it.
            refresh.reset();
            refresh.generate();
            refresh.start(true, 0, 0);
            // label9 shows the map size (50 x 50); label4 and label5 show the view offset.
            label9.Text = Convert.ToString(Pict.map_size) + " x " + Convert.ToString(Pict.map_size);
            label4.Text = Convert.ToString(Pict.map_curren_x);
            label5.Text = Convert.ToString(Pict.map_curren_y);
        }


        /// <summary>
        /// Подменю "Сетка"
        /// </summary>
        private void сеткаToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Toggles the grid overlay on every layer_gr. Pict.gr lets refresh.start's full
            // redraws follow the checkbox. The Checked state tells the hover handlers not to touch
            // layer_gr while the grid is on.
            if (!сеткаToolStripMenuItem.Checked)
            {
                for (int i = 0; i < 10; i++)
                {
                    for (int j = 0; j < 10; j++)
                    {
                        Pict.layer_gr[i, j].Image = Image.FromFile(Files.grid0);
                    }
                }
                сеткаToolStripMenuItem.Checked = true;
                Pict.gr = true;
            }
            else
            {
                for (int i = 0; i < 10; i++)
                {
                    for (int j = 0; j < 10; j++)
                    {
                        Pict.layer_gr[i, j].Image = null;
                    }
                }
                сеткаToolStripMenuItem.Checked = false;
                Pict.gr = false;
            }
        }



        /// <summary>
        /// Шкала строительства
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Each tick adds one Step, which the designer sets to 1, so an action takes 100 ticks
            // of timer1.Interval milliseconds. Cutting at 70 ms therefore lasts about 7 seconds.
            // Grass at 1 ms is limited by the Windows Forms timer's resolution instead.
            if (progressBar1.Value < 100)
            {
                ///Шаг в 1% для шкалы
                progressBar1.PerformStep();
            }
            // Testing for 100 separately lets the tick that reaches 100 finish the action at once.
            // Action.Start gets the action name and the screen cell recorded when the menu was
            // opened, and it adds the view offset itself.
            if (progressBar1.Value == 100)
            {
                ///Таймер останавливается
                timer1.Stop();

                ///Убирается шкала
                progressBar1.Visible = false;

                ///Перемещение разрешается
                Pict.walk = true;

                ///Отдача результата
                Action.Start(Action.current_action, Action.current_x, Action.current_y);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            refresh.start(true, 0, 0);
        }

        /// <summary>
        /// Открытие инвенторя
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // Opening clears all craft selections, so crafting starts with nothing chosen, then
            // draws the equip row and the 8x5 slots over the map cells. Closing redraws the whole
            // map from the arrays, which also removes the inventory images from layer3 and
            // layer_dark.
            if (!Pict.inv_open)
            {
                for (int i = 0; i < 9; i++)
                {
                    for (int j = 0; j < 5; j++)
                    {
                        Pict.craft_elements[i, j] = false;
                    }
                }

                Pict.inv_open = true;
                refresh.inventary();
            }
            else
            {
                Pict.inv_open = false;
                refresh.start(true, 0, 0);
            }
        }

        /// <summary>
        /// Руби дерево
        /// </summary>
        private void срубитьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Cutting needs id 26, 27 or 28 in equip slot 0; 26 is the one Items.Craft makes,
            // named Каменный топор in the tooltip. Action.time becomes the tick interval, so
            // cutting takes 100 × 70 ms.
            if (Pict.equip[0] > 25 && Pict.equip[0] < 29)
            {
                Action.current_action = "cut_tree";
                Action.time = 70;
                progressBar1.Value = 0;
                timer1.Interval = Action.time;
                timer1.Start();
                progressBar1.Visible = true;
                Pict.walk = false;
            }
            else
            {
                MessageBox.Show("Нужен топор");
            }
        }

        /// <summary>
        /// Расколотить камень
        /// </summary>
        private void расколотьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Splitting a boulder needs id 23, 24 or 25 in equip slot 0; 23 is the crafted
            // Каменный молоток. When the action completes, Action.Start turns the boulder into id
            // 16 with a random count from 15 to 24.
            if (Pict.equip[0] > 22 && Pict.equip[0] < 26)
            {
                Action.current_action = "broken_stone";
                Action.time = 50;
                progressBar1.Value = 0;
                timer1.Interval = Action.time;
                timer1.Start();
                progressBar1.Visible = true;
                Pict.walk = false;
            }
            else
            {
                MessageBox.Show("Нужен молоток");
            }
        }

        /// <summary>
        /// Собрать камни
        /// </summary>
        private void собратьБулыжникиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Collecting needs no tool. Each completion gives one item 2 and lowers the cell's
            // count, and the run at count 1 removes the cobble pile and frees the cell. A pile of
            // 15 therefore gives 15 cobbles.
            Action.current_action = "take_stone";
            Action.time = 30;
            progressBar1.Value = 0;
            timer1.Interval = Action.time;
            timer1.Start();
            progressBar1.Visible = true;
            Pict.walk = false;
        }

        /// <summary>
        /// Сорвать траву
        /// </summary>
        private void сорватьТравуToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Action.current_action = "take_grass";
            progressBar1.Value = 0;
            // Grass uses a 1 ms interval, the fastest of the actions. Action.Start adds one item 1
            // and leaves the cell unchanged, so the same grass can be picked again and again.
            timer1.Interval = 1;
            timer1.Start();
            progressBar1.Visible = true;
            Pict.walk = false;
        }

        /// <summary>
        /// Собрать яблоки
        /// </summary>
        private void собратьЯблокиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // When the tree's count is already 0, Action.Start shows a message instead of adding
            // item 50. tree_generator gives apple trees a count from 10 to 14.
            Action.current_action = "take_apple";
            progressBar1.Value = 0;
            timer1.Interval = 30;
            timer1.Start();
            progressBar1.Visible = true;
            Pict.walk = false;
        }

        /// <summary>
        /// Собрать камни
        /// </summary>
        private void собратьКамниToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each run adds item 6. The count set by rock_generator is 2 or 3, and the run made at
            // count 1 removes the object from the cell.
            Action.current_action = "take_stone_small";
            progressBar1.Value = 0;
            timer1.Interval = 30;
            timer1.Start();
            progressBar1.Visible = true;
            Pict.walk = false;
        }

        /// <summary>
        /// Собрать бамбук
        /// </summary>
        private void собратьПалкиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // tree_generator always gives bamboo (id 24) a count of 3 through r.Next(3, 4). Each
            // run adds item 10: the counts go 3 to 2 to 1, and the third run removes the plant and
            // frees its cell.
            Action.current_action = "take_bamboo";
            progressBar1.Value = 0;
            timer1.Interval = 40;
            timer1.Start();
            progressBar1.Visible = true;
            Pict.walk = false;
        }

        /// <summary>
        /// Выбросить предмет
        /// </summary>
        private void выброситьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clears the slot saved in Items.current_x and current_y at right-click, together with
            // its craft selection, and redraws the inventory.
            Items.Remove();
        }

        /// <summary>
        /// Скрафтить предметы
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            // Items.Craft counts the selected slots by item id and fires a recipe only when the
            // selection holds exactly its items. The recipes are: 3 × 1 gives 20, 2 + 6 gives 17,
            // 6 + 10 + 2 × 20 gives 23, and 10 + 17 + 2 × 20 gives 26. Example: three selected
            // grass slots give sum[1] = 3, which equals the total. Action.Craft then clears those
            // slots and adds item 20 to the first empty one.
            Items.Craft();
        }

        /// <summary>
        /// Одеть предмет
        /// </summary>
        private void одетьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Pict.equip_number was set by the right-click that opened the menu, and the clicked
            // slot comes from Items.current_x and current_y. Items.Equip puts the item into equip
            // slot number - 1. If that slot was taken, the old item goes back into the inventory.
            switch (Pict.equip_number)
            {
                case 1: Items.Equip(1, Items.current_x, Items.current_y);
                    break;
                case 2: Items.Equip(2, Items.current_x, Items.current_y);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Снять данный предмет
        /// </summary>
        private void снятьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Items.Unequip moves the item in equip slot equip_number - 1 into the first empty
            // inventory slot. If all 40 slots are full, it shows a message instead.
            Items.Unequip(Pict.equip_number);
        }

    }
}
