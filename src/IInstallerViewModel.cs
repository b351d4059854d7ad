/*
 * Contract for installer state: update and uninstall URLs, update and uninstall statistics, saving
 * an update's version pair, and the file extensions offered in the context menu.
 */
using System;
using DeepL.Utilities.Url;

namespace DeepL.ViewModels.Installer
{
    public interface IInstallerViewModel
    {
        bool IsZeroInstall { get; }

        IUrl UpdateUrl { get; }

        Authentication UpdateUrlAuthentication { get; }

        Url UninstallUrl { get; }

        void SendUninstallStatistic();

        void OnIsUpdatedTo(Version from, Version to);

        bool WasUpdated { get; }

        Version WasUpdatedFromVersion { get; }

        Version WasUpdatedToVersion { get; }

        string[] ContextMenuSupportedFileExtensions { get; }
    }
}
