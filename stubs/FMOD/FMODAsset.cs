// Plain stand-in for the FMOD Studio legacy (1.x) plug-in, written for this project (not the plug-in's code):
// the asset that names one sound event. It holds the event's path and id; nothing is ever played from it.
using UnityEngine;

public class FMODAsset : ScriptableObject
{
    public string path;
    public string id;
}
