using System;
using GooglePlayGames;

namespace GooglePlayGames
{
    /// <summary>
    /// The Set methods and AddOauthScopes configure what FetchTokens asks for, so they must be
    /// called before it. GetEmail, GetAuthCode and GetIdToken return what the fetch obtained.
    /// </summary>
    internal interface TokenClient
    {
        string GetEmail();

        string GetAuthCode();

        string GetIdToken();

        /// <summary>
        /// Signout of the service
        /// </summary>
        void Signout();

        void SetRequestAuthCode(bool flag, bool forceRefresh);

        void SetRequestEmail(bool flag);

        void SetRequestIdToken(bool flag);

        void SetWebClientId(string webClientId);

        void SetAccountName(string accountName);

        void AddOauthScopes(string[] scopes);

        void SetHidePopups(bool flag);

        bool NeedsToRun();

        /// <summary>
        /// Use this method to resolve issues to obtain
        /// the email, auth code or id token.  These properties can
        /// be set with SetRequestAuthCode, SetRequestEmail, SetRequestIdToken
        /// and SetWebClient..
        /// </summary>
        /// <param name="callback">
        /// Used to callback with CommonStatusCodes.
        /// </param>
        void FetchTokens(Action<int> callback);
    }
}
