using ImageMagick;

namespace Image_to_WebP_and_AVIF_Converter
{
    /// <summary>
    /// Re-encodes WebP files at a chosen quality into an "Optimized" folder beside each source.
    /// Form5 is the same window for AVIF.
    /// </summary>
    public partial class Form4 : Form
    {
        /// <summary>The format that is listed and written.</summary>
        protected MagickFormat Format = MagickFormat.WebP;

        public Form4()
        {
            InitializeComponent();
        }

        private void Form4_Load(object sender, EventArgs e)
        {
            Form1.Language_Relabel(this, Class1.Language);
        }

        //---- ファイルの追加 ----
        private void button1_Click(object sender, EventArgs e)
        {
            string extension = "." + Format.ToString().ToLower();
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.InitialDirectory = Class1.Input_folder;
            dialog.Multiselect = true;
            // Openfilters の0番はすべての画像なので、拡張子の位置に1を足す
            dialog.Filter = Class1.Openfilters[Array.IndexOf(Class1.ImageExtensions, extension.ToUpper()) + 1];
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                foreach (string file in dialog.FileNames)
                {
                    listView1.Items.Add(file).SubItems.AddRange(new[] { "", "" });
                }
            }
        }

        /// <summary>
        /// Writes each listed file at the chosen quality into Optimized beside it, adding _1, _2...
        /// to a name that is taken. A file that fails shows its error and the rest go on.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in listView1.Items)
            {
                string file = item.Text;
                try
                {
                    item.SubItems[1].Text = Form9.getFileSize(new FileInfo(file).Length);
                    using MagickImage image = new MagickImage(File.ReadAllBytes(file));
                    image.Quality = (uint)numericUpDown1.Value;
                    if (checkBox1.Checked)
                    {
                        image.Settings.SetDefine(MagickFormat.WebP, "lossless", true);
                    }

                    // 元のファイルと同じ場所の Optimized フォルダに上書きせずに書き出す
                    string folder = Path.Combine(Path.GetDirectoryName(file), "Optimized");
                    Directory.CreateDirectory(folder);
                    string name = Path.GetFileNameWithoutExtension(file);
                    string output = Path.Combine(folder, name + Path.GetExtension(file));
                    for (int i = 1; File.Exists(output); i++)
                    {
                        output = Path.Combine(folder, name + "_" + i.ToString("0") + Path.GetExtension(file));
                    }
                    image.Write(output, Format);
                    item.SubItems[2].Text = Form9.getFileSize(new FileInfo(output).Length);
                }
                catch (Exception ex)
                {
                    item.SubItems[2].Text = ex.Message;
                }
                listView1.Refresh();
            }
        }
    }
}
