/*
 * Carries the from and to versions of an update, and records compare by value.
 */
using System;

namespace DeepL.Models.Statistics.Domain
{
    public record UpdateStatistic(Version From, Version To);
}
