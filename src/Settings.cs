/*
 * Defines the settings tree that the program saves and loads with XmlSerializer. Settings is the
 * root element and owns one StatisticFilters object and one CircuitsSettings object as nested
 * elements, while GGAScore is registered on the root through XmlInclude. Every stored value is a
 * public read/write property, and its XmlElement name, not its C# name, sets the tag in the file.
 * On reading, the serializer first runs the parameterless constructor and then overwrites only the
 * properties whose elements it finds, so the constructor values are the fallbacks for any element
 * missing from a file. SortOrder comes from Windows Forms and is written as its enum name.
 */
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Galviren
{
    //** SUB-CLASS
    // STATISTIC FILTERS OVERVIEW
    [XmlType("StatisticFilters")]
    public class StatisticFilters
    {
        // GGA
        [XmlElement("GGAFilter")]
        public int iGGAFilter { get; set; }
        /// <summary>
        /// The GGA section and the four king sections share one pattern: a filter integer and a
        /// presences integer, then a column index and SortOrder pair for a general view and another
        /// pair for a results view. Changing an XmlElement tag makes existing files lose that
        /// value, because the serializer skips elements it does not know and the constructor
        /// default stays.
        /// </summary>
        [XmlElement("GGAPresences")]
        public int iGGAPresences { get; set; }
        [XmlElement("GGAColumnGeneral")]
        public int iGGAColumnGeneral { get; set; }
        [XmlElement("GGAOrderGeneral")]
        public SortOrder soGGAOrderGeneral { get; set; }
        [XmlElement("GGAColumnResults")]
        public int iGGAColumnResults { get; set; }
        [XmlElement("GGAOrderResults")]
        public SortOrder soGGAOrderResults { get; set; }
        // KING OF HEARTS
        [XmlElement("KingOfHeartsFilter")]
        public int iKingOfHeartsFilter { get; set; }
        [XmlElement("KingOfHeartsPresences")]
        public int iKingOfHeartsPresences { get; set; }
        [XmlElement("KingOfHeartsColumnGeneral")]
        public int iKingOfHeartsColumnGeneral { get; set; }
        [XmlElement("KingOfHeartsOrderGeneral")]
        public SortOrder soKingOfHeartsOrderGeneral { get; set; }
        [XmlElement("KingOfHeartsColumnResults")]
        public int iKingOfHeartsColumnResults { get; set; }
        [XmlElement("KingOfHeartsOrderResults")]
        public SortOrder soKingOfHeartsOrderResults { get; set; }
        // KING OF DIAMONDS
        [XmlElement("KingOfDiamondsFilter")]
        public int iKingOfDiamondsFilter { get; set; }
        [XmlElement("KingOfDiamondsPresences")]
        public int iKingOfDiamondsPresences { get; set; }
        [XmlElement("KingOfDiamondsColumnGeneral")]
        public int iKingOfDiamondsColumnGeneral { get; set; }
        [XmlElement("KingOfDiamondsOrderGeneral")]
        public SortOrder soKingOfDiamondsOrderGeneral { get; set; }
        [XmlElement("KingOfDiamondsColumnResults")]
        public int iKingOfDiamondsColumnResults { get; set; }
        [XmlElement("KingOfDiamondsOrderResults")]
        public SortOrder soKingOfDiamondsOrderResults { get; set; }
        // KING OF CLUBS
        [XmlElement("KingOfClubsFilter")]
        public int iKingOfClubsFilter { get; set; }
        [XmlElement("KingOfClubsPresences")]
        public int iKingOfClubsPresences { get; set; }
        [XmlElement("KingOfClubsColumnGeneral")]
        public int iKingOfClubsColumnGeneral { get; set; }
        [XmlElement("KingOfClubsOrderGeneral")]
        public SortOrder soKingOfClubsOrderGeneral { get; set; }
        [XmlElement("KingOfClubsColumnResults")]
        public int iKingOfClubsColumnResults { get; set; }
        [XmlElement("KingOfClubsOrderResults")]
        public SortOrder soKingOfClubsOrderResults { get; set; }
        // KING OF SPADES
        [XmlElement("KingOfSpadesFilter")]
        public int iKingOfSpadesFilter { get; set; }
        [XmlElement("KingOfSpadesPresences")]
        public int iKingOfSpadesPresences { get; set; }
        [XmlElement("KingOfSpadesColumnGeneral")]
        public int iKingOfSpadesColumnGeneral { get; set; }
        [XmlElement("KingOfSpadesOrderGeneral")]
        public SortOrder soKingOfSpadesOrderGeneral { get; set; }
        [XmlElement("KingOfSpadesColumnResults")]
        public int iKingOfSpadesColumnResults { get; set; }
        [XmlElement("KingOfSpadesOrderResults")]
        public SortOrder soKingOfSpadesOrderResults { get; set; }
        // PLAYERS
        [XmlElement("PlayersColumn")]
        public int iPlayersColumn { get; set; }
        /// <summary>
        /// Written as true or false in the file; if the element is missing, the constructor value
        /// false is kept.
        /// </summary>
        [XmlElement("AbsoluteRanking")]
        public bool bAbsoluteRanking { get; set; }
        [XmlElement("PlayersOrder")]
        public SortOrder soPlayersOrder { get; set; }
        // GAMES
        [XmlElement("GamesColumnGeneral")]
        public int iGamesColumnGeneral { get; set; }
        [XmlElement("GamesOrderGeneral")]
        public SortOrder soGamesOrderGeneral { get; set; }
        [XmlElement("GamesColumnPresences")]
        public int iGamesColumnPresences { get; set; }
        [XmlElement("GamesOrderPresences")]
        public SortOrder soGamesOrderPresences { get; set; }
        // CIRCUITS
        [XmlElement("PlayersFilter")]
        public int iPlayersFilter { get; set; }
        /// <summary>
        /// The constructor fills both name strings with string.Empty. XmlSerializer leaves a null
        /// string out of the output but writes an empty element for an empty one, so a freshly
        /// built object writes both tags instead of dropping them.
        /// </summary>
        [XmlElement("PlayerLastName")]
        public string sPlayerLastName { get; set; }
        [XmlElement("PlayerName")]
        public string sPlayerName { get; set; }
        [XmlElement("CircuitsGeneralsColumn")]
        public int iCircuitsGeneralsColumn { get; set; }
        [XmlElement("CircuitsGeneralsOrder")]
        public SortOrder soCircuitsGeneralsOrder { get; set; }
        [XmlElement("CircuitsPresencesColumn")]
        public int iCircuitsPresencesColumn { get; set; }
        [XmlElement("CircuitsPresencesOrder")]
        public SortOrder soCircuitsPresencesOrder { get; set; }
        // PLAYER GENERALS
        [XmlElement("PlayersGeneralsFilter")]
        public int iPlayersGeneralsFilter { get; set; }
        [XmlElement("PlayersGeneralsPresences")]
        public int iPlayersGeneralsPresences { get; set; }
        [XmlElement("PlayersGeneralsColumn")]
        public int iPlayersGeneralsColumn { get; set; }
        [XmlElement("PlayersGeneralsOrder")]
        public SortOrder soPlayersGeneralsOrder { get; set; }
        // PLAYER RESULTS
        [XmlElement("PlayersResultsFilter")]
        public int iPlayersResultsFilter { get; set; }
        [XmlElement("PlayersResultsColumn")]
        public int iPlayersResultsColumn { get; set; }
        [XmlElement("PlayersResultsOrder")]
        public SortOrder soPlayersResultsOrder { get; set; }
        // PLAYER PRESENCES
        [XmlElement("PlayersPresencesColumn")]
        public int iPlayersPresencesColumn { get; set; }
        [XmlElement("PlayersPresencesOrder")]
        public SortOrder soPlayersPresencesOrder { get; set; }

        // CONSTRUCTOR
        public StatisticFilters()
        {
            // GGA
            iGGAFilter = 0;
            // These zero assignments match what C# already gives an int property, so they only
            // make the starting state explicit and removing them changes nothing.
            iGGAPresences = 0;
            // KING OF HEARTS
            iKingOfHeartsFilter = 0;
            iKingOfHeartsPresences = 0;
            // KING OF DIAMONDS
            iKingOfDiamondsFilter = 0;
            iKingOfDiamondsPresences = 0;
            // KING OF CLUBS
            iKingOfClubsFilter = 0;
            iKingOfClubsPresences = 0;
            // KING OF SPADES
            iKingOfSpadesFilter = 0;
            iKingOfSpadesPresences = 0;
            // PLAYERS
            iPlayersFilter = 0;
            sPlayerLastName = string.Empty;
            sPlayerName = string.Empty;
            // GGA
            iGGAColumnGeneral = 3;
            soGGAOrderGeneral = SortOrder.Descending;
            iGGAColumnResults = 3;
            soGGAOrderResults = SortOrder.Ascending;
            // KING OF HEARTS
            iKingOfHeartsColumnGeneral = 3;
            soKingOfHeartsOrderGeneral = SortOrder.Descending;
            // Unlike GGA, each king's results view starts on column 1 ascending while its general
            // view keeps column 3 descending, so the five game sections do not share identical
            // defaults and must be edited one by one.
            iKingOfHeartsColumnResults = 1;
            soKingOfHeartsOrderResults = SortOrder.Ascending;
            // KING OF DIAMONDS
            iKingOfDiamondsColumnGeneral = 3;
            soKingOfDiamondsOrderGeneral = SortOrder.Descending;
            iKingOfDiamondsColumnResults = 1;
            soKingOfDiamondsOrderResults = SortOrder.Ascending;
            // KING OF CLUBS
            iKingOfClubsColumnGeneral = 3;
            soKingOfClubsOrderGeneral = SortOrder.Descending;
            iKingOfClubsColumnResults = 1;
            soKingOfClubsOrderResults = SortOrder.Ascending;
            // KING OF SPADES
            iKingOfSpadesColumnGeneral = 3;
            soKingOfSpadesOrderGeneral = SortOrder.Descending;
            iKingOfSpadesColumnResults = 1;
            soKingOfSpadesOrderResults = SortOrder.Ascending;
            // PLAYERS
            iPlayersColumn = 1;
            // bAbsoluteRanking starts false. No default in this constructor uses SortOrder.None,
            // so every sorted view starts with a direction.
            bAbsoluteRanking = false;
            soPlayersOrder = SortOrder.Ascending;
            // GAMES
            iGamesColumnGeneral = 2;
            soGamesOrderGeneral = SortOrder.Descending;
            iGamesColumnPresences = 2;
            soGamesOrderPresences = SortOrder.Descending;
            // CIRCUITS
            iCircuitsGeneralsColumn = 0;
            soCircuitsGeneralsOrder = SortOrder.Ascending;
            iCircuitsPresencesColumn = 0;
            soCircuitsPresencesOrder = SortOrder.Ascending;
            // PLAYER GENERALS
            iPlayersGeneralsFilter = 0;
            iPlayersGeneralsPresences = 0;
            // The player general view follows the game general views with column 3 descending,
            // while the player results view starts on column 2 ascending.
            iPlayersGeneralsColumn = 3;
            soPlayersGeneralsOrder = SortOrder.Descending;
            // PLAYER RESULTS
            iPlayersResultsFilter = 0;
            iPlayersResultsColumn = 2;
            soPlayersResultsOrder = SortOrder.Ascending;
            // PLAYER PRESENCES
            iPlayersPresencesColumn = 0;
            soPlayersPresencesOrder = SortOrder.Ascending;
        }
    }



    /// <summary>
    /// Holds a ranking integer and a double value. XmlType renames the type to Score in the XML,
    /// and the XmlInclude on Settings lets the serializer built for Settings recognise this type.
    /// </summary>
    [XmlType("Score")]
    public class GGAScore
    {
        [XmlElement("Ranking")]
        public int iRanking { get; set; }
        [XmlElement("Value")]
        public double dValue { get; set; }

        // CONSTRUCTOR
        public GGAScore()
        {
            // A new score starts at ranking 0 with value 0.0, the same values C# would give these
            // properties anyway.
            iRanking = 0;
            dValue = 0.0;
        }
    }



    //** CLASS
    // SETTINGS OVERVIEW
    [XmlRoot("Settings")]
    [XmlInclude(typeof(GGAScore))]
    public class Settings
    {
        /// <summary>
        /// The display flags and mail options below are written as flat elements directly under the
        /// Settings root; only the StatisticFilters and CircuitsSettings properties produce nested
        /// elements.
        /// </summary>
        [XmlElement("ResultsShowAsDetails")]
        public bool bResultsShowAsDetails { get; set; }
        [XmlElement("GGAShowAsDetails")]
        public bool bGGAShowAsDetails { get; set; }
        [XmlElement("GGAShowScore")]
        public bool bGGAShowScore { get; set; }
        [XmlElement("QuickResult")]
        public bool bQuickResult { get; set; }
        [XmlElement("HighlightPlayersSameBranch")]
        public bool bHighlightPlayersSameBranch { get; set; }
        /// <summary>
        /// The mail properties hold the SMTP host, port, credential choice, SSL flag, account,
        /// sender and recipient addresses, HTML flag and signature as plain values. Nothing in this
        /// class checks them, so an empty host or address is stored as it is.
        /// </summary>
        [XmlElement("MailSMTPPort")]
        public int iMailSMTPPort { get; set; }
        [XmlElement("MailSMTPHost")]
        public string sMailSMTPHost { get; set; }
        [XmlElement("MailSMTPUseDefaultCredentials")]
        public bool bMailSMTPUseDefaultCredentials { get; set; }
        [XmlElement("MailSMTPEnableSsl")]
        public bool bMailSMTPEnableSsl { get; set; }
        [XmlElement("MailSMTPAccount")]
        public string sMailSMTPAccount { get; set; }
        [XmlElement("MailSMTPPassword")]
        public string sMailSMTPPassword { get; set; }
        [XmlElement("MailFromSMTPAddress")]
        public string sMailFromSMTPAddress { get; set; }
        [XmlElement("MailToSMTPAddress")]
        public string sMailToSMTPAddress { get; set; }
        [XmlElement("MailHTML")]
        public bool bMailHTML { get; set; }
        [XmlElement("MailSignature")]
        public string sMailSignature { get; set; }
        [XmlElement("ShowGenericMail")]
        public bool bShowGenericMail { get; set; }
        /// <summary>
        /// bSumBranchInGameStatistics is not assigned in the constructor, so it starts at false,
        /// and a file without its element also reads back as false.
        /// </summary>
        [XmlElement("SumBranchInGameStatistics")]
        public bool bSumBranchInGameStatistics { get; set; }
        [XmlElement("SaveStatisticFiltersValue")]
        public bool bSaveStatisticFiltersValue { get; set; }
        /// <summary>
        /// When the StatisticFilters element is present, the serializer builds a new
        /// StatisticFilters through that class's constructor and fills it, so missing inner
        /// elements fall back to that constructor's values. When the element is absent, the
        /// instance created by the Settings constructor stays.
        /// </summary>
        [XmlElement("StatisticFilters")]
        public StatisticFilters cStatisticFilters { get; set; }
        [XmlElement("AlsoNoteEndedGGAInGameStatistics")]
        public bool bAlsoNoteEndedGGAInGameStatistics { get; set; }
        [XmlElement("CheckProgramUpdates")]
        public bool bCheckProgramUpdates { get; set; }
        [XmlElement("AutomaticDataUpdates")]
        public bool bAutomaticDataUpdates { get; set; }
        [XmlElement("WebsiteUsername")]
        public string sWebsiteUsername { get; set; }
        [XmlElement("WebsitePassword")]
        public string sWebsitePassword { get; set; }
        [XmlElement("ShowNews")]
        public bool bShowNews { get; set; }
        [XmlElement("NewsUpdatingTime")]
        public int iNewsUpdatingTime { get; set; }
        /// <summary>
        /// Like the filters, this object is created in the constructor, so a Settings read from a
        /// file without this element still holds an instance with default circuit settings.
        /// </summary>
        [XmlElement("CircuitsSettings")]
        public CircuitsSettings cCircuitsSettings { get; set; }


        /// <summary>
        /// Sets every fallback the serializer relies on; any property not assigned here keeps the
        /// C# default of false, zero or null.
        /// </summary>
        public Settings()
        {
            bQuickResult = false;
            bResultsShowAsDetails = false;
            bGGAShowAsDetails = false;
            bGGAShowScore = false;
            // Options that default to true here (same-branch highlighting, default SMTP
            // credentials, generic mail, update checks and automatic data updates) also read back
            // as true from any file that lacks their element.
            bHighlightPlayersSameBranch = true;
            // 587 is the usual SMTP submission port, and with bMailSMTPEnableSsl set to false the
            // default configuration starts without SSL.
            iMailSMTPPort = 587;
            sMailSMTPHost = string.Empty;
            bMailSMTPUseDefaultCredentials = true;
            bMailSMTPEnableSsl = false;
            sMailSMTPAccount = string.Empty;
            sMailSMTPPassword = string.Empty;
            sMailFromSMTPAddress = string.Empty;
            sMailToSMTPAddress = string.Empty;
            bMailHTML = false;
            sMailSignature = string.Empty;
            bShowGenericMail = true;
            bSaveStatisticFiltersValue = false;
            bAlsoNoteEndedGGAInGameStatistics = false;
            bCheckProgramUpdates = true;
            bAutomaticDataUpdates = true;
            sWebsiteUsername = string.Empty;
            sWebsitePassword = string.Empty;
            bShowNews = false;
            // iNewsUpdatingTime starts at 4 even though bShowNews starts false, so the interval is
            // already set if news is switched on later.
            iNewsUpdatingTime = 4;
            // Both nested objects are created here, so a new Settings already carries default
            // filters and circuit settings before any file is read.
            cStatisticFilters = new StatisticFilters();
            cCircuitsSettings = new CircuitsSettings();
        }
    }
}
