/*
 * Declares a single call that yields the Authentication mode for URLs.
 */
using DeepL.Utilities.Url;

namespace DeepL.Models.Routing
{
    public interface IUrlRootsConfig
    {
        Authentication ToAuthentication();
    }
}
