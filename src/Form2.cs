using ImageMagick;

namespace Image_to_WebP_and_AVIF_Converter
{
    /// <summary>
    /// Lists the files written by the last conversion (Class1.Converted_files) with their format
    /// folder and file size, and previews the selected one. Form1 opens it after a conversion and
    /// from "Get file size".
    /// </summary>
    public partial class Form2 : Form
    {
        public Form2()
        {
            InitializeComponent();
        }

        private void Form2_Load(object sender, EventArgs e)
        {
            Form1.Language_Relabel(this, Class1.Language);

            // 保存されたパスは "出力フォルダ\形式フォルダ\ファイル名" の形
            for (int i = 0; i <= Class1.Converted_Count; i++)
            {
                string[] parts = Class1.Converted_files[i].Split('\\', '/');
                ListViewItem item = listView1.Items.Add(parts[parts.Length - 1]);
                item.SubItems.Add(parts[parts.Length - 2]);
                item.SubItems.Add(Form9.getFileSize(new FileInfo(Class1.Converted_files[i]).Length));
                item.Tag = Class1.Converted_files[i];
            }
        }

        /// <summary>
        /// Shows the selected file fitted to the picture box. The file is read through managed IO,
        /// because the stored path may contain "\" that only MONO_IOMAP maps.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count == 0)
            {
                return;
            }
            try
            {
                using (MagickImage image = new MagickImage(File.ReadAllBytes((string)listView1.SelectedItems[0].Tag)))
                {
                    image.Resize((uint)pictureBox1.Width, (uint)pictureBox1.Height);
                    pictureBox1.Image = image.ToBitmap();
                }
            }
            catch (Exception ex)
            {
                int n = Array.IndexOf(Class1.Message, "Msg19");
                MessageBox.Show(ex.Message, (n != -1) ? Class1.Msg_String[n] : "Error");
            }
        }
    }
}
