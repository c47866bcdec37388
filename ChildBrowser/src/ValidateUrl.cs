namespace ChildBrowser
{
    /// <summary>
    /// Проверка адреса службой контроля: возвращает код ее ответа.
    /// </summary>
    class ValidateUrl
    {
        // Нет соединения со службой
        public const int NoConnection = 140;

        private readonly string sRequest;

        public ValidateUrl(string request)
        {
            sRequest = request;
        }

        /// Выполнить запрос; bEscape - передать разделители "\" как %5C
        public int ValidateRequestUrl(bool bEscape)
        {
            string sUrl = bEscape ? sRequest.Replace("\\", "%5C") : sRequest;
            string sResponce = new WebChildRequest().GetStrResponce(sUrl);
            int iStatus;
            return int.TryParse(sResponce.Trim(), out iStatus) ? iStatus : NoConnection;
        }
    }
}
