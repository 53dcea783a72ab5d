// Plain stand-in for the AVPro Video plug-in, written for this project (not the plug-in's code):
// the UI graphic that would show a media player's frames; it keeps its player and colour and draws nothing.
using UnityEngine.UI;

namespace RenderHeads.Media.AVProVideo
{
    public class DisplayUGUI : MaskableGraphic
    {
        public MediaPlayer CurrentMediaPlayer { get; set; }
    }
}
