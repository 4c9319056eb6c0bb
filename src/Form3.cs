using System;
using System.IO;
using System.Windows.Forms;

namespace Image_to_WebP_and_AVIF_Converter
{
    /// <summary>
    /// Copies the images of the last conversion (Class1.Converted_files) to a folder the user
    /// picks. Existing files there are never overwritten.
    /// </summary>
    public partial class Form3 : Form
    {
        public Form3()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists the converted files, all checked: the name, and the stored path used for copying.
        /// </summary>
        private void Form3_Load(object sender, EventArgs e)
        {
            Form1.Language_Relabel(this, Class1.Language);

            //前回変換したファイル(0..Converted_Count)をすべてチェックして並べる
            for (int i = 0; i <= Class1.Converted_Count; i++)
            {
                ListViewItem item = listView1.Items.Add(Path.GetFileName(Class1.Converted_files[i]));
                item.SubItems.Add(Class1.Converted_files[i]);
                item.Checked = true;
            }
        }

        /// <summary>
        /// Picks the destination folder, starting at the output folder.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            int n = Array.IndexOf(Class1.Message, "Msg130");
            string Msg130 = (n != -1) ? Class1.Msg_String[n] : "Select the folder to copy the images to.";

            using FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.SelectedPath = Class1.Output_folder;
            fbd.Description = Msg130;
            if (fbd.ShowDialog(this) == DialogResult.OK)
            {
                textBox1.Text = fbd.SelectedPath;
            }
        }

        /// <summary>
        /// Copies the checked files into the folder of textBox1 and logs each copy or failure.
        /// A folder that does not exist is refused, as the conversion refuses one.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            int n = Array.IndexOf(Class1.Message, "Msg6");
            string Msg6 = (n != -1) ? Class1.Msg_String[n] : "Output folder error";
            n = Array.IndexOf(Class1.Message, "Msg7");
            string Msg7 = (n != -1) ? Class1.Msg_String[n] : "The specified output destination folder was not found.";
            n = Array.IndexOf(Class1.Message, "Msg8");
            string Msg8 = (n != -1) ? Class1.Msg_String[n] : "Please select a valid destination folder.";
            n = Array.IndexOf(Class1.Message, "Msg131");
            string Msg131 = (n != -1) ? Class1.Msg_String[n] : ">>> Copied >>>";
            n = Array.IndexOf(Class1.Message, "Msg132");
            string Msg132 = (n != -1) ? Class1.Msg_String[n] : "Copy failed:";

            if (!Directory.Exists(textBox1.Text))
            {
                _ = MessageBox.Show(Msg7 + Environment.NewLine + Msg8, Msg6, MessageBoxButtons.OK, MessageBoxIcon.Error);
                _ = textBox1.Focus();
                return;
            }

            foreach (ListViewItem item in listView1.CheckedItems)
            {
                string file = item.SubItems[1].Text;
                try
                {
                    //同じ名前があれば変換と同じく _1, _2... を付ける(上書きしない)
                    string copy = Path.Combine(textBox1.Text, Path.GetFileName(file));
                    int suffix = 0;
                    while (File.Exists(copy))
                    {
                        suffix += 1;
                        copy = Path.Combine(textBox1.Text, Path.GetFileNameWithoutExtension(file) + "_" + suffix.ToString("0") + Path.GetExtension(file));
                    }
                    File.Copy(file, copy);
                    richTextBox1.AppendText(file + " " + Msg131 + " " + copy + Environment.NewLine);
                }
                catch (Exception ex)
                {
                    richTextBox1.AppendText(Msg132 + " " + file + " " + ex.Message + Environment.NewLine);
                }
            }
        }
    }
}
