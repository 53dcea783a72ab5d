// Plain stand-in for the AVPro Video plug-in, written for this project (not the plug-in's code):
// a media player that shows no frame. Opening a movie gives it at once (MetaDataReady, ReadyToPlay);
// Play starts it and it ends on the next frame (Started, FirstFrameReady, then FinishedPlaying), firing the events the
// listeners wait for.
using UnityEngine;
using UnityEngine.Events;

namespace RenderHeads.Media.AVProVideo
{
    public enum ErrorCode
    {
        None,
        LoadFailed,
        DecodeFailed,
    }

    public class MediaPlayerEvent : UnityEvent<MediaPlayer, MediaPlayerEvent.EventType, ErrorCode>
    {
        public enum EventType
        {
            MetaDataReady,
            ReadyToPlay,
            Started,
            FirstFrameReady,
            FinishedPlaying,
            Closing,
            Error,
        }
    }

    public interface IMediaControl
    {
        bool HasMetaData();
        bool CanPlay();
        bool IsFinished();
        void SetVolume(float volume);
        ErrorCode GetLastError();
    }

    public interface IMediaInfo
    {
        int GetVideoWidth();
        int GetVideoHeight();
    }

    public class MediaPlayer : MonoBehaviour
    {
        public enum FileLocation
        {
            AbsolutePathOrURL,
            RelativeToProjectFolder,
            RelativeToStreamingAssetsFolder,
            RelativeToDataFolder,
            RelativeToPeristentDataFolder,
        }

        public bool m_AutoOpen = true;
        public bool m_AutoStart = true;

        private readonly MediaPlayerEvent m_events = new MediaPlayerEvent();
        private readonly BlankMedia m_media = new BlankMedia();

        public MediaPlayerEvent Events { get { return m_events; } }

        public IMediaControl Control { get { return m_media; } }

        public IMediaInfo Info { get { return m_media; } }

        /// <summary>Opens a movie with no frames: it is ready to play at once. An empty path opens nothing.</summary>
        public bool OpenVideoFromFile(FileLocation location, string path, bool autoPlay = true)
        {
            CloseVideo();
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }

            m_media.opened = true;
            Fire(MediaPlayerEvent.EventType.MetaDataReady);
            Fire(MediaPlayerEvent.EventType.ReadyToPlay);
            if (autoPlay)
            {
                Play();
            }
            return true;
        }

        /// <summary>The movie has no frames, so it ends as soon as it starts.</summary>
        public void Play()
        {
            if (!m_media.opened || m_media.finished)
            {
                return;
            }

            Fire(MediaPlayerEvent.EventType.Started);
            Fire(MediaPlayerEvent.EventType.FirstFrameReady);
            // Its one blank frame is shown for one frame of the loop, then the movie ends.
            EngineLoop.Post(() =>
            {
                if (!m_media.opened || m_media.finished) return;
                m_media.finished = true;
                Fire(MediaPlayerEvent.EventType.FinishedPlaying);
            });
        }

        public void CloseVideo()
        {
            if (m_media.opened)
            {
                Fire(MediaPlayerEvent.EventType.Closing);
            }
            m_media.opened = false;
            m_media.finished = false;
        }

        private void Fire(MediaPlayerEvent.EventType eventType)
        {
            m_events.Invoke(this, eventType, ErrorCode.None);
        }

        private class BlankMedia : IMediaControl, IMediaInfo
        {
            public bool opened;
            public bool finished;

            public bool HasMetaData() { return opened; }
            public bool CanPlay() { return opened; }
            public bool IsFinished() { return finished; }
            public void SetVolume(float volume) { }
            public ErrorCode GetLastError() { return ErrorCode.None; }
            public int GetVideoWidth() { return 0; }
            public int GetVideoHeight() { return 0; }
        }
    }
}
