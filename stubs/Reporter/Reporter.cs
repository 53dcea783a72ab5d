// Plain stand-in for the in-game log viewer plug-in (Reporter), written for this project (not the
// plug-in's code): it keeps the user data it is given; asking it to show the log shows nothing (the
// stand-in engine already writes every log line to the console).
using UnityEngine;

public class Reporter : MonoBehaviour
{
    public string UserData = "";

    public void doShow() { }
}
