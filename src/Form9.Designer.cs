namespace Image_to_WebP_and_AVIF_Converter
{
    partial class Form9
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ListView listView2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.ImageList imageList3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ListView listView3;

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form9));
            menuStrip1 = new MenuStrip();
            toolStripMenuItem1 = new ToolStripMenuItem();
            toolStripMenuItem2 = new ToolStripMenuItem();
            toolStripMenuItem3 = new ToolStripMenuItem();
            toolStrip1 = new ToolStrip();
            toolStripButton1 = new ToolStripButton();
            toolStripButton2 = new ToolStripButton();
            statusStrip1 = new StatusStrip();
            toolStripStatusLabel1 = new ToolStripStatusLabel();
            toolStripStatusLabel2 = new ToolStripStatusLabel();
            toolStripProgressBar1 = new ToolStripProgressBar();
            splitContainer1 = new SplitContainer();
            splitContainer2 = new SplitContainer();
            treeView1 = new TreeView();
            imageList1 = new ImageList(components);
            listView1 = new ListView();
            columnHeader1 = new ColumnHeader();
            columnHeader2 = new ColumnHeader();
            splitContainer3 = new SplitContainer();
            listView2 = new ListView();
            columnHeader3 = new ColumnHeader();
            columnHeader4 = new ColumnHeader();
            imageList2 = new ImageList(components);
            splitContainer4 = new SplitContainer();
            panel1 = new Panel();
            pictureBox1 = new PictureBox();
            listView3 = new ListView();
            imageList3 = new ImageList(components);
            menuStrip1.SuspendLayout();
            toolStrip1.SuspendLayout();
            statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer2).BeginInit();
            splitContainer2.Panel1.SuspendLayout();
            splitContainer2.Panel2.SuspendLayout();
            splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer3).BeginInit();
            splitContainer3.Panel1.SuspendLayout();
            splitContainer3.Panel2.SuspendLayout();
            splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer4).BeginInit();
            splitContainer4.Panel1.SuspendLayout();
            splitContainer4.Panel2.SuspendLayout();
            splitContainer4.SuspendLayout();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            // 
            // menuStrip1
            // 
            menuStrip1.Items.AddRange(new ToolStripItem[] { toolStripMenuItem1 });
            menuStrip1.Location = new Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Padding = new Padding(7, 2, 0, 2);
            menuStrip1.Size = new Size(1204, 24);
            menuStrip1.TabIndex = 0;
            menuStrip1.Text = "menuStrip1";
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] { toolStripMenuItem2, toolStripMenuItem3 });
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.ShortcutKeys = Keys.Control | Keys.F;
            toolStripMenuItem1.Size = new Size(70, 20);
            toolStripMenuItem1.Text = "ファイル (&F)";
            // 
            // toolStripMenuItem2
            // 
            toolStripMenuItem2.Image = (Image)resources.GetObject("toolStripMenuItem2.Image");
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            toolStripMenuItem2.ShortcutKeys = Keys.Control | Keys.A;
            toolStripMenuItem2.Size = new Size(163, 22);
            toolStripMenuItem2.Text = "追加実行";
            // 
            // toolStripMenuItem3
            // 
            toolStripMenuItem3.Image = (Image)resources.GetObject("toolStripMenuItem3.Image");
            toolStripMenuItem3.Name = "toolStripMenuItem3";
            toolStripMenuItem3.ShortcutKeys = Keys.Control | Keys.C;
            toolStripMenuItem3.Size = new Size(163, 22);
            toolStripMenuItem3.Text = "キャンセル";
            // 
            // toolStrip1
            // 
            toolStrip1.Items.AddRange(new ToolStripItem[] { toolStripButton1, toolStripButton2 });
            toolStrip1.Location = new Point(0, 24);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(1204, 25);
            toolStrip1.TabIndex = 1;
            toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            toolStripButton1.Image = (Image)resources.GetObject("toolStripButton1.Image");
            toolStripButton1.ImageTransparentColor = Color.Magenta;
            toolStripButton1.Name = "toolStripButton1";
            toolStripButton1.Size = new Size(75, 22);
            toolStripButton1.Text = "追加実行";
            toolStripButton1.Click += this.toolStripButton1_Click;
            // 
            // toolStripButton2
            // 
            toolStripButton2.Image = (Image)resources.GetObject("toolStripButton2.Image");
            toolStripButton2.ImageTransparentColor = Color.Magenta;
            toolStripButton2.Name = "toolStripButton2";
            toolStripButton2.Size = new Size(73, 22);
            toolStripButton2.Text = "キャンセル";
            toolStripButton2.Click += this.toolStripButton2_Click;
            // 
            // statusStrip1
            // 
            statusStrip1.Items.AddRange(new ToolStripItem[] { toolStripStatusLabel1, toolStripStatusLabel2, toolStripProgressBar1 });
            statusStrip1.Location = new Point(0, 694);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Padding = new Padding(1, 0, 16, 0);
            statusStrip1.Size = new Size(1204, 26);
            statusStrip1.TabIndex = 2;
            statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            toolStripStatusLabel1.Size = new Size(118, 21);
            toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            toolStripStatusLabel1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabel2
            // 
            toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            toolStripStatusLabel2.Size = new Size(834, 21);
            toolStripStatusLabel2.Spring = true;
            toolStripStatusLabel2.Text = "toolStripStatusLabel2";
            toolStripStatusLabel2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // toolStripProgressBar1
            // 
            toolStripProgressBar1.Name = "toolStripProgressBar1";
            toolStripProgressBar1.Size = new Size(233, 20);
            // 
            // splitContainer1
            // 
            splitContainer1.BorderStyle = BorderStyle.Fixed3D;
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.Location = new Point(0, 49);
            splitContainer1.Margin = new Padding(4);
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(splitContainer3);
            splitContainer1.Size = new Size(1204, 645);
            splitContainer1.SplitterDistance = 479;
            splitContainer1.SplitterWidth = 5;
            splitContainer1.TabIndex = 3;
            // 
            // splitContainer2
            // 
            splitContainer2.BorderStyle = BorderStyle.Fixed3D;
            splitContainer2.Dock = DockStyle.Fill;
            splitContainer2.Location = new Point(0, 0);
            splitContainer2.Margin = new Padding(4);
            splitContainer2.Name = "splitContainer2";
            splitContainer2.Orientation = Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            splitContainer2.Panel1.Controls.Add(treeView1);
            // 
            // splitContainer2.Panel2
            // 
            splitContainer2.Panel2.Controls.Add(listView1);
            splitContainer2.Size = new Size(479, 645);
            splitContainer2.SplitterDistance = 404;
            splitContainer2.SplitterWidth = 5;
            splitContainer2.TabIndex = 0;
            // 
            // treeView1
            // 
            treeView1.Dock = DockStyle.Fill;
            treeView1.ImageIndex = 0;
            treeView1.ImageList = imageList1;
            treeView1.Location = new Point(0, 0);
            treeView1.Margin = new Padding(4);
            treeView1.Name = "treeView1";
            treeView1.SelectedImageIndex = 0;
            treeView1.Size = new Size(475, 400);
            treeView1.TabIndex = 0;
            treeView1.BeforeExpand += this.treeView1_BeforeExpand;
            treeView1.AfterSelect += this.treeView1_AfterSelect;
            // 
            // imageList1
            // 
            imageList1.ColorDepth = ColorDepth.Depth32Bit;
            imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            imageList1.TransparentColor = Color.Transparent;
            imageList1.Images.SetKeyName(0, "fd_drive.png");
            imageList1.Images.SetKeyName(1, "drive.png");
            imageList1.Images.SetKeyName(2, "cd_drive.png");
            imageList1.Images.SetKeyName(3, "usb-flash-drive.png");
            imageList1.Images.SetKeyName(4, "drive-network.png");
            imageList1.Images.SetKeyName(5, "memory.png");
            imageList1.Images.SetKeyName(6, "drive--minus.png");
            imageList1.Images.SetKeyName(7, "drive--exclamation.png");
            imageList1.Images.SetKeyName(8, "folder-horizontal.png");
            imageList1.Images.SetKeyName(9, "folder-horizontal-open.png");
            imageList1.Images.SetKeyName(10, "folder-open-image.png");
            imageList1.Images.SetKeyName(11, "folder-open-document.png");
            imageList1.Images.SetKeyName(12, "folder-open-film.png");
            imageList1.Images.SetKeyName(13, "folder-open-document-music.png");
            // 
            // listView1
            // 
            listView1.CheckBoxes = true;
            listView1.Columns.AddRange(new ColumnHeader[] { columnHeader1, columnHeader2 });
            listView1.Dock = DockStyle.Fill;
            listView1.GridLines = true;
            listView1.Location = new Point(0, 0);
            listView1.Margin = new Padding(4);
            listView1.Name = "listView1";
            listView1.Size = new Size(475, 232);
            listView1.TabIndex = 0;
            listView1.UseCompatibleStateImageBehavior = false;
            listView1.View = View.Details;
            listView1.ItemChecked += this.listView1_ItemChecked;
            // 
            // columnHeader1
            // 
            columnHeader1.Text = "フィルタ";
            columnHeader1.Width = 300;
            // 
            // columnHeader2
            // 
            columnHeader2.Text = "拡張子";
            columnHeader2.Width = 200;
            // 
            // splitContainer3
            // 
            splitContainer3.BorderStyle = BorderStyle.Fixed3D;
            splitContainer3.Dock = DockStyle.Fill;
            splitContainer3.Location = new Point(0, 0);
            splitContainer3.Margin = new Padding(4);
            splitContainer3.Name = "splitContainer3";
            splitContainer3.Orientation = Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            splitContainer3.Panel1.Controls.Add(listView2);
            // 
            // splitContainer3.Panel2
            // 
            splitContainer3.Panel2.Controls.Add(splitContainer4);
            splitContainer3.Size = new Size(720, 645);
            splitContainer3.SplitterDistance = 339;
            splitContainer3.SplitterWidth = 5;
            splitContainer3.TabIndex = 2;
            // 
            // listView2
            // 
            listView2.CheckBoxes = true;
            listView2.Columns.AddRange(new ColumnHeader[] { columnHeader3, columnHeader4 });
            listView2.Dock = DockStyle.Fill;
            listView2.LargeImageList = imageList2;
            listView2.Location = new Point(0, 0);
            listView2.Margin = new Padding(4);
            listView2.MultiSelect = false;
            listView2.Name = "listView2";
            listView2.Size = new Size(716, 335);
            listView2.TabIndex = 1;
            listView2.UseCompatibleStateImageBehavior = false;
            listView2.ItemChecked += this.listView2_ItemChecked;
            listView2.SelectedIndexChanged += this.listView2_SelectedIndexChanged;
            // 
            // columnHeader3
            // 
            columnHeader3.Text = "columnHeader1";
            // 
            // columnHeader4
            // 
            columnHeader4.Text = "columnHeader2";
            // 
            // imageList2
            // 
            imageList2.ColorDepth = ColorDepth.Depth32Bit;
            imageList2.ImageStream = (ImageListStreamer)resources.GetObject("imageList2.ImageStream");
            imageList2.TransparentColor = Color.Transparent;
            imageList2.Images.SetKeyName(0, "WebP_32.png");
            imageList2.Images.SetKeyName(1, "AVIF_32.png");
            imageList2.Images.SetKeyName(2, "JPEG_2000_32.png");
            imageList2.Images.SetKeyName(3, "JPEG_XL_32.png");
            imageList2.Images.SetKeyName(4, "PSD_32.png");
            imageList2.Images.SetKeyName(5, "JPEG_32.png");
            imageList2.Images.SetKeyName(6, "BMP_32.png");
            imageList2.Images.SetKeyName(7, "GIF_32.png");
            imageList2.Images.SetKeyName(8, "PNG_32.png");
            imageList2.Images.SetKeyName(9, "TIFF_32.png");
            imageList2.Images.SetKeyName(10, "TGA_32.png");
            imageList2.Images.SetKeyName(11, "ICO32.png");
            imageList2.Images.SetKeyName(12, "PFM32.png");
            imageList2.Images.SetKeyName(13, "GIMNP32.png");
            imageList2.Images.SetKeyName(14, "XPM32.png");
            imageList2.Images.SetKeyName(15, "HEIC32.png");
            imageList2.Images.SetKeyName(16, "CUR32.png");
            imageList2.Images.SetKeyName(17, "DDS32.png");
            imageList2.Images.SetKeyName(18, "EXR32.png");
            imageList2.Images.SetKeyName(19, "HDR32.png");
            imageList2.Images.SetKeyName(20, "HEIF32.png");
            imageList2.Images.SetKeyName(21, "MNG32.png");
            imageList2.Images.SetKeyName(22, "PCX32.png");
            imageList2.Images.SetKeyName(23, "PES32.png");
            imageList2.Images.SetKeyName(24, "PAM32.png");
            imageList2.Images.SetKeyName(25, "PICT32.png");
            imageList2.Images.SetKeyName(26, "PNM32.png");
            imageList2.Images.SetKeyName(27, "PPM32.png");
            imageList2.Images.SetKeyName(28, "Canon_32.png");
            imageList2.Images.SetKeyName(29, "Fuji_32.png");
            imageList2.Images.SetKeyName(30, "Leica_32.png");
            imageList2.Images.SetKeyName(31, "Nikon_32.png");
            imageList2.Images.SetKeyName(32, "Olympus_32.png");
            imageList2.Images.SetKeyName(33, "Pana_32.png");
            imageList2.Images.SetKeyName(34, "Pentax_32.png");
            imageList2.Images.SetKeyName(35, "SONY_32.png");
            imageList2.Images.SetKeyName(36, "DNG_32.png");
            imageList2.Images.SetKeyName(37, "AI_32.png");
            imageList2.Images.SetKeyName(38, "EPS32.png");
            imageList2.Images.SetKeyName(39, "PDF32.png");
            imageList2.Images.SetKeyName(40, "SVG32.png");
            imageList2.Images.SetKeyName(41, "Unknown_32.png");
            // 
            // splitContainer4
            // 
            splitContainer4.BorderStyle = BorderStyle.Fixed3D;
            splitContainer4.Dock = DockStyle.Fill;
            splitContainer4.Location = new Point(0, 0);
            splitContainer4.Margin = new Padding(4);
            splitContainer4.Name = "splitContainer4";
            // 
            // splitContainer4.Panel1
            // 
            splitContainer4.Panel1.Controls.Add(panel1);
            // 
            // splitContainer4.Panel2
            // 
            splitContainer4.Panel2.Controls.Add(listView3);
            splitContainer4.Size = new Size(720, 301);
            splitContainer4.SplitterDistance = 392;
            splitContainer4.SplitterWidth = 5;
            splitContainer4.TabIndex = 0;
            // 
            // panel1
            // 
            panel1.Controls.Add(pictureBox1);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(388, 297);
            panel1.TabIndex = 1;
            // 
            // pictureBox1
            // 
            pictureBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pictureBox1.Location = new Point(28, 20);
            pictureBox1.Margin = new Padding(4);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(314, 230);
            pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            pictureBox1.Resize += this.pictureBox1_Resize;
            // 
            // listView3
            // 
            listView3.Dock = DockStyle.Fill;
            listView3.Location = new Point(0, 0);
            listView3.Name = "listView3";
            listView3.Size = new Size(319, 297);
            listView3.TabIndex = 40;
            listView3.UseCompatibleStateImageBehavior = false;
            listView3.View = View.Tile;
            // 
            // imageList3
            // 
            imageList3.ColorDepth = ColorDepth.Depth32Bit;
            imageList3.ImageStream = (ImageListStreamer)resources.GetObject("imageList3.ImageStream");
            imageList3.TransparentColor = Color.Transparent;
            imageList3.Images.SetKeyName(0, "WebP_32.png");
            imageList3.Images.SetKeyName(1, "AVIF_32.png");
            imageList3.Images.SetKeyName(2, "JPEG_2000_32.png");
            imageList3.Images.SetKeyName(3, "JPEG_XL_32.png");
            imageList3.Images.SetKeyName(4, "PSD_32.png");
            imageList3.Images.SetKeyName(5, "JPEG_32.png");
            imageList3.Images.SetKeyName(6, "BMP_32.png");
            imageList3.Images.SetKeyName(7, "GIF_32.png");
            imageList3.Images.SetKeyName(8, "PNG_32.png");
            imageList3.Images.SetKeyName(9, "TIFF_32.png");
            imageList3.Images.SetKeyName(10, "TGA_32.png");
            imageList3.Images.SetKeyName(11, "ICO32.png");
            imageList3.Images.SetKeyName(12, "PFM32.png");
            imageList3.Images.SetKeyName(13, "GIMNP32.png");
            imageList3.Images.SetKeyName(14, "XPM32.png");
            imageList3.Images.SetKeyName(15, "HEIC32.png");
            imageList3.Images.SetKeyName(16, "CUR32.png");
            imageList3.Images.SetKeyName(17, "DDS32.png");
            imageList3.Images.SetKeyName(18, "EXR32.png");
            imageList3.Images.SetKeyName(19, "HDR32.png");
            imageList3.Images.SetKeyName(20, "HEIF32.png");
            imageList3.Images.SetKeyName(21, "MNG32.png");
            imageList3.Images.SetKeyName(22, "PCX32.png");
            imageList3.Images.SetKeyName(23, "PES32.png");
            imageList3.Images.SetKeyName(24, "PAM32.png");
            imageList3.Images.SetKeyName(25, "PICT32.png");
            imageList3.Images.SetKeyName(26, "PNM32.png");
            imageList3.Images.SetKeyName(27, "PPM32.png");
            imageList3.Images.SetKeyName(28, "Canon_32.png");
            imageList3.Images.SetKeyName(29, "Fuji_32.png");
            imageList3.Images.SetKeyName(30, "Leica_32.png");
            imageList3.Images.SetKeyName(31, "Nikon_32.png");
            imageList3.Images.SetKeyName(32, "Olympus_32.png");
            imageList3.Images.SetKeyName(33, "Pana_32.png");
            imageList3.Images.SetKeyName(34, "Pentax_32.png");
            imageList3.Images.SetKeyName(35, "SONY_32.png");
            imageList3.Images.SetKeyName(36, "DNG_32.png");
            imageList3.Images.SetKeyName(37, "AI_32.png");
            imageList3.Images.SetKeyName(38, "EPS32.png");
            imageList3.Images.SetKeyName(39, "PDF32.png");
            imageList3.Images.SetKeyName(40, "SVG32.png");
            imageList3.Images.SetKeyName(41, "Unknown_32.png");
            // 
            // Form9
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1204, 720);
            Controls.Add(splitContainer1);
            Controls.Add(statusStrip1);
            Controls.Add(toolStrip1);
            Controls.Add(menuStrip1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MainMenuStrip = menuStrip1;
            Margin = new Padding(4);
            Name = "Form9";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "フォルダから追加";
            Load += this.Form9_Load;
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            splitContainer2.Panel1.ResumeLayout(false);
            splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer2).EndInit();
            splitContainer2.ResumeLayout(false);
            splitContainer3.Panel1.ResumeLayout(false);
            splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer3).EndInit();
            splitContainer3.ResumeLayout(false);
            splitContainer4.Panel1.ResumeLayout(false);
            splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer4).EndInit();
            splitContainer4.ResumeLayout(false);
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
