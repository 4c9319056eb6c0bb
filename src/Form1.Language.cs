/*
 * Loads the interface text from an INI-style language file and keeps some user choices in sync
 * with the form. Language_Section scans the file line by line, remembers the most recent bracketed
 * header, and returns the key=value lines found under the requested one. Language_Set splits the
 * [Message] lines into parallel key and text arrays on Class1, which other handlers search by
 * index. It then calls Language_Relabel, which uses reflection to find controls by field name and
 * sets one of their properties. The other handlers copy check-box states into Class1 flags, enable
 * paste only when the clipboard holds files, and pass dropped files to Add_Files.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;
using System.Text;

namespace Image_to_WebP_and_AVIF_Converter
{
    public partial class Form1
    {
        #region Language Setting Processing
        /// <summary>
        /// Reads Language\&lt;name&gt;.ini in the current directory: the [Message] section fills
        /// Class1.Message and Msg_String ("MsgN=text"), and the [Form1.Designer] section relabels
        /// this form. A missing file leaves Message as it was.
        /// </summary>
        private void Language_Set(string Language)
        {
            string[] lines = Language_Section(Language, "[Message]");
            if (lines == null)
            {
                return;
            }
            // Both arrays are built from the same lines in the same order, so index i in Message
            // matches index i in Msg_String. For example, "Msg1 = Add files" gives the key "Msg1"
            // and the text "Add files".
            Class1.Message = lines.Select(line => line.Substring(0, line.IndexOf('=')).Trim()).ToArray();
            Class1.Msg_String = lines.Select(line => line.Substring(line.IndexOf('=') + 1).Trim()).ToArray();
            Language_Relabel(this, Language);
        }

        /// <summary>
        /// The "key=value" lines of one section of Language\&lt;name&gt;.ini, or null when the file
        /// does not exist.
        /// </summary>
        internal static string[] Language_Section(string Language, string section)
        {
            // The path is built from the process's current directory, so changing that directory
            // changes which file is read.
            string lang_file = Directory.GetCurrentDirectory() + @"\Language\" + Language + ".ini";
            if (File.Exists(lang_file) == false)
            {
                return null;
            }
            List<string> lines = new List<string>();
            string parent = "";
            foreach (string text in File.ReadAllLines(lang_file, Encoding.GetEncoding("UTF-8")))
            {
                // Header lines are not trimmed, so "[Message] " with a trailing space does not end
                // with "]" and counts as an ordinary line.
                if (text.StartsWith("[") && text.EndsWith("]"))
                {
                    parent = text;
                }
                else if (parent == section && text.IndexOf('=') > 0)
                {
                    lines.Add(text);
                }
            }
            return lines.ToArray();
        }

        /// <summary>
        /// Relabels a form from the [&lt;Name&gt;.Designer] section: each "name.Property=value" line
        /// sets that property of the form's control, item or column of that name, or of the form.
        /// </summary>
        internal static void Language_Relabel(Form form, string Language)
        {
            foreach (string line in Language_Section(Language, "[" + form.Name + ".Designer]") ?? new string[0])
            {
                string[] name = line.Substring(0, line.IndexOf('=')).Trim().Split('.');
                object target = name[0] == form.Name ? form : null;
                // Private fields of base classes are not returned by GetField on a derived type,
                // so the loop walks up each base type, stopping before Form.
                for (Type type = form.GetType(); target == null && type != typeof(Form); type = type.BaseType)
                {
                    target = type.GetField(name[0], BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)?.GetValue(form);
                }
                if (target != null && name.Length > 1)
                {
                    // Only the first two dotted parts are used, so "button1.Text=Start" sets
                    // button1.Text to "Start". Unknown properties are skipped, and the value is
                    // always a string.
                    target.GetType().GetProperty(name[1])?.SetValue(target, line.Substring(line.IndexOf('=') + 1).Trim());
                }
            }
        }
        #endregion

        //出力形式のチェックを設定に反映する(終了時に保存される)
        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox box = (CheckBox)sender;
            // Only these eleven box names change a flag; any other sender changes nothing.
            switch (box.Name)
            {
                case "checkBox1": Class1.WebP = box.Checked; break;
                case "checkBox2": Class1.AVIF = box.Checked; break;
                case "checkBox3": Class1.JPEG2000 = box.Checked; break;
                case "checkBox4": Class1.JPEGXL = box.Checked; break;
                case "checkBox5": Class1.PSD = box.Checked; break;
                case "checkBox6": Class1.JPEG = box.Checked; break;
                case "checkBox7": Class1.BMP = box.Checked; break;
                case "checkBox8": Class1.GIF = box.Checked; break;
                case "checkBox9": Class1.PNG = box.Checked; break;
                case "checkBox10": Class1.TIFF = box.Checked; break;
                case "checkBox11": Class1.TGA = box.Checked; break;
            }
        }

        //クリップボードにファイルがある時だけ貼り付けを使えるようにする
        private void toolStripMenuItem3_DropDownOpening(object sender, EventArgs e)
        {
            toolStripMenuItem27.Enabled = Clipboard.ContainsFileDropList();
        }

        //---- Drop files onto the list ----
        private void dataGridView1_DragDrop(object sender, DragEventArgs e)
        {
            StringCollection filelist = new StringCollection();
            // Dropped files arrive as a string array of paths, which is copied into a
            // StringCollection so drops and clipboard pastes both go through Add_Files.
            filelist.AddRange((string[])e.Data.GetData(DataFormats.FileDrop));
            Add_Files(filelist);
        }
    }
}
