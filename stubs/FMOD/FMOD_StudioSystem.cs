// Plain stand-in for the FMOD Studio legacy (1.x) plug-in, written for this project (not the plug-in's code):
// the studio system that hands out event instances (for the game's audio manager). Nothing sounds.
using FMOD.Studio;

public class FMOD_StudioSystem
{
    private static readonly FMOD_StudioSystem s_instance = new FMOD_StudioSystem();

    public static FMOD_StudioSystem instance
    {
        get { return s_instance; }
    }

    public EventInstance GetEvent(FMODAsset asset)
    {
        return GetEvent(asset.path);
    }

    public EventInstance GetEvent(string path)
    {
        return new EventInstance(path);
    }
}
