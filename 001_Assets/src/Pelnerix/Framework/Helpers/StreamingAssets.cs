using System;
using System.Collections;
using UnityEngine;

namespace Pelnerix.Framework.Helpers
{
    /// <summary>
    /// Helpers for file manipulation in the streaming assets folder. It automatically will take cere of urls on IOS / Android.
    /// </summary>
    public static class StreamingAssets
    {
        /// <summary>
        /// Read a file on the streaming assets folder
        /// </summary>
        /// <param name="filename">The relative path of the file (relative from the StreamingAssets folder).</param>
        /// <param name="onRead">The callback executed when the file is readed and the string is returned</param>
        public static IEnumerator Read(string filename, Action<string> onRead)
        {
            WaitForFixedUpdate fixedUpdate = new WaitForFixedUpdate();
            string filepath = Application.streamingAssetsPath + "/" + filename;
            if (!filepath.Contains("://"))
                filepath = "file://" + filepath;
            WWW stream = new WWW(filepath);
            // Yielding the WWW waits for completion. The loop below only covers the case where it
            // is still not done.
            yield return stream;
            while (!stream.isDone)
            {
                yield return fixedUpdate;
            }
            
            // On error onRead is never called, so callers get no result at all.
            if (!string.IsNullOrEmpty(stream.error))
            {
                Debug.LogError(stream.error);
                yield break;
            }
            
            onRead(stream.text);
        }
    }
}
