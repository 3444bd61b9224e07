using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SandBox
{
    partial class Form1
    {
        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        public void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.мирToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.создатьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.выйтиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.параметрыToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.сеткаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.срубитьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.расколотьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.сорватьТравуToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.сорватьЛистьяToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.собратьЯблокиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.собратьЖелудиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.собратьИголкиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.распилитьНаДоскиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.наДоскиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.наБрускиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.собратьБулыжникиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.item_get = new System.Windows.Forms.Timer(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.собратьКамниToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.собратьШышкиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.собратьВеткиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.выброситьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.одетьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.использоватьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.собратьПалкиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.снятьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.мирToolStripMenuItem,
            this.параметрыToolStripMenuItem});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            // 
            // мирToolStripMenuItem
            // 
            this.мирToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.создатьToolStripMenuItem,
            this.выйтиToolStripMenuItem});
            this.мирToolStripMenuItem.Name = "мирToolStripMenuItem";
            resources.ApplyResources(this.мирToolStripMenuItem, "мирToolStripMenuItem");
            // 
            // создатьToolStripMenuItem
            // 
            this.создатьToolStripMenuItem.Name = "создатьToolStripMenuItem";
            resources.ApplyResources(this.создатьToolStripMenuItem, "создатьToolStripMenuItem");
            this.создатьToolStripMenuItem.Click += new System.EventHandler(this.создатьToolStripMenuItem_Click);
            // 
            // выйтиToolStripMenuItem
            // 
            this.выйтиToolStripMenuItem.Name = "выйтиToolStripMenuItem";
            resources.ApplyResources(this.выйтиToolStripMenuItem, "выйтиToolStripMenuItem");
            this.выйтиToolStripMenuItem.Click += new System.EventHandler(this.выйтиToolStripMenuItem_Click);
            // 
            // параметрыToolStripMenuItem
            // 
            this.параметрыToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.сеткаToolStripMenuItem});
            this.параметрыToolStripMenuItem.Name = "параметрыToolStripMenuItem";
            resources.ApplyResources(this.параметрыToolStripMenuItem, "параметрыToolStripMenuItem");
            // 
            // сеткаToolStripMenuItem
            // 
            this.сеткаToolStripMenuItem.Name = "сеткаToolStripMenuItem";
            resources.ApplyResources(this.сеткаToolStripMenuItem, "сеткаToolStripMenuItem");
            this.сеткаToolStripMenuItem.Click += new System.EventHandler(this.сеткаToolStripMenuItem_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.BackColor = System.Drawing.SystemColors.Info;
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.DropShadowEnabled = false;
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.срубитьToolStripMenuItem,
            this.собратьКамниToolStripMenuItem,
            this.расколотьToolStripMenuItem,
            this.сорватьТравуToolStripMenuItem,
            this.сорватьЛистьяToolStripMenuItem,
            this.собратьЯблокиToolStripMenuItem,
            this.собратьЖелудиToolStripMenuItem,
            this.собратьИголкиToolStripMenuItem,
            this.распилитьНаДоскиToolStripMenuItem,
            this.собратьБулыжникиToolStripMenuItem,
            this.собратьШышкиToolStripMenuItem,
            this.собратьВеткиToolStripMenuItem,
            this.выброситьToolStripMenuItem,
            this.одетьToolStripMenuItem,
            this.снятьToolStripMenuItem,
            this.использоватьToolStripMenuItem,
            this.собратьПалкиToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.ShowImageMargin = false;
            // 
            // срубитьToolStripMenuItem
            // 
            this.срубитьToolStripMenuItem.Name = "срубитьToolStripMenuItem";
            resources.ApplyResources(this.срубитьToolStripMenuItem, "срубитьToolStripMenuItem");
            this.срубитьToolStripMenuItem.Click += new System.EventHandler(this.срубитьToolStripMenuItem_Click);
            // 
            // расколотьToolStripMenuItem
            // 
            this.расколотьToolStripMenuItem.Name = "расколотьToolStripMenuItem";
            resources.ApplyResources(this.расколотьToolStripMenuItem, "расколотьToolStripMenuItem");
            this.расколотьToolStripMenuItem.Click += new System.EventHandler(this.расколотьToolStripMenuItem_Click);
            // 
            // сорватьТравуToolStripMenuItem
            // 
            this.сорватьТравуToolStripMenuItem.Name = "сорватьТравуToolStripMenuItem";
            resources.ApplyResources(this.сорватьТравуToolStripMenuItem, "сорватьТравуToolStripMenuItem");
            this.сорватьТравуToolStripMenuItem.Click += new System.EventHandler(this.сорватьТравуToolStripMenuItem_Click);
            // 
            // сорватьЛистьяToolStripMenuItem
            // 
            this.сорватьЛистьяToolStripMenuItem.Name = "сорватьЛистьяToolStripMenuItem";
            resources.ApplyResources(this.сорватьЛистьяToolStripMenuItem, "сорватьЛистьяToolStripMenuItem");
            // 
            // собратьЯблокиToolStripMenuItem
            // 
            this.собратьЯблокиToolStripMenuItem.Name = "собратьЯблокиToolStripMenuItem";
            resources.ApplyResources(this.собратьЯблокиToolStripMenuItem, "собратьЯблокиToolStripMenuItem");
            this.собратьЯблокиToolStripMenuItem.Click += new System.EventHandler(this.собратьЯблокиToolStripMenuItem_Click);
            // 
            // собратьЖелудиToolStripMenuItem
            // 
            this.собратьЖелудиToolStripMenuItem.Name = "собратьЖелудиToolStripMenuItem";
            resources.ApplyResources(this.собратьЖелудиToolStripMenuItem, "собратьЖелудиToolStripMenuItem");
            // 
            // собратьИголкиToolStripMenuItem
            // 
            this.собратьИголкиToolStripMenuItem.Name = "собратьИголкиToolStripMenuItem";
            resources.ApplyResources(this.собратьИголкиToolStripMenuItem, "собратьИголкиToolStripMenuItem");
            // 
            // распилитьНаДоскиToolStripMenuItem
            // 
            this.распилитьНаДоскиToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.наДоскиToolStripMenuItem,
            this.наБрускиToolStripMenuItem});
            this.распилитьНаДоскиToolStripMenuItem.Name = "распилитьНаДоскиToolStripMenuItem";
            resources.ApplyResources(this.распилитьНаДоскиToolStripMenuItem, "распилитьНаДоскиToolStripMenuItem");
            // 
            // наДоскиToolStripMenuItem
            // 
            this.наДоскиToolStripMenuItem.Name = "наДоскиToolStripMenuItem";
            resources.ApplyResources(this.наДоскиToolStripMenuItem, "наДоскиToolStripMenuItem");
            // 
            // наБрускиToolStripMenuItem
            // 
            this.наБрускиToolStripMenuItem.Name = "наБрускиToolStripMenuItem";
            resources.ApplyResources(this.наБрускиToolStripMenuItem, "наБрускиToolStripMenuItem");
            // 
            // собратьБулыжникиToolStripMenuItem
            // 
            this.собратьБулыжникиToolStripMenuItem.Name = "собратьБулыжникиToolStripMenuItem";
            resources.ApplyResources(this.собратьБулыжникиToolStripMenuItem, "собратьБулыжникиToolStripMenuItem");
            this.собратьБулыжникиToolStripMenuItem.Click += new System.EventHandler(this.собратьБулыжникиToolStripMenuItem_Click);
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Step = 1;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // собратьКамниToolStripMenuItem
            // 
            this.собратьКамниToolStripMenuItem.Name = "собратьКамниToolStripMenuItem";
            resources.ApplyResources(this.собратьКамниToolStripMenuItem, "собратьКамниToolStripMenuItem");
            this.собратьКамниToolStripMenuItem.Click += new System.EventHandler(this.собратьКамниToolStripMenuItem_Click);
            // 
            // собратьШышкиToolStripMenuItem
            // 
            this.собратьШышкиToolStripMenuItem.Name = "собратьШышкиToolStripMenuItem";
            resources.ApplyResources(this.собратьШышкиToolStripMenuItem, "собратьШышкиToolStripMenuItem");
            // 
            // собратьВеткиToolStripMenuItem
            // 
            this.собратьВеткиToolStripMenuItem.Name = "собратьВеткиToolStripMenuItem";
            resources.ApplyResources(this.собратьВеткиToolStripMenuItem, "собратьВеткиToolStripMenuItem");
            // 
            // выброситьToolStripMenuItem
            // 
            this.выброситьToolStripMenuItem.Name = "выброситьToolStripMenuItem";
            resources.ApplyResources(this.выброситьToolStripMenuItem, "выброситьToolStripMenuItem");
            this.выброситьToolStripMenuItem.Click += new System.EventHandler(this.выброситьToolStripMenuItem_Click);
            // 
            // одетьToolStripMenuItem
            // 
            this.одетьToolStripMenuItem.Name = "одетьToolStripMenuItem";
            resources.ApplyResources(this.одетьToolStripMenuItem, "одетьToolStripMenuItem");
            this.одетьToolStripMenuItem.Click += new System.EventHandler(this.одетьToolStripMenuItem_Click);
            // 
            // использоватьToolStripMenuItem
            // 
            this.использоватьToolStripMenuItem.Name = "использоватьToolStripMenuItem";
            resources.ApplyResources(this.использоватьToolStripMenuItem, "использоватьToolStripMenuItem");
            // 
            // собратьПалкиToolStripMenuItem
            // 
            this.собратьПалкиToolStripMenuItem.Name = "собратьПалкиToolStripMenuItem";
            resources.ApplyResources(this.собратьПалкиToolStripMenuItem, "собратьПалкиToolStripMenuItem");
            this.собратьПалкиToolStripMenuItem.Click += new System.EventHandler(this.собратьПалкиToolStripMenuItem_Click);
            // 
            // снятьToolStripMenuItem
            // 
            this.снятьToolStripMenuItem.Name = "снятьToolStripMenuItem";
            resources.ApplyResources(this.снятьToolStripMenuItem, "снятьToolStripMenuItem");
            this.снятьToolStripMenuItem.Click += new System.EventHandler(this.снятьToolStripMenuItem_Click);
            // 
            // Form1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.progressBar1);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem мирToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem создатьToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem выйтиToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem параметрыToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem сеткаToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem срубитьToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem расколотьToolStripMenuItem;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripMenuItem сорватьТравуToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem сорватьЛистьяToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem собратьЯблокиToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem собратьЖелудиToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem собратьИголкиToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem распилитьНаДоскиToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem наДоскиToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem наБрускиToolStripMenuItem;
        private System.Windows.Forms.Timer item_get;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.ToolStripMenuItem собратьБулыжникиToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem собратьКамниToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem собратьШышкиToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem собратьВеткиToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem выброситьToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem одетьToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem использоватьToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem собратьПалкиToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem снятьToolStripMenuItem;

        /// <summary>
        /// Класс содержащий действия со строениями.
        /// </summary>
        class Buildings
        {
            /// <summary>
            /// Главная функция с действиями.
            /// </summary>
            /// <param name="id">Что за объект</param>
            /// <param name="x">Координата по х</param>
            /// <param name="y">Координата по у</param>
            public static void main(int id, int x, int y)
            {
                switch (id)
                {
                    case 60:
                        refresh.inventary();
                        Pict.inv_open = true;
                        for (int i = 7; i < 9; i++)
                        {
                            for (int j = 5; j < 9; j++)
                            {
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Класс с действиями
        /// </summary>
        class Action
        {
            /// <summary>
            /// Стартовая функция
            /// </summary>
            /// <param name="act">Название действия</param>
            /// <param name="x">Координата действия по х</param>
            /// <param name="y">Координата действия по у</param>
            public static void Start(string act, int x, int y)
            {
                Random RN = new Random();

                switch (act)
                {
                    case "cut_tree":
                        Pict.map_id2[Pict.map_curren_x + x, Pict.map_curren_y + y] = 3;
                        refresh.start(false, x, y);
                        break;
                    case "broken_stone":
                        Pict.map_id2[Pict.map_curren_x + x, Pict.map_curren_y + y] = 16;
                        Pict.count[Pict.map_curren_x + x, Pict.map_curren_y + y, 1] = RN.Next(15, 25);
                        refresh.start(false, x, y);
                        Pict.layer1[x, y].Image = Image.FromFile(Files.grass1);
                        break;

                    case "take_stone":
                        if (Pict.count[Pict.map_curren_x + x, Pict.map_curren_y + y, 1] > 1)
                        {
                            Pict.count[Pict.map_curren_x + x, Pict.map_curren_y + y, 1]--;
                            Items.ADD(2);
                        }
                        else
                        {
                            Items.ADD(2);
                            Pict.map_id2[Pict.map_curren_x + x, Pict.map_curren_y + y] = 0;
                            Pict.map_free[Pict.map_curren_x + x, Pict.map_curren_y + y] = true;
                            refresh.start(false, x, y);
                        }
                        break;

                    case "take_grass":
                        Items.ADD(1);
                        break;

                    case "take_apple":
                        if (Pict.count[Pict.map_curren_x + x, Pict.map_curren_y + y, 1] == 0)
                        {
                            MessageBox.Show("Больше ничего нету");
                        }
                        else
                        {
                            Pict.count[Pict.map_curren_x + x, Pict.map_curren_y + y, 1]--;
                            Items.ADD(50);
                        }
                        break;

                    case "take_stone_small":
                        if (Pict.count[Pict.map_curren_x + x, Pict.map_curren_y + y, 1] > 1)
                        {
                            Pict.count[Pict.map_curren_x + x, Pict.map_curren_y + y, 1]--;
                            Items.ADD(6);
                        }
                        else
                        {
                            Items.ADD(6);
                            Pict.map_id2[Pict.map_curren_x + x, Pict.map_curren_y + y] = 0;
                            refresh.start(false, x, y);
                        }
                        break;

                    case "take_bamboo":
                        if (Pict.count[Pict.map_curren_x + x, Pict.map_curren_y + y, 1] > 1)
                        {
                            Pict.count[Pict.map_curren_x + x, Pict.map_curren_y + y, 1]--;
                            Items.ADD(10);
                        }
                        else
                        {
                            Items.ADD(10);
                            Pict.map_id2[Pict.map_curren_x + x, Pict.map_curren_y + y] = 0;
                            Pict.map_free[Pict.map_curren_x + x, Pict.map_curren_y + y] = true;
                            refresh.start(false, x, y);
                        }
                        break;

                    default:
                        break;
                }
            }

            /// <summary>
            /// Функция крафта
            /// </summary>
            /// <param name="id">Индекс предмета</param>
            public static void Craft(int id)
            {
                for (int i = 0; i < 9; i++)
                {
                    for (int j = 0; j < 5; j++)
                    {
                        if (Pict.craft_elements[i, j])
                        {
                            Pict.craft_elements[i, j] = false;
                            Pict.inventary[i, j] = 0;
                        }
                    }
                }
                Items.ADD(id);
            }

            public static string current_action = "nope";
            public static int current_x;
            public static int current_y;
            public static int time = 100;
        }

        /// <summary>
        /// Класс для поиска объектов.
        /// </summary>
        class Find
        {
            /// <summary>
            /// Функция поиска игрока
            /// </summary>
            /// <param name="i">Положение игрока по х</param>
            /// <param name="j">Положение игрока по у</param>
            /// <returns>Сторону с игроком</returns>
            public static string player_where(int i, int j)
            {
                if (i < 9)
                {
                    if (Pict.map_id3[Pict.map_curren_x + i + 1, Pict.map_curren_y + j] == 2)
                    {
                        return "left";
                    }
                }
                if (i > 0)
                {
                    if (Pict.map_id3[Pict.map_curren_x + i - 1, Pict.map_curren_y + j] == 2)
                    {
                        return "right";
                    }
                }
                if (j > 0)
                {
                    if (Pict.map_id3[Pict.map_curren_x + i, Pict.map_curren_y + j - 1] == 2)
                    {
                        return "up";
                    }
                }
                if (j < 9)
                {
                    if (Pict.map_id3[Pict.map_curren_x + i, Pict.map_curren_y + j + 1] == 2)
                    {
                        return "down";
                    }
                }
                return "nope";
            }
        }

        /// <summary>
        /// Класс для работы с предметами.
        /// </summary>
        class Items
        {
            /// <summary>
            /// Добавить предмет в инвентарь
            /// </summary>
            /// <param name="item_id">Id предмета</param>
            public static void ADD(int item_id)
            {
                bool end = false;
                for (int j = 0; j < 5; j++)
                {
                    for (int i = 0; i < 8; i++)
                    {
                        if (Pict.inventary[i, j] == 0)
                        {
                            Pict.inventary[i, j] = item_id;
                            end = true;
                            break;
                        }
                    }
                    if (end)
                    {
                        break;
                    }
                }

                if (!end)
                {
                    MessageBox.Show("Нету места");
                }
                if (Pict.inv_open)
                {
                    refresh.inventary();
                }
            }

            /// <summary>
            /// Удалить предмет из инвентаря
            /// </summary>
            public static void Remove()
            {
                Pict.inventary[current_x, current_y] = 0;
                Pict.craft_elements[current_x, current_y] = false;
                refresh.inventary();
            }

            public static int current_x = 0;
            public static int current_y = 0;

            /// <summary>
            /// Одевание предмета
            /// </summary>
            /// <param name="number">Под номером V</param>
            /// <param name="x">X координата</param>
            /// <param name="y">Y координата</param>
            public static void Equip(int number, int x, int y)
            {
                if (Pict.equip[number - 1] == 0)
                {
                    Pict.equip[number - 1] = Pict.inventary[x, y];
                    Remove();
                    refresh.inventary();
                }
                else
                {
                    int s = Pict.equip[number - 1];
                    Pict.equip[number - 1] = Pict.inventary[x, y];
                    Pict.inventary[x, y] = 0;
                    ADD(s);
                    Pict.craft_elements[x, y] = false;
                    refresh.inventary();

                }
            }

            /// <summary>
            /// Снять данный предмет
            /// </summary>
            /// <param name="number">Индекс VI</param>
            public static void Unequip(int number)
            {
                bool stop = false;
                for (int i = 0; i < 8; i++)
                {
                    for (int j = 0; j < 5; j++)
                    {
                        if (Pict.inventary[i, j] == 0)
                        {
                            stop = true;
                        }
                    }
                }
                if (stop)
                {
                    ADD(Pict.equip[number - 1]);
                    Pict.equip[number - 1] = 0;
                    refresh.inventary();
                }
                else
                {
                    MessageBox.Show("Нету места");
                }
            }

            /// <summary>
            /// Рецепты крафча
            /// </summary>
            public static void Craft()
            {
                int[] sum = new int[1000];
                for (int i = 0; i < 8; i++)
                {
                    for (int j = 0; j < 5; j++)
                    {
                        if (Pict.craft_elements[i, j])
                        {
                            sum[Pict.inventary[i, j]]++;
                        }
                    }
                }

                if ((sum[1] == 3) && (sum.Sum() == sum[1]))
                {
                    Action.Craft(20);
                }

                if ((sum[6] == 1) && (sum[10] == 1) && (sum[20] == 2) && (sum.Sum() == sum[6] + sum[10] + sum[20]))
                {
                    Action.Craft(23);
                }

                if ((sum[2] == 1) && (sum[6] == 1) && (sum.Sum() == sum[2] + sum[6]))
                {
                    Action.Craft(17);
                }

                if ((sum[10] == 1) && (sum[17] == 1) && (sum[20] == 2) && (sum.Sum() == sum[10] + sum[17] + sum[20]))
                {
                    Action.Craft(26);
                }
            }
        }

        /// <summary>
        /// Класс обновления изображений
        /// </summary>
        class refresh
        {
            /// <summary>
            /// Генерация всех элементов на карте
            /// </summary>
            public static void generate()
            {
                Pict.grass_generator();
                Pict.water_generator();
                Pict.tree_generator();
                Pict.rock_generator();
                Pict.free_generator();
                Pict.free_generator();
                Pict.player_generator();
            }

            /// <summary>
            /// Отображение элементов
            /// </summary>
            /// <param name="all">На все рабочее поле или на конкретную часть</param>
            /// <param name="x">Координата Х</param>
            /// <param name="y">Координата У</param>
            public static void start(bool all, int x, int y)
            {
                if (all)
                {
                    for (int i = 0; i < 10; i++)
                    {
                        for (int j = 0; j < 10; j++)
                        {
                            Pict.layer1[i, j].Image = null;
                            Pict.layer2[i, j].Image = null;
                            Pict.layer3[i, j].Image = null;
                            if (!Pict.gr)
                            {
                                Pict.layer_gr[i, j].Image = null;
                            }
                            else
                            {
                                Pict.layer_gr[i, j].Image = Image.FromFile(Files.grid0);
                            }
                            Pict.layer_dark[i, j].Image = null;
                        }
                    }

                    for (int i = Pict.map_curren_x; i < Pict.map_curren_x + 10; i++)
                    {
                        for (int j = Pict.map_curren_y; j < Pict.map_curren_y + 10; j++)
                        {
                            switch (Pict.map_id1[i, j])
                            {
                                case 0:
                                    break;
                                case 1: Pict.layer1[i - Pict.map_curren_x, j - Pict.map_curren_y].Image = Image.FromFile(Files.grass1);
                                    break;
                                case 2: Pict.layer1[i - Pict.map_curren_x, j - Pict.map_curren_y].Image = Image.FromFile(Files.water1);
                                    break;
                                case 3: Pict.layer1[i - Pict.map_curren_x, j - Pict.map_curren_y].Image = Image.FromFile(Files.dung_floor1);
                                    break;
                                default:
                                    break;
                            }
                            switch (Pict.map_id2[i, j])
                            {
                                case 0:
                                    break;
                                case 1: Pict.layer2[i - Pict.map_curren_x, j - Pict.map_curren_y].Image = Image.FromFile(Files.tree1);
                                    break;
                                case 2: Pict.layer2[i - Pict.map_curren_x, j - Pict.map_curren_y].Image = Image.FromFile(Files.stone1);
                                    break;
                                case 3: Pict.layer2[i - Pict.map_curren_x, j - Pict.map_curren_y].Image = Image.FromFile(Files.log1);
                                    break;
                                case 4: Pict.layer2[i - Pict.map_curren_x, j - Pict.map_curren_y].Image = Image.FromFile(Files.water_X);
                                    break;
                                case 5: Pict.layer2[i - Pict.map_curren_x, j - Pict.map_curren_y].Image = Image.FromFile(Files.water_O);
                                    break;
                                case 6: Pict.layer2[i - Pict.map_curren_x, j - Pict.map_curren_y].Image = Image.FromFile(Files.water_C);
                                    break;
                                case 7: Pict.layer2[i - Pict.map_curren_x, j - Pict.map_curren_y].Image = Image.FromFile(Files.water_W);
                                    break;
                                case 8: Pict.layer2[i - Pict.map_curren_x, j - Pict.map_curren_y].Image = Image.FromFile(Files.water_P);
                                    break;
                                case 9: Pict.layer2[i - Pict.map_curren_x, j - Pict.map_curren_y].Image = Image.FromFile(Files.water_S);
                                    break;
                                case 10: Pict.layer2[i - Pict.map_curren_x, j - Pict.map_curren_y].Image = Image.FromFile(Files.water_Z);
                                    break;
                                case 11: Pict.layer2[i - Pict.map_curren_x, j - Pict.map_curren_y].Image = Image.FromFile(Files.water_F);
                                    break;
                                case 14: Pict.layer2[i - Pict.map_curren_x, j - Pict.map_curren_y].Image = Image.FromFile(Files.dung_enter);
                                    break;
                                case 15: Pict.layer2[i - Pict.map_curren_x, j - Pict.map_curren_y].Image = Image.FromFile(Files.dung_exit);
                                    break;
                                case 16: Pict.layer2[i - Pict.map_curren_x, j - Pict.map_curren_y].Image = Image.FromFile(Files.stone2);
                                    break;
                                case 17: Pict.layer2[i - Pict.map_curren_x, j - Pict.map_curren_y].Image = Image.FromFile(Files.stone_small);
                                    break;
                                case 20: Pict.layer2[i - Pict.map_curren_x, j - Pict.map_curren_y].Image = Image.FromFile(Files.bereza);
                                    break;
                                case 21: Pict.layer2[i - Pict.map_curren_x, j - Pict.map_curren_y].Image = Image.FromFile(Files.elka);
                                    break;
                                case 22: Pict.layer2[i - Pict.map_curren_x, j - Pict.map_curren_y].Image = Image.FromFile(Files.dub);
                                    break;
                                case 23: Pict.layer2[i - Pict.map_curren_x, j - Pict.map_curren_y].Image = Image.FromFile(Files.Apple);
                                    break;
                                case 24: Pict.layer2[i - Pict.map_curren_x, j - Pict.map_curren_y].Image = Image.FromFile(Files.bamboo);
                                    break;
                                default:
                                    break;
                            }
                            switch (Pict.map_id3[i, j])
                            {
                                case 0:
                                    break;
                                case 1:
                                    break;
                                case 2: Pict.layer3[i - Pict.map_curren_x, j - Pict.map_curren_y].Image = Image.FromFile(Files.player1);
                                    break;
                                case 3:
                                    break;
                                case 100: Pict.layer3[i - Pict.map_curren_x, j - Pict.map_curren_y].Image = Image.FromFile(Files.water_wheel1);
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }

                if (!all)
                {
                    Pict.layer1[x, y].Image = null;
                    Pict.layer2[x, y].Image = null;
                    if (!Pict.inv_open)
                    {
                        Pict.layer3[x, y].Image = null;
                    }
                    switch (Pict.map_id1[Pict.map_curren_x + x, Pict.map_curren_y + y])
                    {
                        case 0:
                            break;
                        case 1: Pict.layer1[x, y].Image = Image.FromFile(Files.grass1);
                            break;
                        case 2: Pict.layer1[x, y].Image = Image.FromFile(Files.water1);
                            break;
                        case 3: Pict.layer1[x, y].Image = Image.FromFile(Files.dung_floor1);
                            break;
                        default:
                            break;
                    }
                    switch (Pict.map_id2[Pict.map_curren_x + x, Pict.map_curren_y + y])
                    {
                        case 0:
                            break;
                        case 1: Pict.layer2[x, y].Image = Image.FromFile(Files.tree1);
                            break;
                        case 2: Pict.layer2[x, y].Image = Image.FromFile(Files.stone1);
                            break;
                        case 3: Pict.layer2[x, y].Image = Image.FromFile(Files.log1);
                            break;
                        case 4: Pict.layer2[x, y].Image = Image.FromFile(Files.water_X);
                            break;
                        case 5: Pict.layer2[x, y].Image = Image.FromFile(Files.water_O);
                            break;
                        case 6: Pict.layer2[x, y].Image = Image.FromFile(Files.water_C);
                            break;
                        case 7: Pict.layer2[x, y].Image = Image.FromFile(Files.water_W);
                            break;
                        case 8: Pict.layer2[x, y].Image = Image.FromFile(Files.water_P);
                            break;
                        case 9: Pict.layer2[x, y].Image = Image.FromFile(Files.water_S);
                            break;
                        case 10: Pict.layer2[x, y].Image = Image.FromFile(Files.water_Z);
                            break;
                        case 11: Pict.layer2[x, y].Image = Image.FromFile(Files.water_F);
                            break;
                        case 14: Pict.layer2[x, y].Image = Image.FromFile(Files.dung_enter);
                            break;
                        case 15: Pict.layer2[x, y].Image = Image.FromFile(Files.dung_exit);
                            break;
                        case 16: Pict.layer2[x, y].Image = Image.FromFile(Files.stone2);
                            break;
                        case 17: Pict.layer2[x, y].Image = Image.FromFile(Files.stone_small);
                            break;
                        case 20: Pict.layer2[x, y].Image = Image.FromFile(Files.bereza);
                            break;
                        case 21: Pict.layer2[x, y].Image = Image.FromFile(Files.elka);
                            break;
                        case 22: Pict.layer2[x, y].Image = Image.FromFile(Files.dub);
                            break;
                        case 23: Pict.layer2[x, y].Image = Image.FromFile(Files.Apple);
                            break;
                        case 24: Pict.layer2[x, y].Image = Image.FromFile(Files.bamboo);
                            break;
                        default:
                            break;
                    }
                    switch (Pict.map_id3[Pict.map_curren_x + x, Pict.map_curren_y + y])
                    {
                        case 0:
                            break;
                        case 1:
                            break;
                        case 2: Pict.layer3[x, y].Image = Image.FromFile(Files.player1);
                            break;
                        case 3:
                            break;
                        case 100: Pict.layer3[x, y].Image = Image.FromFile(Files.water_wheel1);
                            break;
                        default:
                            break;
                    }
                }
            }

            /// <summary>
            /// Сброс карты
            /// </summary>
            public static void reset()
            {
                for (int i = 0; i < Pict.map_size; i++)
                {
                    for (int j = 0; j < Pict.map_size; j++)
                    {
                        Pict.map_id1[i, j] = 0;
                        Pict.map_id2[i, j] = 0;
                        Pict.map_id3[i, j] = 0;
                    }
                }
                Pict.map_curren_x = Pict.map_start_x;
                Pict.map_curren_y = Pict.map_start_y;
            }

            public static void inventary()
            {
                for (int i = 0; i < 8; i++)
                {
                    Pict.layer3[1 + i, 1].Image = Image.FromFile(Files.inv_fon_equip);
                }

                for (int i = 0; i < 8; i++)
                {
                    switch (Pict.equip[i])
                    {
                        case 0:
                            Pict.layer_dark[1 + i, 1].Image = null;
                            break;
                        case 1:
                            Pict.layer_dark[1 + i, 1].Image = Image.FromFile(Files.inv1);
                            break;
                        case 2:
                            Pict.layer_dark[1 + i, 1].Image = Image.FromFile(Files.inv2);
                            break;
                        case 6:
                            Pict.layer_dark[1 + i, 1].Image = Image.FromFile(Files.inv6);
                            break;
                        case 10:
                            Pict.layer_dark[1 + i, 1].Image = Image.FromFile(Files.inv10);
                            break;
                        case 20:
                            Pict.layer_dark[1 + i, 1].Image = Image.FromFile(Files.inv20);
                            break;
                        case 23:
                            Pict.layer_dark[1 + i, 1].Image = Image.FromFile(Files.inv23);
                            break;
                        case 26:
                            Pict.layer_dark[1 + i, 1].Image = Image.FromFile(Files.inv26);
                            break;
                        case 50:
                            Pict.layer_dark[1 + i, 1].Image = Image.FromFile(Files.inv50);
                            break;
                        default:
                            break;
                    }
                }

                for (int i = 0; i < 8; i++)
                {
                    for (int j = 0; j < 5; j++)
                    {
                        if (Pict.craft_elements[i, j])
                        {
                            Pict.layer3[1 + i, 2 + j].Image = Image.FromFile(Files.inv_fon_check);
                        }
                        else
                        {
                            Pict.layer3[1 + i, 2 + j].Image = Image.FromFile(Files.inv_fon);
                        }
                    }
                }

                for (int i = 0; i < 8; i++)
                {
                    for (int j = 0; j < 5; j++)
                    {
                        switch (Pict.inventary[i, j])
                        {
                            case 0:
                                Pict.layer_dark[1 + i, 2 + j].Image = null;
                                break;
                            case 1:
                                Pict.layer_dark[1 + i, 2 + j].Image = Image.FromFile(Files.inv1);
                                break;
                            case 2:
                                Pict.layer_dark[1 + i, 2 + j].Image = Image.FromFile(Files.inv2);
                                break;
                            case 6:
                                Pict.layer_dark[1 + i, 2 + j].Image = Image.FromFile(Files.inv6);
                                break;
                            case 10:
                                Pict.layer_dark[1 + i, 2 + j].Image = Image.FromFile(Files.inv10);
                                break;
                            case 17:
                                Pict.layer_dark[1 + i, 2 + j].Image = Image.FromFile(Files.inv17);
                                break;
                            case 20:
                                Pict.layer_dark[1 + i, 2 + j].Image = Image.FromFile(Files.inv20);
                                break;
                            case 23:
                                Pict.layer_dark[1 + i, 2 + j].Image = Image.FromFile(Files.inv23);
                                break;
                            case 26:
                                Pict.layer_dark[1 + i, 2 + j].Image = Image.FromFile(Files.inv26);
                                break;
                            case 50:
                                Pict.layer_dark[1 + i, 2 + j].Image = Image.FromFile(Files.inv50);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Класс для имен файлов
        /// </summary>
        static class Files
        {
            public static string tree1 = @"img/tree1.png";
            public static string bereza = @"img/trees/bereza.png";
            public static string elka = @"img/trees/elka.png";
            public static string dub = @"img/trees/dub.png";
            public static string Apple = @"img/trees/apple.png";
            public static string bamboo = @"img/trees/bamboo.png";


            public static string stone1 = @"img/stone1.png";
            public static string stone2 = @"img/stone2.png";
            public static string stone_small = @"img/stone_small1.png";

            public static string log1 = @"img/nature/log1.png";

            public static string grass1 = @"img/grass2.jpg";
            public static string player1 = @"img/player1.png";

            public static string water1 = @"img/water/water1.jpg";
            public static string water_C = @"img/water/water_C.png";
            public static string water_F = @"img/water/water_F.png";
            public static string water_O = @"img/water/water_O.png";
            public static string water_P = @"img/water/water_P.png";
            public static string water_S = @"img/water/water_S.png";
            public static string water_W = @"img/water/water_W.png";
            public static string water_X = @"img/water/water_X.png";
            public static string water_Z = @"img/water/water_Z.png";
            public static string water_up = @"anim/water_up.gif";
            public static string water_down = @"anim/water_down.gif";
            public static string water_left = @"anim/water_left.gif";
            public static string water_right = @"anim/water_right.gif";

            public static string grid0 = @"img/grid0.png";
            public static string grid1 = @"img/grid1.png";

            public static string frame_up_left = @"img/frame/up_left.png";
            public static string frame_up_right = @"img/frame/up_right.png";
            public static string frame_down_left = @"img/frame/down_left.png";
            public static string frame_down_right = @"img/frame/down_right.png";
            public static string frame_vertical = @"img/frame/vertical.png";
            public static string frame_horizontal = @"img/frame/horizontal.png";


            public static string water_wheel1 = @"img/builds/water_wheel1.png";

            public static string dung_enter = @"img/dungeons/dung_enter.png";
            public static string dung_exit = @"img/dungeons/dung_exit.png";
            public static string dung_floor1 = @"img/dungeons/dung_floor1.jpg";

            public static string inv_fon = @"img/inv/fon.png";
            public static string inv_fon_equip = @"img/inv/fon_equip.png";
            public static string inv_fon_check = @"img/inv/fon_check.png";
            public static string inv1 = @"img/inv/1.png";
            public static string inv2 = @"img/inv/2.png";
            public static string inv3 = @"img/inv/3.png";
            public static string inv4 = @"img/inv/4.png";
            public static string inv6 = @"img/inv/6.png";
            public static string inv10 = @"img/inv/10.png";
            public static string inv16 = @"img/inv/16.png";
            public static string inv17 = @"img/inv/17.png";
            public static string inv20 = @"img/inv/20.png";
            public static string inv23 = @"img/inv/23.png";
            public static string inv26 = @"img/inv/26.png";
            public static string inv50 = @"img/inv/50.png";
        }

        /// <summary>
        /// Класс игрока
        /// </summary>
        static class Player
        {
            public static int speed = 2;
            public static int Player_pos_x = 0;
            public static int Player_pos_y = 0;
        }

        /// <summary>
        /// Класс для изображений
        /// </summary>
        static class Pict
        {
            public static bool walk = true;
            /// <summary>
            /// Размер карты
            /// </summary>
            public static int map_size = 50;

            /// <summary>
            /// Начальная координата Х на карте
            /// </summary>
            public static int map_start_x = 30;
            /// <summary>
            /// Начальная координата У на карте
            /// </summary>
            public static int map_start_y = 30;

            /// <summary>
            /// Текущая координата Х на карте
            /// </summary>
            public static int map_curren_x = 30;
            /// <summary>
            /// Текущая координата У на карте
            /// </summary>
            public static int map_curren_y = 30;

            /// <summary>
            /// Координата Х игрока
            /// </summary>
            public static int map_player_x = 30;
            /// <summary>
            /// Координата У игрока
            /// </summary>
            public static int map_player_y = 30;

            /// <summary>
            /// Min деревьев на карте
            /// </summary>
            public static int min_tree = 200;
            /// <summary>
            /// Max деревьев на карте
            /// </summary>
            public static int max_tree = 240;

            /// <summary>
            /// Min камней на карте
            /// </summary>
            public static int min_rocks = 80;
            /// <summary>
            /// Max камней на карте
            /// </summary>
            public static int max_rocks = 100;

            /// <summary>
            /// сетка
            /// </summary>
            public static bool gr = false;

            /// <summary>
            /// Анимация игрока
            /// </summary>
            public static bool anim = false;


            /// <summary>
            /// 1 слой карты
            /// </summary>
            public static int[,] map_id1 = new int[map_size, map_size];
            /// <summary>
            /// 2 слой карты
            /// </summary>
            public static int[,] map_id2 = new int[map_size, map_size];
            /// <summary>
            /// 3 слой карты
            /// </summary>
            public static int[,] map_id3 = new int[map_size, map_size];

            /// <summary>
            /// Возможность ходить на клетку
            /// </summary>
            public static bool[,] map_free = new bool[map_size, map_size];

            public static int[,] map_energy = new int[map_size, map_size];

            /// <summary>
            /// Объект содержит данные
            /// </summary>
            public static int[,,] count = new int[map_size, map_size, 50];

            /// <summary>
            /// Инвенторарь
            /// </summary>
            public static int[,] inventary = new int[9, 5];

            /// <summary>
            /// Ячейки для крафта
            /// </summary>
            public static bool[,] craft_elements = new bool[9, 5];

            public static int[] equip = new int[8];

            /// <summary>
            /// Количество экипировки
            /// </summary>
            public static int equip_number;

            public static bool inv_open = false;

            public static PictureBox[,] layer1 = new PictureBox[10, 10];
            public static PictureBox[,] layer_gr = new PictureBox[10, 10];
            public static PictureBox[,] layer2 = new PictureBox[10, 10];
            public static PictureBox[,] layer3 = new PictureBox[10, 10];
            public static PictureBox[,] layer_dark = new PictureBox[10, 10];
            public static PictureBox[,] frame = new PictureBox[12, 12];

            /// <summary>
            /// Генератор травы
            /// </summary>
            public static void grass_generator()
            {
                for (int i = 0; i < map_size; i++)
                {
                    for (int j = 0; j < map_size; j++)
                    {
                        map_id1[i, j] = 1;
                    }
                }
            }

            /// <summary>
            /// Генератор воды
            /// </summary>
            public static void water_generator()
            {
                int[,] v1 = new int[map_size, map_size];
                Random r = new Random();
                int position = 0;

                int v = r.Next(1, 3);
                int rn;

                if (v == 1)
                {
                    position = r.Next(1, map_size - 1);
                    v1[position, 0] = 2;
                    for (int i = 1; i < map_size; i++)
                    {
                        rn = r.Next(1, 3);
                        if (rn == 1)
                        {
                            if (position != map_size - 1)
                            {
                                position++;
                            }
                            v1[position, i] = 2;
                            v1[position, i - 1] = 2;
                            if (i == map_size - 2)
                            {
                                v1[position, map_size - 1] = 2;
                            }
                        }
                        else if (rn == 2)
                        {
                            if (position != 0)
                            {
                                position--;
                            }
                            v1[position, i] = 2;
                            v1[position, i - 1] = 2;
                            if (i == map_size - 2)
                            {
                                v1[position, map_size - 1] = 2;
                            }
                        }
                    }

                    for (int i = 1; i < map_size - 1; i++)
                    {
                        for (int j = 1; j < map_size - 2; j++)
                        {
                            if (v1[i, j] == 2 && v1[i, j + 2] == 2 && v1[i + 1, j] == 2 && v1[i + 1, j + 1] == 2 && v1[i + 1, j + 2] == 2 && v1[i, j + 1] == 0)
                            {
                                v1[i, j + 1] = 5;
                            }
                        }
                    }
                    for (int i = 0; i < map_size - 1; i++)
                    {
                        for (int j = 0; j < map_size - 2; j++)
                        {
                            if (v1[i, j] == 2 && v1[i, j + 1] == 2 && v1[i, j + 2] == 2 && v1[i + 1, j] == 2 && v1[i + 1, j + 2] == 2 && v1[i + 1, j + 1] == 0)
                            {
                                v1[i + 1, j + 1] = 4;
                            }
                        }
                    }
                    for (int i = 0; i < map_size - 1; i++)
                    {
                        for (int j = 0; j < map_size - 1; j++)
                        {
                            if (v1[i, j] == 2 && v1[i, j + 1] == 2 && v1[i + 1, j] == 2 && v1[i + 1, j + 1] == 0 && v1[i + 1, j + 1] != 4)
                            {
                                v1[i + 1, j + 1] = 6;
                            }
                            else if (v1[i, j] == 0 && v1[i, j + 1] == 2 && v1[i + 1, j] == 2 && v1[i + 1, j + 1] == 2)
                            {
                                v1[i, j] = 7;
                            }
                            else if (v1[i, j] == 2 && v1[i, j + 1] == 2 && v1[i + 1, j + 1] == 2 && v1[i + 1, j] == 0)
                            {
                                v1[i + 1, j] = 8;
                            }
                            else if (v1[i, j] == 2 && v1[i + 1, j] == 2 && v1[i + 1, j + 1] == 2 && v1[i, j + 1] == 0 && v1[i, j + 1] != 5)
                            {
                                v1[i, j + 1] = 9;
                            }
                        }
                    }
                }

                if (v == 2)
                {
                    position = r.Next(1, map_size - 1);
                    v1[0, position] = 2;
                    for (int i = 1; i < map_size; i++)
                    {
                        rn = r.Next(1, 3);
                        if (rn == 1)
                        {
                            if (position != map_size - 1)
                            {
                                position++;
                            }
                            v1[i, position] = 2;
                            v1[i - 1, position] = 2;
                            if (i == map_size - 2)
                            {
                                v1[map_size - 1, position] = 2;
                            }
                        }
                        if (rn == 2)
                        {
                            if (position != 0)
                            {
                                position--;
                            }
                            v1[i, position] = 2;
                            v1[i - 1, position] = 2;
                            if (i == map_size - 2)
                            {
                                v1[map_size - 1, position] = 2;
                            }
                        }
                    }

                    for (int i = 0; i < map_size - 2; i++)
                    {
                        for (int j = 0; j < map_size - 1; j++)
                        {
                            if (v1[i, j] == 2 && v1[i, j + 1] == 2 && v1[i + 1, j + 1] == 2 && v1[i + 2, j + 1] == 2 && v1[i + 2, j] == 2 && v1[i + 1, j] == 0)
                            {
                                v1[i + 1, j] = 10;
                            }
                            if (v1[i, j] == 2 && v1[i, j + 1] == 2 && v1[i + 1, j] == 2 && v1[i + 2, j] == 2 && v1[i + 2, j + 1] == 2 && v1[i + 1, j + 1] == 0)
                            {
                                v1[i + 1, j + 1] = 11;
                            }
                        }
                    }

                    for (int i = 0; i < map_size - 1; i++)
                    {
                        for (int j = 0; j < map_size - 1; j++)
                        {
                            if (v1[i, j] == 2 && v1[i, j + 1] == 2 && v1[i + 1, j] == 2 && v1[i + 1, j + 1] == 0 && v1[i + 1, j + 1] != 11)
                            {
                                v1[i + 1, j + 1] = 6;
                            }
                            else if (v1[i, j] == 0 && v1[i, j + 1] == 2 && v1[i + 1, j] == 2 && v1[i + 1, j + 1] == 2)
                            {
                                v1[i, j] = 7;
                            }
                            else if (v1[i, j] == 2 && v1[i, j + 1] == 2 && v1[i + 1, j + 1] == 2 && v1[i + 1, j] == 0 && v1[i + 1, j] != 10)
                            {
                                v1[i + 1, j] = 8;
                            }
                            else if (v1[i, j] == 2 && v1[i + 1, j] == 2 && v1[i + 1, j + 1] == 2 && v1[i, j + 1] == 0)
                            {
                                v1[i, j + 1] = 9;
                            }
                        }
                    }
                }

                for (int i = 0; i < map_size; i++)
                {
                    for (int j = 0; j < map_size; j++)
                    {
                        if (v1[i, j] == 2)
                        {
                            map_id1[i, j] = 2;
                        }
                        else if (v1[i, j] == 4)
                        {
                            map_id1[i, j] = 2;
                            map_id2[i, j] = v1[i, j];
                        }
                        else if (v1[i, j] == 5)
                        {
                            map_id1[i, j] = 2;
                            map_id2[i, j] = v1[i, j];
                        }
                        else if (v1[i, j] == 6)
                        {
                            map_id1[i, j] = 2;
                            map_id2[i, j] = v1[i, j];
                        }
                        else if (v1[i, j] == 7)
                        {
                            map_id1[i, j] = 2;
                            map_id2[i, j] = v1[i, j];
                        }
                        else if (v1[i, j] == 8)
                        {
                            map_id1[i, j] = 2;
                            map_id2[i, j] = v1[i, j];
                        }
                        else if (v1[i, j] == 9)
                        {
                            map_id1[i, j] = 2;
                            map_id2[i, j] = v1[i, j];
                        }
                        else if (v1[i, j] == 10)
                        {
                            map_id1[i, j] = 2;
                            map_id2[i, j] = v1[i, j];
                        }
                        else if (v1[i, j] == 11)
                        {
                            map_id1[i, j] = 2;
                            map_id2[i, j] = v1[i, j];
                        }
                    }
                }
            }

            /// <summary>
            /// Генерация деревьев
            /// </summary>
            public static void tree_generator()
            {
                Random r = new Random();
                int ra = 0;
                int tree_max = 0;
                int stop_value = 0;
                tree_max = r.Next(min_tree, max_tree);

                while (stop_value < tree_max)
                {
                    for (int i = 0; i < map_size; i++)
                    {
                        for (int j = 0; j < map_size; j++)
                        {
                            if (map_id1[i, j] != 2 && map_id2[i, j] != 2)
                            {
                                ra = r.Next(1, 1000);
                                if (ra <= 5)
                                {
                                    int pr = r.Next(20, 25);
                                    map_id2[i, j] = pr;
                                    map_free[i, j] = false;
                                    stop_value++;
                                    switch (pr)
                                    {
                                        case 20:
                                            break;
                                        case 21:
                                            break;
                                        case 22:
                                            count[i, j, 1] = r.Next(10, 30);
                                            break;
                                        case 23:
                                            count[i, j, 1] = r.Next(10, 15);
                                            break;
                                        case 24:
                                            count[i, j, 1] = r.Next(3, 4);
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            }
                            if (stop_value == tree_max)
                            {
                                break;
                            }
                        }
                        if (stop_value == tree_max)
                        {
                            break;
                        }
                    }
                }
            }

            /// <summary>
            /// Генератор игрока
            /// </summary>
            public static void player_generator()
            {
                Random r = new Random();
                int x = map_start_x + r.Next(0, 9);
                int y = map_start_y + r.Next(0, 9);

                while (!map_free[x, y])
                {
                    x = map_start_x + r.Next(1, 9);
                    y = map_start_y + r.Next(1, 9);
                }
                Player.Player_pos_x = x;
                Player.Player_pos_y = y;

                map_id3[x, y] = 2;
            }

            /// <summary>
            /// Генератор камней
            /// </summary>
            public static void rock_generator()
            {
                Random r = new Random();
                int ra = 0;
                int rock_max = 0;
                int stop_value = 0;
                rock_max = r.Next(min_rocks, max_rocks);

                while (stop_value < rock_max)
                {
                    for (int i = 0; i < map_size; i++)
                    {
                        for (int j = 0; j < map_size; j++)
                        {
                            if (map_id1[i, j] != 2 && map_id2[i, j] < 20)
                            {
                                ra = r.Next(1, 1000);
                                if (ra <= 2)
                                {
                                    map_id2[i, j] = 2;
                                    stop_value++;
                                }
                                if (ra == 3)
                                {
                                    map_id2[i, j] = 17;
                                    count[i, j, 1] = r.Next(2, 4);
                                    stop_value++;
                                }
                            }
                            if (stop_value == rock_max)
                            {
                                break;
                            }
                        }
                        if (stop_value == rock_max)
                        {
                            break;
                        }
                    }
                }
            }

            /// <summary>
            /// Создать элемент с возможностью перемещения на него
            /// </summary>
            public static void free_generator()
            {
                for (int i = 0; i < map_size; i++)
                {
                    for (int j = 0; j < map_size; j++)
                    {
                        if (map_id1[i, j] == 2 && map_id2[i, j] != 12 || (map_id2[i, j] == 1 || map_id2[i, j] == 2))
                        {
                            map_free[i, j] = false;
                        }
                        else
                        {
                            map_free[i, j] = true;
                        }

                        if (map_id1[i, j] == 2 && map_id2[i, j] == 12)
                        {
                            map_free[i, j] = true;
                        }

                        if (map_id2[i, j] >= 14 && map_id2[i, j] <= 16)
                        {
                            map_free[i, j] = false;
                        }

                        if (map_id2[i, j] >= 20 && map_id2[i, j] <= 27)
                        {
                            map_free[i, j] = false;
                        }
                    }
                }
            }
        }
    }
}
