using System.Text.RegularExpressions;

namespace ChildBrowser
{
    /// <summary>
    /// Состояние регистрации браузера по идентификатору "uid" в реестре.
    /// </summary>
    class CheckStation
    {
        private readonly string sUid = (string)new Register.Register().GetRegisterValue("uid");

        /// Первый запуск: идентификатор браузера не записан
        public bool IsFirstStart
        {
            get { return string.IsNullOrEmpty(sUid); }
        }

        /// Идентификатор записан, но не имеет вида, который выдает сайт (64 символа)
        public bool IsDamageUid
        {
            get { return !IsFirstStart && !Regex.IsMatch(sUid, "^[0-9a-zA-Z]{64}$"); }
        }
    }
}
