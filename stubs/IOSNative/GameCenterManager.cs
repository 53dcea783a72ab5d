// Plain stand-in for the iOS native plug-in's Game Center part, written for this project (not the plug-in's
// code): the player is never signed in. Init reports a failed sign-in, and an achievement report fails.
using System;

public class ISN_Error
{
    public int Code { get; private set; }
    public string Description { get; private set; }

    public ISN_Error(int code, string description)
    {
        Code = code;
        Description = description;
    }
}

public class ISN_Result
{
    public bool IsSucceeded { get; private set; }
    public ISN_Error Error { get; private set; }

    public ISN_Result(ISN_Error error)
    {
        IsSucceeded = false;
        Error = error;
    }
}

public static class GameCenterManager
{
    private const int NOT_SIGNED_IN = 1;

    public static event Action<ISN_Result> OnAuthFinished;
    public static event Action<ISN_Result> OnAchievementsProgress;


    public static void Init()
    {
        Action<ISN_Result> handler = OnAuthFinished;
        if (handler != null)
        {
            handler(NotSignedIn());
        }
    }

    public static void SubmitAchievementNoCache(float percent, string achievementId)
    {
        Action<ISN_Result> handler = OnAchievementsProgress;
        if (handler != null)
        {
            handler(NotSignedIn());
        }
    }

    private static ISN_Result NotSignedIn()
    {
        return new ISN_Result(new ISN_Error(NOT_SIGNED_IN, "The player is not signed in to Game Center."));
    }
}
