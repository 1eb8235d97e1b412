// Headless stand-in of the XNA Framework 3.1: music and videos, printed instead of played.

namespace Microsoft.Xna.Framework.Media
{
    public enum MediaState
    {
        Stopped,
        Playing
    }

    public class Song
    {
        internal Song(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public static class MediaPlayer
    {
        public static bool IsRepeating { get; set; }

        public static void Play(Song song)
        {
            Headless.Print("music", song.Name);
        }

        // nothing plays on the stand-in's speakers, so there is nothing to stop
        public static void Stop()
        {
        }
    }

    public class Video
    {
        internal Video(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public class VideoPlayer
    {
        Video video;

        public MediaState State { get; private set; }

        // prints when it starts a video, not on each call while that video plays
        public void Play(Video video)
        {
            if (State == MediaState.Playing && this.video == video) return;
            this.video = video;
            State = MediaState.Playing;
            Headless.Print("video", video.Name);
        }

        public void Stop()
        {
            State = MediaState.Stopped;
        }

        public Graphics.Texture2D GetTexture()
        {
            return new Graphics.Texture2D(video.Name);
        }
    }
}
