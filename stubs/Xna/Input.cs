// Headless stand-in of the XNA Framework 3.1: the pads, read from a pad script instead of Xbox 360 pads.
// A line is "<frame> <One|Two|Three|Four> <control> <value>": a button (A, Start, Back, LeftTrigger,
// RightTrigger, RightShoulder) with 1 for down and 0 for up, or LeftStickX / RightStickX from -1 to 1.
// Each value holds from that frame on; '#' begins a comment. The script comes from standard input when it
// is redirected, or from GamePad.LoadScript; with none, the pads stay idle.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Microsoft.Xna.Framework.Input
{
    public enum ButtonState
    {
        Released,
        Pressed
    }

    [Flags]
    public enum Buttons
    {
        A = 1,
        Start = 2,
        Back = 4,
        LeftTrigger = 8,
        RightTrigger = 16,
        RightShoulder = 32
    }

    public struct GamePadButtons
    {
        Buttons down;

        internal GamePadButtons(Buttons down)
        {
            this.down = down;
        }

        public ButtonState A { get { return StateOf(Buttons.A); } }
        public ButtonState Back { get { return StateOf(Buttons.Back); } }
        public ButtonState Start { get { return StateOf(Buttons.Start); } }

        ButtonState StateOf(Buttons button)
        {
            return (down & button) != 0 ? ButtonState.Pressed : ButtonState.Released;
        }
    }

    public struct GamePadThumbSticks
    {
        internal GamePadThumbSticks(Vector2 left, Vector2 right)
            : this()
        {
            Left = left;
            Right = right;
        }

        public Vector2 Left { get; private set; }
        public Vector2 Right { get; private set; }
    }

    public struct GamePadState
    {
        internal Buttons down;
        internal Vector2 leftStick;
        internal Vector2 rightStick;

        public GamePadButtons Buttons { get { return new GamePadButtons(down); } }
        public GamePadThumbSticks ThumbSticks { get { return new GamePadThumbSticks(leftStick, rightStick); } }

        public bool IsButtonDown(Buttons button)
        {
            return (down & button) != 0;
        }

        public bool IsButtonUp(Buttons button)
        {
            return !IsButtonDown(button);
        }
    }

    public static class GamePad
    {
        static GamePadState[] pads;
        static float[,] motors; //left and right motor of each pad
        static Queue<string[]> script = new Queue<string[]>();
        static int lastFrame; //0 when there is no script
        static string handedScript;

        // The stand-in's own call, not XNA's: hands in the pad script that the next Run() plays
        public static void LoadScript(string text)
        {
            handedScript = text;
        }

        public static GamePadState GetState(PlayerIndex playerIndex)
        {
            return pads[(int)playerIndex];
        }

        // prints a rumble line when that pad's motors change
        public static void SetVibration(PlayerIndex playerIndex, float leftMotor, float rightMotor)
        {
            int pad = (int)playerIndex;
            if (motors[pad, 0] == leftMotor && motors[pad, 1] == rightMotor) return;
            motors[pad, 0] = leftMotor;
            motors[pad, 1] = rightMotor;
            Headless.Print("rumble", playerIndex + " " + leftMotor.ToString(CultureInfo.InvariantCulture) + " " + rightMotor.ToString(CultureInfo.InvariantCulture));
        }

        // at the start of Run(): the pads idle, the script handed in or else standard input when redirected
        internal static void Start()
        {
            string text = handedScript;
            handedScript = null;
            if (text == null && Console.IsInputRedirected) text = Console.In.ReadToEnd();
            pads = new GamePadState[4];
            motors = new float[4, 2];
            script.Clear();
            lastFrame = 0;
            foreach (string line in (text ?? "").Split('\n'))
            {
                string[] words = line.Split('#')[0].Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0) continue;
                if (words.Length != 4) throw new FormatException("A pad script line is <frame> <pad> <control> <value>: " + line);
                lastFrame = Math.Max(lastFrame, int.Parse(words[0]));
                script.Enqueue(words);
            }
        }

        // before each frame's Update: sets what the script gives for this frame; false once past its last line
        internal static bool Play(int frame)
        {
            while (script.Count > 0 && int.Parse(script.Peek()[0]) <= frame)
            {
                string[] words = script.Dequeue();
                int pad = (int)Enum.Parse<PlayerIndex>(words[1]);
                float value = float.Parse(words[3], CultureInfo.InvariantCulture);
                if (words[2] == "LeftStickX") pads[pad].leftStick.X = value;
                else if (words[2] == "RightStickX") pads[pad].rightStick.X = value;
                else if (value != 0) pads[pad].down |= Enum.Parse<Buttons>(words[2]);
                else pads[pad].down &= ~Enum.Parse<Buttons>(words[2]);
            }
            return lastFrame == 0 || frame <= lastFrame;
        }
    }
}
