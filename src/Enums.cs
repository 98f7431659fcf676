using System;

namespace Galviren
{
    /// <summary>
    /// The rankings of a season: GGA, each branch, and All for every ranking together.
    /// </summary>
    public enum RankingType
    {
        GGA,
        KingOfHearts,
        KingOfDiamonds,
        KingOfClubs,
        KingOfSpades,
        All
    }

    /// <summary>
    /// The views of the statistics window.
    /// </summary>
    public enum StatisticType
    {
        General,
        Games,
        GamesYears,
        Players,
        PlayersGames,
        PlayersYears,
        Other
    }

    /// <summary>
    /// wininet's connection flags, filled by InternetGetConnectedState.
    /// </summary>
    [Flags]
    public enum ConnectionState : int
    {
        INTERNET_CONNECTION_MODEM = 0x1,
        INTERNET_CONNECTION_LAN = 0x2,
        INTERNET_CONNECTION_PROXY = 0x4,
        INTERNET_RAS_INSTALLED = 0x10,
        INTERNET_CONNECTION_OFFLINE = 0x20,
        INTERNET_CONNECTION_CONFIGURED = 0x40
    }
}
