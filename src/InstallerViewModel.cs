/*
 * Works out the installer-facing state once, at construction: it picks the update URL and its
 * authentication, adds a deinstall reason to the feedback URL used for uninstalls, and reads the
 * stored update versions, publishing an update statistic when both are set. OnIsUpdatedTo saves a
 * version pair through the same configuration handler, for GetAndClearUpdatedVersions to return
 * later. The auto-run repository is lazy, so it is first resolved when IsZeroInstall is read.
 */
using System;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Routing;
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities.Events;
using DeepL.Utilities.Url;
using DeepL.ViewModels.HiddenMenu.Display;

namespace DeepL.ViewModels.Installer
{
    class InstallerViewModel : IInstallerViewModel
    {
        readonly Lazy<IAutoRunRepository> autoRunRepository;
        readonly IEventPublisher eventPublisher;
        readonly IAppConfigurationHandling appConfigurationHandling;

        public bool IsZeroInstall => autoRunRepository.Value.IsZeroInstall;

        public IUrl UpdateUrl { get; }

        public Authentication UpdateUrlAuthentication { get; }

        public Url UninstallUrl { get; }

        /// <summary>
        /// False if either stored version is null, so a half-saved pair counts as no update.
        /// </summary>
        public bool WasUpdated => WasUpdatedToVersion != null && WasUpdatedFromVersion != null;

        public Version WasUpdatedFromVersion { get; }

        public Version WasUpdatedToVersion { get; }

        public string[] ContextMenuSupportedFileExtensions { get; } = { ".docx", ".pptx", ".pdf" };

        public InstallerViewModel(IRouter router, Lazy<IAutoRunRepository> autoRunRepository, IUrlRootsConfig urlRootsConfig, IHiddenMenuAvailable hiddenMenuAvailable,
            IAppConfigurationHandling appConfigurationHandling, IEventPublisher eventPublisher)
        {
            this.autoRunRepository = autoRunRepository;
            this.eventPublisher = eventPublisher;
            this.appConfigurationHandling = appConfigurationHandling;

            // The beta channel is used only when the hidden menu is available and a beta URL
            // exists, and it goes unauthenticated; otherwise the download URL uses the URL roots
            // config's authentication.
            if (hiddenMenuAvailable.IsHiddenMenuAvailable && router.Routes.BetaChannelUrl != null)
            {
                UpdateUrl = router.Routes.BetaChannelUrl;
                UpdateUrlAuthentication = Authentication.None;
            }
            else
            {
                UpdateUrl = router.Routes.DownloadUrl;
                UpdateUrlAuthentication = urlRootsConfig.ToAuthentication();
            }

            // The feedback URL gains the query parameter reason with value deinstall.
            UninstallUrl = router.Routes.FeedbackUrl.AppendQuery(new FeedbackQuery());

            (WasUpdatedFromVersion, WasUpdatedToVersion) = this.appConfigurationHandling.GetAndClearUpdatedVersions();
            if (WasUpdated)
            {
                eventPublisher.Publish(new UpdateStatistic(WasUpdatedFromVersion, WasUpdatedToVersion));
            }
        }

        public void SendUninstallStatistic()
        {
            eventPublisher.Publish(new UninstalledStatistic());
        }

        public void OnIsUpdatedTo(Version from, Version to)
        {
            appConfigurationHandling.SaveUpdatedVersion(from, to);
        }

        sealed class FeedbackQuery : UrlQuery
        {
            public FeedbackQuery()
            {
                AddParameter("reason", "deinstall");
            }
        }
    }
}
