/*
 * Groups the beta channel, download and feedback URLs, each settable only at initialization.
 */
using DeepL.Utilities.Url;

namespace DeepL.Models.Routing
{
    public class Routes
    {
        public Url BetaChannelUrl { get; init; }

        public Url DownloadUrl { get; init; }

        public Url FeedbackUrl { get; init; }
    }
}
