/*
 * Checks the installer and notification view models with the test class itself as every
 * dependency, recording published statistics, the saved update pair and the restart count in
 * fields. xUnit makes a new instance for each test, so that state starts empty each time. Each
 * Installer() call builds a separate view model, which lets the tests check what one instance
 * stores and what the next one reads.
 */
using System;
using System.Collections.Generic;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Routing;
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities.Events;
using DeepL.Utilities.Url;
using DeepL.ViewModels.HiddenMenu.Display;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.Installer;
using Xunit;

namespace Tests
{
    public class ViewModelTests : IRouter, IUrlRootsConfig, IHiddenMenuAvailable, IAppConfigurationHandling, IEventPublisher, IAutoRunRepository, IRestart
    {
        readonly List<object> published = new();
        (Version, Version) updatedVersions;
        Url betaChannelUrl;
        int restarts;

        /// <summary>
        /// Built on each read, so a test can set betaChannelUrl before it creates the view model.
        /// </summary>
        public Routes Routes => new Routes { BetaChannelUrl = betaChannelUrl, DownloadUrl = new Url("download"), FeedbackUrl = new Url("feedback?a=b") };
        public bool IsHiddenMenuAvailable { get; set; }
        public bool IsZeroInstall => true;
        public bool IsAutorunEnabled { get; set; }
        public IObservable<bool> ObserveIsAutorunEnabled => null;
        public bool IsAutorunEnabledBusy => false;
        public IObservable<bool> ObserveIsAutorunEnabledBusy => null;

        public Authentication ToAuthentication() => Authentication.Basic;

        /// <summary>
        /// Explicit implementations are reached only through the interface.
        /// </summary>
        void IAppConfigurationHandling.SaveUpdatedVersion(Version from, Version to) => updatedVersions = (from, to);

        public (Version From, Version To) GetAndClearUpdatedVersions()
        {
            var versions = updatedVersions;
            updatedVersions = default;
            return versions;
        }

        void IEventPublisher.Publish(object statistic) => published.Add(statistic);

        void IRestart.Restart() => restarts++;

        /// <summary>
        /// An omitted repository defaults to a Lazy over this instance.
        /// </summary>
        InstallerViewModel Installer(Lazy<IAutoRunRepository> autoRunRepository = null) => new InstallerViewModel(this, autoRunRepository ?? new Lazy<IAutoRunRepository>(this), this, this, this, this);

        /// <summary>
        /// The beta URL with no authentication is expected only when the hidden menu is available
        /// and a beta route exists; otherwise the download route is expected with Basic from
        /// ToAuthentication.
        /// </summary>
        [Theory]
        [InlineData(true, "beta", "beta None")]
        [InlineData(false, "beta", "download Basic")]
        [InlineData(true, null, "download Basic")]
        public void BetaChannelOnlyWithHiddenMenuAndBetaRoute(bool hiddenMenu, string beta, string expected)
        {
            IsHiddenMenuAvailable = hiddenMenu;
            betaChannelUrl = beta == null ? null : new Url(beta);
            var installer = Installer();
            Assert.Equal(expected, $"{installer.UpdateUrl} {installer.UpdateUrlAuthentication}");
        }

        [Fact]
        public void UninstallUrlIsFeedbackRouteWithReason()
        {
            // The feedback route already contains "?", so the reason is joined with "&".
            Assert.Equal("feedback?a=b&reason=deinstall", Installer().UninstallUrl.ToString());
        }

        [Fact]
        public void UpdateStoredByOnIsUpdatedToIsReportedOnceByTheNextInstance()
        {
            var from = new Version(1, 0);
            var to = new Version(2, 0);
            // With no from version, the next instance reports no update.
            Installer().OnIsUpdatedTo(null, to);
            Assert.False(Installer().WasUpdated);
            Installer().OnIsUpdatedTo(from, to);
            // Storing the update publishes nothing by itself.
            Assert.Empty(published);
            var next = Installer();
            Assert.Equal((true, from, to), (next.WasUpdated, next.WasUpdatedFromVersion, next.WasUpdatedToVersion));
            // The instance after that sees no update, and the statistic appears exactly once;
            // record equality lets UpdateStatistic be compared by value.
            Assert.False(Installer().WasUpdated);
            Assert.Equal(new object[] { new UpdateStatistic(from, to) }, published);
        }

        [Fact]
        public void SendUninstallStatisticPublishesIt()
        {
            Installer().SendUninstallStatistic();
            Assert.IsType<UninstalledStatistic>(Assert.Single(published));
        }

        [Fact]
        public void IsZeroInstallResolvesRepositoryOnFirstRead()
        {
            var autoRunRepository = new Lazy<IAutoRunRepository>(() => this);
            var installer = Installer(autoRunRepository);
            // Constructing the view model does not resolve the repository, but reading
            // IsZeroInstall does.
            Assert.False(autoRunRepository.IsValueCreated);
            Assert.True(installer.IsZeroInstall);
            Assert.True(autoRunRepository.IsValueCreated);
        }

        [Fact]
        public void NotificationShowsVersionAndRestartsOnlyOnCommand()
        {
            var notification = new NewVersionNotificationViewModel(this, "2.0");
            Assert.Contains("2.0", notification.Text);
            // Building the notification must not restart anything, and only executing the command
            // does.
            Assert.Equal(0, restarts);
            notification.Restart.Execute(null);
            Assert.Equal(1, restarts);
        }
    }
}
