using System.Windows.Forms;

namespace ChildBrowser
{
    /// <summary>
    /// Извещение о новой версии на сервере обновлений.
    /// </summary>
    public partial class CrestUpdate : Form
    {
        public CrestUpdate()
        {
            InitializeComponent();
        }
    }
}
