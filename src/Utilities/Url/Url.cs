/*
 * Wraps an address string, and appending a query returns a new Url while leaving this one
 * unchanged.
 */
namespace DeepL.Utilities.Url
{
    public class Url : IUrl
    {
        readonly string address;

        public Url(string address)
        {
            this.address = address;
        }

        public Url AppendQuery(UrlQuery query)
        {
            // "feedback?a=b" gets "&" as its separator, while "download" gets "?".
            return new Url(address + (address.Contains('?') ? "&" : "?") + query);
        }

        public override string ToString()
        {
            return address;
        }
    }
}
