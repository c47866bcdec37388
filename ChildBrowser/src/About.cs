using System.Windows.Forms;

namespace ChildBrowser
{
    /// <summary>
    /// О программе: название, версия и режим работы.
    /// </summary>
    public partial class About : Form
    {
        public About(bool parentMode)
        {
            InitializeComponent();
            LabelVersion.Text = "Версия " + typeof(About).Assembly.GetName().Version;
            LabelMode.Text = parentMode ? "Режим работы: родительский" : "Режим работы: детский";
        }
    }
}
