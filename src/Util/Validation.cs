using System;

namespace Privenex.Util
{
    public static class Validation
    {
        /// <summary>
        /// True when the text is a date in the current culture; empty text is not.
        /// </summary>
        public static bool isValidDateTime(this string texto)
        {
            DateTime fecha;
            return DateTime.TryParse(texto, out fecha);
        }
    }
}
