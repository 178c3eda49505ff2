namespace EPOD
{
    using System;
    using System.Text;

    internal static class ExceptionExtensions
    {
        /// <summary>
        /// Message, type and stack trace of the exception and of each inner one, outermost first.
        /// </summary>
        public static string GetFull(this Exception ex)
        {
            var text = new StringBuilder();

            for (var e = ex; e != null; e = e.InnerException)
            {
                text.AppendLine(String.Format("{0}: {1}", e.GetType().FullName, e.Message));
                text.AppendLine(e.StackTrace);
            }

            return text.ToString();
        }
    }
}
