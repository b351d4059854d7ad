/*
 * Declares an empty record that is published as the uninstall statistic.
 */
namespace DeepL.Models.Statistics.Domain
{
    public record UninstalledStatistic;
}
