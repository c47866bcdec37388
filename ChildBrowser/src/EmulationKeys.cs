using System.Windows.Forms;

namespace ChildBrowser
{
    /// <summary>
    /// Команды меню "Правка": посылают сочетание клавиш элементу, у которого фокус.
    /// </summary>
    class EmulationKeys
    {
        public void Press_CTRL_A() { SendKeys.Send("^a"); }

        public void Press_CTRL_C() { SendKeys.Send("^c"); }

        public void Press_CTRL_F() { SendKeys.Send("^f"); }

        public void Press_CTRL_V() { SendKeys.Send("^v"); }

        public void Press_CTRL_X() { SendKeys.Send("^x"); }

        public void Press_CTRL_Y() { SendKeys.Send("^y"); }

        public void Press_CTRL_Z() { SendKeys.Send("^z"); }
    }
}
