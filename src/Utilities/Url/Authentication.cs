/*
 * Names the two authentication modes a URL can be paired with.
 */
namespace DeepL.Utilities.Url
{
    public enum Authentication
    {
        None,
        Basic
    }
}
