/*
 * Builds a query string for subclasses, escaping each name and value and joining the pairs with
 * "&".
 */
using System;

namespace DeepL.Utilities.Url
{
    public abstract class UrlQuery
    {
        string query = "";

        protected void AddParameter(string name, string value)
        {
            query += (query == "" ? "" : "&") + Uri.EscapeDataString(name) + "=" + Uri.EscapeDataString(value);
        }

        public override string ToString()
        {
            return query;
        }
    }
}
