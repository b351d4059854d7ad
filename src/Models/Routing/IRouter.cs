/*
 * Exposes the Routes object that holds the application's known URLs.
 */
namespace DeepL.Models.Routing
{
    public interface IRouter
    {
        Routes Routes { get; }
    }
}
