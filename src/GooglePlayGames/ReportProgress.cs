/*
 * Delegate type for reporting progress on an id, answering through a bool callback.
 */
using GooglePlayGames;
using System;

namespace GooglePlayGames
{
    internal delegate void ReportProgress(string id, double progress, Action<bool> callback);
}
