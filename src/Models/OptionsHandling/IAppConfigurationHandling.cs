/*
 * Declares saving a from/to version pair and reading it back with GetAndClearUpdatedVersions.
 */
using System;

namespace DeepL.Models.OptionsHandling
{
    public interface IAppConfigurationHandling
    {
        (Version From, Version To) GetAndClearUpdatedVersions();

        void SaveUpdatedVersion(Version from, Version to);
    }
}
