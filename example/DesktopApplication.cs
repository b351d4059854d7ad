/*
 * Supplies one in-memory object for every service the installer and notification view models take:
 * fixed routes, no hidden menu, no authentication, autorun flags, an update-version slot, and
 * console output for statistics and restarts. The saved update pair lives only in a field, so it
 * carries from one view model instance to the next within a process but not across runs.
 */
using System;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Routing;
using DeepL.Utilities.Events;
using DeepL.Utilities.Url;
using DeepL.ViewModels.HiddenMenu.Display;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.Installer;

namespace Example
{
    // Stand-in for the desktop application, which hands in its services.
    class DesktopApplication : IRouter, IUrlRootsConfig, IHiddenMenuAvailable, IAppConfigurationHandling, IEventPublisher, IAutoRunRepository, IRestart
    {
        (Version, Version) updatedVersions;

        /// <summary>
        /// No BetaChannelUrl is set, so that route stays null.
        /// </summary>
        public Routes Routes { get; } = new Routes { DownloadUrl = new Url("https://example.com/download"), FeedbackUrl = new Url("https://example.com/feedback") };
        public bool IsHiddenMenuAvailable => false;
        public bool IsZeroInstall => false;
        public bool IsAutorunEnabled { get; set; }
        public IObservable<bool> ObserveIsAutorunEnabled => null;
        public bool IsAutorunEnabledBusy => false;
        public IObservable<bool> ObserveIsAutorunEnabledBusy => null;

        public Authentication ToAuthentication() => Authentication.None;

        public void SaveUpdatedVersion(Version from, Version to) => updatedVersions = (from, to);

        public (Version From, Version To) GetAndClearUpdatedVersions()
        {
            // Reads and then resets to (null, null), so only the first caller after a save sees
            // the pair.
            var versions = updatedVersions;
            updatedVersions = default;
            return versions;
        }

        public void Publish(object statistic) => Console.WriteLine($"Published {statistic}");

        public void Restart() => Console.WriteLine("Restarting");
    }
}
