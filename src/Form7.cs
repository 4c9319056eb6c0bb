using System.Text.RegularExpressions;

namespace Image_to_WebP_and_AVIF_Converter
{
    /// <summary>
    /// Renames the files of one folder whose names match a wildcard pattern (* any run of
    /// characters, ? one character) after a new pattern whose wildcards take, in order, what the
    /// wildcards of the first pattern matched.
    /// </summary>
    public partial class Form7 : Form
    {
        public Form7()
        {
            InitializeComponent();
        }

        private void Form7_Load(object sender, EventArgs e)
        {
            Form1.Language_Relabel(this, Class1.Language);
            textBox1.Text = Class1.Output_folder;
        }

        //フォルダの選択(出力先フォルダから開く)
        private void button1_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                fbd.SelectedPath = Class1.Output_folder;
                if (fbd.ShowDialog(this) == DialogResult.OK)
                {
                    textBox1.Text = fbd.SelectedPath;
                }
            }
        }

        /// <summary>
        /// Lists the files of the folder that match the name to find, each with its new name
        /// (empty while the wildcards of the two patterns do not pair up).
        /// </summary>
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            listView1.Items.Clear();
            if (textBox2.Text == "" || Directory.Exists(textBox1.Text) == false)
            {
                return;
            }
            //「*」は任意の文字列、「?」は1文字としてグループに取り出す
            Regex find = new Regex("^" + Regex.Escape(textBox2.Text).Replace(@"\*", "(.*)").Replace(@"\?", "(.)") + "$", RegexOptions.IgnoreCase);
            foreach (string path in Directory.GetFiles(textBox1.Text))
            {
                Match m = find.Match(Path.GetFileName(path));
                if (m.Success)
                {
                    //新しい名前のワイルドカードを順にグループの文字列で埋める
                    int g = 0;
                    string name = Paired() ? Regex.Replace(textBox3.Text, @"[*?]", w => m.Groups[++g].Value) : "";
                    listView1.Items.Add(Path.GetFileName(path)).SubItems.Add(name);
                }
            }
        }

        //二つのパターンのワイルドカードが同じ順に並んでいるか
        private bool Paired()
        {
            return Regex.Replace(textBox2.Text, @"[^*?]", "") == Regex.Replace(textBox3.Text, @"[^*?]", "");
        }

        /// <summary>
        /// Renames the listed files. Unpaired wildcards rename nothing; a file whose new name
        /// already exists keeps its name, with a message.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            int n = Array.IndexOf(Class1.Message, "Msg19");
            string Msg19 = (n != -1) ? Class1.Msg_String[n] : "Error";
            n = Array.IndexOf(Class1.Message, "Msg150");
            string Msg150 = (n != -1) ? Class1.Msg_String[n] : "The new name must have the wildcards (* and ?) of the name to find, in the same order.";
            n = Array.IndexOf(Class1.Message, "Msg151");
            string Msg151 = (n != -1) ? Class1.Msg_String[n] : "Not renamed, a file with the new name already exists:";

            if (Paired() == false)
            {
                MessageBox.Show(Msg150, Msg19, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                foreach (ListViewItem item in listView1.Items)
                {
                    string newPath = Path.Combine(textBox1.Text, item.SubItems[1].Text);
                    if (File.Exists(newPath))
                    {
                        MessageBox.Show(Msg151 + " " + item.SubItems[1].Text, Msg19, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        continue;
                    }
                    File.Move(Path.Combine(textBox1.Text, item.Text), newPath);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Msg19);
            }
            //名前を変更した後のフォルダを表示し直す
            textBox_TextChanged(sender, e);
        }
    }
}
