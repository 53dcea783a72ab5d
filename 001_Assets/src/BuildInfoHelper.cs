/*
 * Turns dotted version strings into protocol Version messages, and fills placeholders in URL
 * templates with the current build's version, build number and platform names.
 */
using static Pelnerix.Spin.ProxyProtocol;
using System.Text.RegularExpressions;
using com.pelnerix.omg.bundle;


public static class BuildInfoHelper
{
    private static readonly Regex VersionRegex = new Regex( "^([0-9]+)(?:\\.([0-9]+))?(?:\\.([0-9]+))?(?:\\.([0-9]+))?([\\-0-9a-zA-Z]*)?$" );

    public static VersionsUsed.Types.Version parseVersion(string sVersion)
    {
        // "^([0-9]+)(?:\\.([0-9]+))?(?:\\.([0-9]+))?(?:\\.([0-9]+))?([\\-0-9a-zA-Z]*)?$"
        Match match = VersionRegex.Match(sVersion);
        VersionsUsed.Types.Version.Builder versionBuilder = VersionsUsed.Types.Version.CreateBuilder();
        // The pattern defines five groups, so Count is always six and these checks always pass;
        // Success decides whether an optional part was present.
        int groupCount = match.Groups.Count;

        // Major has no guard: input that does not match leaves group 1 empty and uint.Parse throws
        // FormatException, and a number above uint.MaxValue throws OverflowException.
        versionBuilder.SetMajor(uint.Parse(match.Groups[1].Value));

        if(groupCount >= 2 && match.Groups[2].Success)
        {
            versionBuilder.SetMinor(uint.Parse(match.Groups[2].Value));
        }

        if(groupCount >= 3 && match.Groups[3].Success)
        {
            versionBuilder.SetPatch(uint.Parse(match.Groups[3].Value));
        }

        if(groupCount >= 4 && match.Groups[4].Success)
        {
            versionBuilder.SetBuild(uint.Parse(match.Groups[4].Value));
        }

        // Group 5 can succeed with an empty capture, as in 1.2, so the length check keeps an empty
        // qualifier off the message.
        if(groupCount >= 5 && match.Groups[5].Success
            && match.Groups[5].Value.Length > 0)
        {
            versionBuilder.SetQualifier(match.Groups[5].Value);
        }

        return versionBuilder.BuildParsed();
    }

    /// <summary>
    /// Method to create URL for kernel
    /// </summary>
    public static string FormatURL(string url)
    {
        // Example: {version}/b{build} with version 1.2.3 and build 7 becomes 1.2.3/b7; reading
        // BuildInfo.Version here triggers its lazy file read if it has not run yet.
        return url.Replace("{version}", BuildInfo.Version)
                  .Replace("{build}", BuildInfo.AppVersionUsed.Build_.ToString())
                  .Replace("{platformGroup}", AssetBundleUtility.GetPlatformGroupName())
                  .Replace("{platform}", AssetBundleUtility.GetPlatformName());
    }
}
