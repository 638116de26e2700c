namespace UV1
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.Tabs = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.DoTalk_cb = new System.Windows.Forms.CheckBox();
            this.devstate_lbl = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.button4 = new System.Windows.Forms.Button();
            this.l_FW_V1 = new System.Windows.Forms.Label();
            this.l_FW_ver = new System.Windows.Forms.Label();
            this.l_Dev_Num = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.Protocol_lbl = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.DeviceName_lbl = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.b_im_cyrcle = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.xls_file_lbl = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.button8 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.b_write_fs = new System.Windows.Forms.Button();
            this.b_write_fs_cashe = new System.Windows.Forms.Button();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.button10 = new System.Windows.Forms.Button();
            this.Button_GetCAlibr = new System.Windows.Forms.Button();
            this.ServConstProperty = new System.Windows.Forms.PropertyGrid();
            this.usb_status_lbl = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.Talking = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.оболочкаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.настройкаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.тестированиеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.XLS_HarmTable_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.каталогЭкспортаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Exp_Dir_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.шаблонКалибровочнойТаблицыToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.XLS_Calibr_Sample_V1_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.шаблонКалибровочнойТаблицыToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.XLS_Calibr_Sample_V4_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.справкаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.руководствоПользователяToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.руководствоПользователяToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.viAna1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.pb_dev_image = new System.Windows.Forms.PictureBox();
            this.t_im_cyrcle = new System.Windows.Forms.Timer(this.components);
            this.Tabs.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_dev_image)).BeginInit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 99);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "CRC16 =";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(63, 100);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "0xXXXX";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(0, 207);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox1.Size = new System.Drawing.Size(345, 85);
            this.textBox1.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 191);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "отчет";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 116);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(36, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Файл";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(61, 116);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "не выбран";
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(6, 65);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(132, 23);
            this.button3.TabIndex = 8;
            this.button3.Text = "Записать калибровку";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(8, 6);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(132, 23);
            this.button5.TabIndex = 10;
            this.button5.Text = "Обновить микро ПО";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Interval = 1;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 331);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(839, 22);
            this.statusStrip1.TabIndex = 14;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // Tabs
            // 
            this.Tabs.Controls.Add(this.tabPage3);
            this.Tabs.Controls.Add(this.tabPage2);
            this.Tabs.Controls.Add(this.tabPage1);
            this.Tabs.Controls.Add(this.tabPage4);
            this.Tabs.Location = new System.Drawing.Point(0, 30);
            this.Tabs.Name = "Tabs";
            this.Tabs.SelectedIndex = 0;
            this.Tabs.Size = new System.Drawing.Size(349, 158);
            this.Tabs.TabIndex = 15;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.DoTalk_cb);
            this.tabPage3.Controls.Add(this.devstate_lbl);
            this.tabPage3.Controls.Add(this.label7);
            this.tabPage3.Controls.Add(this.button4);
            this.tabPage3.Controls.Add(this.l_FW_V1);
            this.tabPage3.Controls.Add(this.l_FW_ver);
            this.tabPage3.Controls.Add(this.l_Dev_Num);
            this.tabPage3.Controls.Add(this.label12);
            this.tabPage3.Controls.Add(this.label9);
            this.tabPage3.Controls.Add(this.label18);
            this.tabPage3.Controls.Add(this.label16);
            this.tabPage3.Controls.Add(this.label10);
            this.tabPage3.Controls.Add(this.Protocol_lbl);
            this.tabPage3.Controls.Add(this.label15);
            this.tabPage3.Controls.Add(this.DeviceName_lbl);
            this.tabPage3.Controls.Add(this.label14);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(341, 132);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Информация";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // DoTalk_cb
            // 
            this.DoTalk_cb.AutoSize = true;
            this.DoTalk_cb.Location = new System.Drawing.Point(190, 9);
            this.DoTalk_cb.Name = "DoTalk_cb";
            this.DoTalk_cb.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.DoTalk_cb.Size = new System.Drawing.Size(87, 17);
            this.DoTalk_cb.TabIndex = 28;
            this.DoTalk_cb.Text = "опрашивать";
            this.DoTalk_cb.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.DoTalk_cb.UseVisualStyleBackColor = true;
            this.DoTalk_cb.CheckedChanged += new System.EventHandler(this.DoTalk_cb_CheckedChanged_1);
            // 
            // devstate_lbl
            // 
            this.devstate_lbl.AutoSize = true;
            this.devstate_lbl.Location = new System.Drawing.Point(118, 9);
            this.devstate_lbl.Name = "devstate_lbl";
            this.devstate_lbl.Size = new System.Drawing.Size(66, 13);
            this.devstate_lbl.TabIndex = 27;
            this.devstate_lbl.Text = "неизвестно";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(48, 9);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(67, 13);
            this.label7.TabIndex = 26;
            this.label7.Text = "Состояние :";
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(202, 48);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(75, 23);
            this.button4.TabIndex = 25;
            this.button4.Text = "Просмотр";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Visible = false;
            // 
            // l_FW_V1
            // 
            this.l_FW_V1.AutoSize = true;
            this.l_FW_V1.Location = new System.Drawing.Point(217, 116);
            this.l_FW_V1.Name = "l_FW_V1";
            this.l_FW_V1.Size = new System.Drawing.Size(66, 13);
            this.l_FW_V1.TabIndex = 24;
            this.l_FW_V1.Text = "неизвестна";
            // 
            // l_FW_ver
            // 
            this.l_FW_ver.AutoSize = true;
            this.l_FW_ver.Location = new System.Drawing.Point(118, 76);
            this.l_FW_ver.Name = "l_FW_ver";
            this.l_FW_ver.Size = new System.Drawing.Size(66, 13);
            this.l_FW_ver.TabIndex = 24;
            this.l_FW_ver.Text = "неизвестна";
            // 
            // l_Dev_Num
            // 
            this.l_Dev_Num.AutoSize = true;
            this.l_Dev_Num.Location = new System.Drawing.Point(118, 61);
            this.l_Dev_Num.Name = "l_Dev_Num";
            this.l_Dev_Num.Size = new System.Drawing.Size(66, 13);
            this.l_Dev_Num.TabIndex = 24;
            this.l_Dev_Num.Text = "неизвестна";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(118, 48);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(66, 13);
            this.label12.TabIndex = 24;
            this.label12.Text = "неизвестна";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(193, 103);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(145, 13);
            this.label9.TabIndex = 23;
            this.label9.Text = "ViAna-1 мПО (встроенное) :";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(35, 76);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(77, 13);
            this.label18.TabIndex = 23;
            this.label18.Text = "Версия мПО :";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(20, 61);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(92, 13);
            this.label16.TabIndex = 23;
            this.label16.Text = "Номер прибора :";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(3, 48);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(112, 13);
            this.label10.TabIndex = 23;
            this.label10.Text = "Файловая система :";
            // 
            // Protocol_lbl
            // 
            this.Protocol_lbl.AutoSize = true;
            this.Protocol_lbl.Location = new System.Drawing.Point(118, 35);
            this.Protocol_lbl.Name = "Protocol_lbl";
            this.Protocol_lbl.Size = new System.Drawing.Size(66, 13);
            this.Protocol_lbl.TabIndex = 22;
            this.Protocol_lbl.Text = "неизвестен";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(9, 35);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(106, 13);
            this.label15.TabIndex = 21;
            this.label15.Text = "Версия протокола :";
            // 
            // DeviceName_lbl
            // 
            this.DeviceName_lbl.AutoSize = true;
            this.DeviceName_lbl.Location = new System.Drawing.Point(118, 22);
            this.DeviceName_lbl.Name = "DeviceName_lbl";
            this.DeviceName_lbl.Size = new System.Drawing.Size(66, 13);
            this.DeviceName_lbl.TabIndex = 20;
            this.DeviceName_lbl.Text = "неизвестно";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(42, 22);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(73, 13);
            this.label14.TabIndex = 19;
            this.label14.Text = "Устройство :";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.b_im_cyrcle);
            this.tabPage2.Controls.Add(this.button6);
            this.tabPage2.Controls.Add(this.button1);
            this.tabPage2.Controls.Add(this.xls_file_lbl);
            this.tabPage2.Controls.Add(this.label17);
            this.tabPage2.Controls.Add(this.label11);
            this.tabPage2.Controls.Add(this.button8);
            this.tabPage2.Controls.Add(this.button9);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(341, 132);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Импорт данных";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // b_im_cyrcle
            // 
            this.b_im_cyrcle.Location = new System.Drawing.Point(176, 61);
            this.b_im_cyrcle.Name = "b_im_cyrcle";
            this.b_im_cyrcle.Size = new System.Drawing.Size(100, 23);
            this.b_im_cyrcle.TabIndex = 19;
            this.b_im_cyrcle.Text = "Старт";
            this.b_im_cyrcle.UseVisualStyleBackColor = true;
            this.b_im_cyrcle.Click += new System.EventHandler(this.button7_Click);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(6, 35);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(161, 23);
            this.button6.TabIndex = 18;
            this.button6.Text = "Изображение экрана";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(6, 6);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(161, 23);
            this.button1.TabIndex = 10;
            this.button1.Text = " Текущая таблица гармоник";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // xls_file_lbl
            // 
            this.xls_file_lbl.AutoSize = true;
            this.xls_file_lbl.Location = new System.Drawing.Point(139, 85);
            this.xls_file_lbl.Name = "xls_file_lbl";
            this.xls_file_lbl.Size = new System.Drawing.Size(58, 13);
            this.xls_file_lbl.TabIndex = 9;
            this.xls_file_lbl.Text = "не создан";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(5, 66);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(144, 13);
            this.label17.TabIndex = 8;
            this.label17.Text = "Изображение (автоповтор)";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(3, 85);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(134, 13);
            this.label11.TabIndex = 8;
            this.label11.Text = "Импортированный файл:";
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(203, 6);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(132, 23);
            this.button8.TabIndex = 8;
            this.button8.Text = "Считать ФС";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(203, 35);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(132, 23);
            this.button9.TabIndex = 8;
            this.button9.Text = "Считать КЭШ ФС";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.button2);
            this.tabPage1.Controls.Add(this.button5);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.button7);
            this.tabPage1.Controls.Add(this.b_write_fs);
            this.tabPage1.Controls.Add(this.b_write_fs_cashe);
            this.tabPage1.Controls.Add(this.button3);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(341, 132);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Экспорт данных";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(190, 100);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(55, 13);
            this.label8.TabIndex = 12;
            this.label8.Text = "________";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(141, 100);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(43, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "статус:";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(6, 36);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(132, 23);
            this.button2.TabIndex = 10;
            this.button2.Text = "Обновить  загрузчик";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(206, 65);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(132, 23);
            this.button7.TabIndex = 8;
            this.button7.Text = "Удалить замеры";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click_1);
            // 
            // b_write_fs
            // 
            this.b_write_fs.Location = new System.Drawing.Point(206, 7);
            this.b_write_fs.Name = "b_write_fs";
            this.b_write_fs.Size = new System.Drawing.Size(132, 23);
            this.b_write_fs.TabIndex = 8;
            this.b_write_fs.Text = "Записать ФС";
            this.b_write_fs.UseVisualStyleBackColor = true;
            this.b_write_fs.Click += new System.EventHandler(this.button11_Click);
            // 
            // b_write_fs_cashe
            // 
            this.b_write_fs_cashe.Location = new System.Drawing.Point(206, 36);
            this.b_write_fs_cashe.Name = "b_write_fs_cashe";
            this.b_write_fs_cashe.Size = new System.Drawing.Size(132, 23);
            this.b_write_fs_cashe.TabIndex = 8;
            this.b_write_fs_cashe.Text = "Записать КЭШ ФС";
            this.b_write_fs_cashe.UseVisualStyleBackColor = true;
            this.b_write_fs_cashe.Click += new System.EventHandler(this.button10_Click);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.button10);
            this.tabPage4.Controls.Add(this.Button_GetCAlibr);
            this.tabPage4.Controls.Add(this.ServConstProperty);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(341, 132);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Калибровка";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(174, 106);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(161, 23);
            this.button10.TabIndex = 19;
            this.button10.Text = "Подстройка";
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Click += new System.EventHandler(this.button10_Click_1);
            // 
            // Button_GetCAlibr
            // 
            this.Button_GetCAlibr.Location = new System.Drawing.Point(3, 106);
            this.Button_GetCAlibr.Name = "Button_GetCAlibr";
            this.Button_GetCAlibr.Size = new System.Drawing.Size(161, 23);
            this.Button_GetCAlibr.TabIndex = 19;
            this.Button_GetCAlibr.Text = "Получить калибровку";
            this.Button_GetCAlibr.UseVisualStyleBackColor = true;
            this.Button_GetCAlibr.Click += new System.EventHandler(this.Button_GetCAlibr_Click);
            // 
            // ServConstProperty
            // 
            this.ServConstProperty.Location = new System.Drawing.Point(3, 0);
            this.ServConstProperty.Name = "ServConstProperty";
            this.ServConstProperty.Size = new System.Drawing.Size(335, 103);
            this.ServConstProperty.TabIndex = 1;
            // 
            // usb_status_lbl
            // 
            this.usb_status_lbl.AutoSize = true;
            this.usb_status_lbl.Location = new System.Drawing.Point(46, 304);
            this.usb_status_lbl.Name = "usb_status_lbl";
            this.usb_status_lbl.Size = new System.Drawing.Size(55, 13);
            this.usb_status_lbl.TabIndex = 30;
            this.usb_status_lbl.Text = "отключен";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(5, 304);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(32, 13);
            this.label13.TabIndex = 29;
            this.label13.Text = "USB:";
            // 
            // Talking
            // 
            this.Talking.Enabled = true;
            this.Talking.Interval = 2000;
            this.Talking.Tick += new System.EventHandler(this.Talking_Tick);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.оболочкаToolStripMenuItem,
            this.справкаToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(839, 24);
            this.menuStrip1.TabIndex = 19;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(45, 20);
            this.toolStripMenuItem1.Text = "Файл";
            // 
            // оболочкаToolStripMenuItem
            // 
            this.оболочкаToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.настройкаToolStripMenuItem});
            this.оболочкаToolStripMenuItem.Name = "оболочкаToolStripMenuItem";
            this.оболочкаToolStripMenuItem.Size = new System.Drawing.Size(69, 20);
            this.оболочкаToolStripMenuItem.Text = "Оболочка";
            // 
            // настройкаToolStripMenuItem
            // 
            this.настройкаToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.тестированиеToolStripMenuItem,
            this.каталогЭкспортаToolStripMenuItem,
            this.шаблонКалибровочнойТаблицыToolStripMenuItem,
            this.шаблонКалибровочнойТаблицыToolStripMenuItem1});
            this.настройкаToolStripMenuItem.Name = "настройкаToolStripMenuItem";
            this.настройкаToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.настройкаToolStripMenuItem.Text = "Настройка";
            // 
            // тестированиеToolStripMenuItem
            // 
            this.тестированиеToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.XLS_HarmTable_ToolStripMenuItem});
            this.тестированиеToolStripMenuItem.Name = "тестированиеToolStripMenuItem";
            this.тестированиеToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
            this.тестированиеToolStripMenuItem.Text = "Шаблон таблицы гармоник";
            // 
            // XLS_HarmTable_ToolStripMenuItem
            // 
            this.XLS_HarmTable_ToolStripMenuItem.Name = "XLS_HarmTable_ToolStripMenuItem";
            this.XLS_HarmTable_ToolStripMenuItem.Size = new System.Drawing.Size(166, 21);
            this.XLS_HarmTable_ToolStripMenuItem.Text = "Выбрать";
            this.XLS_HarmTable_ToolStripMenuItem.Click += new System.EventHandler(this.путьКШаблонуToolStripMenuItem_Click);
            // 
            // каталогЭкспортаToolStripMenuItem
            // 
            this.каталогЭкспортаToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Exp_Dir_ToolStripMenuItem});
            this.каталогЭкспортаToolStripMenuItem.Name = "каталогЭкспортаToolStripMenuItem";
            this.каталогЭкспортаToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
            this.каталогЭкспортаToolStripMenuItem.Text = "Каталог экспорта";
            // 
            // Exp_Dir_ToolStripMenuItem
            // 
            this.Exp_Dir_ToolStripMenuItem.Name = "Exp_Dir_ToolStripMenuItem";
            this.Exp_Dir_ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.Exp_Dir_ToolStripMenuItem.Text = "выбрать";
            this.Exp_Dir_ToolStripMenuItem.Click += new System.EventHandler(this.Exp_Dir_ToolStripMenuItem_Click);
            // 
            // шаблонКалибровочнойТаблицыToolStripMenuItem
            // 
            this.шаблонКалибровочнойТаблицыToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.XLS_Calibr_Sample_V1_ToolStripMenuItem});
            this.шаблонКалибровочнойТаблицыToolStripMenuItem.Name = "шаблонКалибровочнойТаблицыToolStripMenuItem";
            this.шаблонКалибровочнойТаблицыToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
            this.шаблонКалибровочнойТаблицыToolStripMenuItem.Text = "Шаблон калибровочной таблицы V1";
            // 
            // XLS_Calibr_Sample_V1_ToolStripMenuItem
            // 
            this.XLS_Calibr_Sample_V1_ToolStripMenuItem.Name = "XLS_Calibr_Sample_V1_ToolStripMenuItem";
            this.XLS_Calibr_Sample_V1_ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.XLS_Calibr_Sample_V1_ToolStripMenuItem.Text = "выбрать";
            this.XLS_Calibr_Sample_V1_ToolStripMenuItem.Click += new System.EventHandler(this.выбратьToolStripMenuItem_Click);
            // 
            // шаблонКалибровочнойТаблицыToolStripMenuItem1
            // 
            this.шаблонКалибровочнойТаблицыToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.XLS_Calibr_Sample_V4_ToolStripMenuItem});
            this.шаблонКалибровочнойТаблицыToolStripMenuItem1.Name = "шаблонКалибровочнойТаблицыToolStripMenuItem1";
            this.шаблонКалибровочнойТаблицыToolStripMenuItem1.Size = new System.Drawing.Size(257, 22);
            this.шаблонКалибровочнойТаблицыToolStripMenuItem1.Text = "Шаблон калибровочной таблицы V4";
            // 
            // XLS_Calibr_Sample_V4_ToolStripMenuItem
            // 
            this.XLS_Calibr_Sample_V4_ToolStripMenuItem.Name = "XLS_Calibr_Sample_V4_ToolStripMenuItem";
            this.XLS_Calibr_Sample_V4_ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.XLS_Calibr_Sample_V4_ToolStripMenuItem.Text = "выбрать";
            this.XLS_Calibr_Sample_V4_ToolStripMenuItem.Click += new System.EventHandler(this.выбратьToolStripMenuItem_Click_1);
            // 
            // справкаToolStripMenuItem
            // 
            this.справкаToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.руководствоПользователяToolStripMenuItem,
            this.руководствоПользователяToolStripMenuItem1});
            this.справкаToolStripMenuItem.Name = "справкаToolStripMenuItem";
            this.справкаToolStripMenuItem.Size = new System.Drawing.Size(62, 20);
            this.справкаToolStripMenuItem.Text = "Справка";
            // 
            // руководствоПользователяToolStripMenuItem
            // 
            this.руководствоПользователяToolStripMenuItem.Name = "руководствоПользователяToolStripMenuItem";
            this.руководствоПользователяToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.руководствоПользователяToolStripMenuItem.Text = "О программе";
            this.руководствоПользователяToolStripMenuItem.Click += new System.EventHandler(this.руководствоПользователяToolStripMenuItem_Click);
            // 
            // руководствоПользователяToolStripMenuItem1
            // 
            this.руководствоПользователяToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viAna1ToolStripMenuItem});
            this.руководствоПользователяToolStripMenuItem1.Name = "руководствоПользователяToolStripMenuItem1";
            this.руководствоПользователяToolStripMenuItem1.Size = new System.Drawing.Size(138, 22);
            this.руководствоПользователяToolStripMenuItem1.Text = "Помощь";
            // 
            // viAna1ToolStripMenuItem
            // 
            this.viAna1ToolStripMenuItem.Name = "viAna1ToolStripMenuItem";
            this.viAna1ToolStripMenuItem.Size = new System.Drawing.Size(111, 22);
            this.viAna1ToolStripMenuItem.Text = "ViAna-1";
            // 
            // pb_dev_image
            // 
            this.pb_dev_image.Location = new System.Drawing.Point(355, 30);
            this.pb_dev_image.Name = "pb_dev_image";
            this.pb_dev_image.Size = new System.Drawing.Size(480, 272);
            this.pb_dev_image.TabIndex = 31;
            this.pb_dev_image.TabStop = false;
            // 
            // t_im_cyrcle
            // 
            this.t_im_cyrcle.Interval = 800;
            this.t_im_cyrcle.Tick += new System.EventHandler(this.t_im_cyrcle_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(839, 353);
            this.Controls.Add(this.pb_dev_image);
            this.Controls.Add(this.usb_status_lbl);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.Tabs);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.Text = "Utilities ViAna (-1, -4) v1.10";
            this.Tabs.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_dev_image)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.TabControl Tabs;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label xls_file_lbl;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label DeviceName_lbl;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label Protocol_lbl;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Timer Talking;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem оболочкаToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem настройкаToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem тестированиеToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem XLS_HarmTable_ToolStripMenuItem;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.ToolStripMenuItem каталогЭкспортаToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Exp_Dir_ToolStripMenuItem;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.ToolStripMenuItem справкаToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem руководствоПользователяToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem руководствоПользователяToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem viAna1ToolStripMenuItem;
        private System.Windows.Forms.Label usb_status_lbl;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.CheckBox DoTalk_cb;
        private System.Windows.Forms.Label devstate_lbl;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.PropertyGrid ServConstProperty;
        private System.Windows.Forms.Button Button_GetCAlibr;
        private System.Windows.Forms.ToolStripMenuItem шаблонКалибровочнойТаблицыToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem XLS_Calibr_Sample_V1_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem шаблонКалибровочнойТаблицыToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem XLS_Calibr_Sample_V4_ToolStripMenuItem;
        private System.Windows.Forms.Label l_FW_V1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label l_FW_ver;
        private System.Windows.Forms.Label l_Dev_Num;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button b_im_cyrcle;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.PictureBox pb_dev_image;
        private System.Windows.Forms.Timer t_im_cyrcle;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button b_write_fs;
        private System.Windows.Forms.Button b_write_fs_cashe;
        private System.Windows.Forms.Button button10;
    }
}
