// Plain stand-in for the FMOD Studio legacy (1.x) plug-in, written for this project (not the plug-in's code):
// event instances that play nothing. An instance is never playing: its playback state is always STOPPED.
using FMOD;

namespace FMOD.Studio
{
    public enum STOP_MODE
    {
        ALLOWFADEOUT,
        IMMEDIATE,
    }

    public enum PLAYBACK_STATE
    {
        PLAYING,
        SUSTAINING,
        STOPPED,
        STARTING,
        STOPPING,
    }

    public class EventInstance
    {
        private bool m_released;

        public string path { get; private set; }

        internal EventInstance(string path)
        {
            this.path = path;
        }

        public RESULT start()
        {
            return m_released ? RESULT.ERR_INVALID_HANDLE : RESULT.OK;
        }

        public RESULT stop(STOP_MODE mode)
        {
            return m_released ? RESULT.ERR_INVALID_HANDLE : RESULT.OK;
        }

        public RESULT release()
        {
            if (m_released)
            {
                return RESULT.ERR_INVALID_HANDLE;
            }
            m_released = true;
            return RESULT.OK;
        }

        public RESULT getPlaybackState(out PLAYBACK_STATE state)
        {
            state = PLAYBACK_STATE.STOPPED;
            return m_released ? RESULT.ERR_INVALID_HANDLE : RESULT.OK;
        }

        public RESULT setParameterValue(string name, float value)
        {
            return m_released ? RESULT.ERR_INVALID_HANDLE : RESULT.OK;
        }
    }
}
