/*
 * Declares an empty marker interface that Url implements.
 */
namespace DeepL.Utilities.Url
{
    public interface IUrl
    {
    }
}
