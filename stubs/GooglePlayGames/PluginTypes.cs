// Stand-in for types of the Google Play Games plugin and its Android bindings that src/GooglePlayGames and src/Com
// name. No job calls them: they exist so those files compile.
namespace GooglePlayGames.BasicApi
{
    public struct PlayGamesClientConfiguration
    {
        public class Builder
        {
            public PlayGamesClientConfiguration Build() => new PlayGamesClientConfiguration();
        }
    }
    public enum CommonStatusCodes { Success = 0, Error = 13 }
    public enum Gravity { TOP = 48, BOTTOM = 80, LEFT = 3, RIGHT = 5, CENTER_HORIZONTAL = 1 }
    public class PlayerStats { }
}

namespace GooglePlayGames.Native.PInvoke
{
    public class PlatformConfiguration { }
}

namespace Com.Google.Android.Gms.Common.Api
{
    public class Status { }
    public class GoogleApiClient { }
    public class PendingResult<R> { }
}

namespace Com.Google.Android.Gms.Games.Stats
{
    public class Stats_LoadPlayerStatsResultObject { }
}
