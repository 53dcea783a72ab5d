/*
 * Supplies the build's version data to the network protocol. The app version and profile come from
 * a VERSION.txt file under the streaming assets path, while the spin and chat versions are fixed
 * strings. BuildInfoHelper.parseVersion turns each into a Version message. Version and Profile
 * share one lazy read, which the first static field initializer triggers.
 */
using static Pelnerix.Spin.ProxyProtocol;
using System.IO;
using System.Collections;
using UnityEngine;

public static class BuildInfo
{
    /// <summary>
    /// Static readonly fields initialize in textual order, so Versions must stay below
    /// AppVersionUsed and SpinVersionUsed; moved above them, createVersionsUsed would read null
    /// values.
    /// </summary>
    public static readonly VersionsUsed.Types.Version AppVersionUsed = BuildInfoHelper.parseVersion(Version);

    public static readonly VersionsUsed.Types.Version ChatVersionUsed = BuildInfoHelper.parseVersion(ChatVersion);

    public static readonly VersionsUsed.Types.Version SpinVersionUsed = BuildInfoHelper.parseVersion(SpinVersion);

    public static readonly VersionsUsed Versions = createVersionsUsed();

    private static VersionsUsed createVersionsUsed()
    {
        return VersionsUsed.CreateBuilder()
            .SetSpin(SpinVersionUsed)
            .SetApp(AppVersionUsed)
            .Build();
    }

    /// <summary>
    /// Unlike Versions, this builds a fresh message on each call and puts the chat version in the
    /// app slot.
    /// </summary>
    public static VersionsUsed createChatVersionsUsed()
    {
        return VersionsUsed.CreateBuilder()
            .SetSpin(SpinVersionUsed)
            .SetApp(ChatVersionUsed)
            .Build();
    }

    private static string m_version;
    public static string Version
    {
        get
        {
            // One read fills both m_version and m_profile, so whichever getter runs first also
            // serves the other.
            if(m_version == null)
            {
                ReadCurrentVersion();
            }

            return m_version;
        }
    }

    private static string m_profile;
    public static string Profile
    {
        get
        {
            if(m_profile == null)
            {
                ReadCurrentVersion();
            }

            return m_profile;
        }
    }

    public static string SpinVersion
    {
        get { return "0.9.2-SNAPSHOT"; }
    }

    public static string ChatVersion
    {
        get { return "0.1.0-M3"; }
    }

    private static void ReadCurrentVersion()
    {
        _ReadCurrentVersionFile().InvokeRecursively();
    }

    private static IEnumerator _ReadCurrentVersionFile()
    {
        string path = Application.streamingAssetsPath;
        // at editor start the version is read before the application data path is defined by unity
        if(path == string.Empty)
        {
            path = Application.dataPath + "/StreamingAssets/";
        }

        string url = Path.Combine(path, "VERSION.txt");
        if(!url.Contains("://"))
        {
            url = "file://" + url;
        }

        WWW loader = new WWW(url);
        while(!loader.isDone)
        {
            yield return loader;
        }

        if(!string.IsNullOrEmpty(loader.error))
        {
            Debug.LogError(loader.error);
        }
        else
        {
            VersionsUsed.Types.Version version = BuildInfoHelper.parseVersion(loader.text);
            m_version = version.Major + "." + version.Minor + "." + version.Patch;
            if(version.HasBuild)
            {
                m_version += "." + version.Build_;
            }
            m_profile = version.Qualifier;
        }
    }
}
