// Headless stand-in of the XNA Framework 3.1: what it shows instead of a screen and speakers.
using System;
using System.Collections.Generic;

namespace Microsoft.Xna.Framework
{
    // Every line goes to standard output as "<frame> <kind>: <text>"
    internal static class Headless
    {
        public static int Frame;
        public static List<string> FrameStrings = new List<string>(); //text drawn in this frame, in draw order
        static string lastScreen;

        public static void Print(string kind, string text)
        {
            Console.WriteLine(Frame + " " + kind + ": " + text);
        }

        public static void Reset()
        {
            Frame = 0;
            FrameStrings.Clear();
            lastScreen = null;
        }

        // after each frame's Draw: one screen line, when the text differs from the last frame printed
        public static void ShowFrame()
        {
            string screen = string.Join(" | ", FrameStrings);
            FrameStrings.Clear();
            if (screen != lastScreen) Print("screen", screen);
            lastScreen = screen;
        }
    }
}
