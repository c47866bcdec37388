/*
 * Gives the main window its button images, colors and fonts. The path constructor reads skin.ini
 * once into dSettings. Each property then looks up its own key or image file there, and falls back
 * to a system color, the default control font or a blank image. The parameterless constructor
 * leaves sSkinPath null and dSettings empty, so every property returns its fallback.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ThemeManager
{
    /// <summary>
    /// Оформление окна: стандартное или из папки шкурки. Шкурка - папка с файлом skin.ini
    /// (строки "имя=значение": цвета и шрифты) и рисунками кнопок (Back.png, Forward.png, ...).
    /// Чего нет в шкурке, берется из стандартного оформления.
    /// </summary>
    public class SkinManager
    {
        public const string SettingsFile = "skin.ini";

        private readonly string sSkinPath;
        private readonly Dictionary<string, string> dSettings = new Dictionary<string, string>();

        public SkinManager()
        {
        }

        public SkinManager(string path)
        {
            sSkinPath = path;
            string sFile = Path.Combine(path, SettingsFile);
            if (!File.Exists(sFile)) return;
            // Only the first '=' splits a line, so a value may itself contain '='. Lines with no
            // '=' or starting with '=' are skipped. A key that repeats keeps its last value.
            foreach (string line in File.ReadAllLines(sFile))
            {
                int index = line.IndexOf('=');
                if (index > 0) dSettings[line.Substring(0, index).Trim()] = line.Substring(index + 1).Trim();
            }
        }

        public Image ToolStripItemIconBack { get { return GetIcon("Back"); } }
        public Image ToolStripItemIconForward { get { return GetIcon("Forward"); } }
        public Image ToolStripItemIconRefresh { get { return GetIcon("Refresh"); } }
        public Image ToolStripItemIconStop { get { return GetIcon("Stop"); } }
        public Image ToolStripItemIconFamily { get { return GetIcon("Family"); } }
        public Image ToolStripItemIconHome { get { return GetIcon("Home"); } }
        public Image ToolStripItemIconPrivateCabinet { get { return GetIcon("PrivateCabinet"); } }
        public Image ToolStripItemIconMove { get { return GetIcon("Move"); } }
        public Image ToolStripItemIconSearch { get { return GetIcon("Search"); } }

        public Color ToolStripBackColor { get { return GetColor("ToolStripBackColor", SystemColors.Control); } }
        public Color MenuStripForeColor { get { return GetColor("MenuStripForeColor", SystemColors.ControlText); } }
        public Color MainWindowBackColor { get { return GetColor("MainWindowBackColor", SystemColors.Control); } }
        public Color AddressTextBoxForeColor { get { return GetColor("AddressTextBoxForeColor", SystemColors.WindowText); } }
        public Color StatusStripBackColor { get { return GetColor("StatusStripBackColor", SystemColors.Control); } }

        public Font MenuStripFont { get { return GetFont("MenuStripFont"); } }
        public Font AddressTextBoxFont { get { return GetFont("AddressTextBoxFont"); } }
        public Font StatusStripFont { get { return GetFont("StatusStripFont"); } }

        // Рисунок кнопки из шкурки, иначе пустая заготовка
        private Image GetIcon(string sName)
        {
            // With no skin folder or no "<name>.png" in it, a blank 32×32 bitmap is returned. Each
            // property read creates a new Image object.
            string sFile = sSkinPath == null ? null : Path.Combine(sSkinPath, sName + ".png");
            if (sFile != null && File.Exists(sFile)) return Image.FromFile(sFile);
            return new Bitmap(32, 32);
        }

        // Цвет: имя (Navy) или #RRGGBB
        private Color GetColor(string sKey, Color defaultColor)
        {
            string sValue;
            // ColorTranslator.FromHtml takes a color name such as "Navy" or an HTML form such as
            // "#1E90FF".
            return dSettings.TryGetValue(sKey, out sValue) ? ColorTranslator.FromHtml(sValue) : defaultColor;
        }

        // Шрифт: "Имя, размер"
        private Font GetFont(string sKey)
        {
            string sValue;
            if (!dSettings.TryGetValue(sKey, out sValue)) return Control.DefaultFont;
            // The invariant string "Tahoma, 9pt" gives a 9-point Tahoma font; a missing key gives
            // Control.DefaultFont.
            return (Font)new FontConverter().ConvertFromInvariantString(sValue);
        }
    }
}
