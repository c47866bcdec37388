using System;
using System.IO;
using System.Windows.Forms;

namespace ChildBrowser
{
    /// <summary>
    /// Выбор шкурки из папки Skins программы; выбор хранится в реестре ("skin").
    /// </summary>
    public partial class Skins : Form
    {
        /// Папка выбранной шкурки; пустая строка, если выбор отменен
        public string SkinPath = string.Empty;

        private readonly string sSkinsDir = Path.Combine(Application.StartupPath, "Skins");

        public Skins()
        {
            InitializeComponent();
            if (!Directory.Exists(sSkinsDir)) return;
            foreach (string sDir in Directory.GetDirectories(sSkinsDir))
            {
                ListBoxSkins.Items.Add(Path.GetFileName(sDir));
            }
        }

        private void ButtonOk_Click(object sender, EventArgs e)
        {
            if (ListBoxSkins.SelectedItem == null) return;
            SkinPath = Path.Combine(sSkinsDir, (string)ListBoxSkins.SelectedItem);
            new Register.Register().SetRegisterValue("skin", SkinPath);
            DialogResult = DialogResult.OK;
        }
    }
}
