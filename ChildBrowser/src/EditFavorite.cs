/*
 * Loads bookmarks from a file named by registry values, shows each one as a row of a checked list,
 * and on Delete removes the checked rows and rewrites the file. Rows are added one per line of
 * lItems in the same order, so a list index is also an lItems index, and deleting relies on that.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace ChildBrowser
{
    /// <summary>
    /// Управление закладками: файл {targetdir}{chuid, иначе uid}.fvt, строки "адрес!название".
    /// </summary>
    public partial class EditFavorite : Form
    {
        private readonly string sFavoriteFile;
        private readonly List<string> lItems = new List<string>();

        public EditFavorite()
        {
            InitializeComponent();
            Register.Register objRegister = new Register.Register();
            string strChuid = (string)objRegister.GetRegisterValue("chuid");
            // When "chuid" is missing or empty, the file falls back to the "uid" value.
            if (string.IsNullOrEmpty(strChuid)) strChuid = (string)objRegister.GetRegisterValue("uid");
            sFavoriteFile = string.Format("{0}{1}.fvt", (string)objRegister.GetRegisterValue("targetdir"), strChuid);
            if (File.Exists(sFavoriteFile)) lItems.AddRange(File.ReadAllLines(sFavoriteFile));
            FillList();
        }

        private void FillList()
        {
            ListFavorites.Items.Clear();
            foreach (string sItem in lItems)
            {
                string[] arrItem = sItem.Split('!');
                ListFavorites.Items.Add(arrItem.Length > 1 ? arrItem[1] + " - " + arrItem[0] : sItem);
            }
        }

        private void ButtonDelete_Click(object sender, EventArgs e)
        {
            // Checked indices are removed from the highest down, so removing one never shifts the
            // positions of those still to be removed.
            for (int i = ListFavorites.CheckedIndices.Count - 1; i >= 0; i--)
            {
                lItems.RemoveAt(ListFavorites.CheckedIndices[i]);
            }
            File.WriteAllLines(sFavoriteFile, lItems);
            FillList();
        }
    }
}
