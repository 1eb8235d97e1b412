using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using BattleTanks;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

// the stand-in's pads and standard output are shared by every game
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BattleTanks.Tests
{
    // Game1 as the program runs it, driven by a pad script; a test may act on the game before any frame's Update
    public class TestGame : Game1
    {
        // pad One joins, begins and skips the tutorial: one player in the battle from frame 5
        public const string OnePlayerBattle = "1 One Start 1\n2 One Start 0\n3 One A 1\n4 One A 0\n5 One Start 1\n6 One Start 0\n";
        // pads One and Two join, begin and skip the tutorial: two players in the battle from frame 7
        public const string TwoPlayerBattle = "1 One Start 1\n2 One Start 0\n3 Two Start 1\n4 Two Start 0\n5 One A 1\n6 One A 0\n7 One Start 1\n8 One Start 0\n";

        // a script line pair: the button goes down at that frame and up at the next
        public static string Press(int frame, string pad, string button)
        {
            return frame + " " + pad + " " + button + " 1\n" + (frame + 1) + " " + pad + " " + button + " 0\n";
        }

        /// <summary>
        /// Doing nothing by default lets Update call it without a null check.
        /// </summary>
        public Action<int> BeforeUpdate = frame => { };
        int frame;

        public TestGame()
        {
            // A fixed seed makes every run give the same random outcomes, so printed output can be
            // compared.
            Set("randomizer", new Random(1));
        }

        protected override void Update(GameTime gameTime)
        {
            // The count goes up before the call, so the first Update is frame 1, the numbering the
            // scripts use.
            BeforeUpdate(++frame);
            base.Update(gameTime);
        }

        // runs the game with the script and gives what it printed
        public string Play(string script)
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                GamePad.LoadScript(script);
                Run();
            }
            finally
            {
                // Output is restored even when Run throws, so later tests still print.
                Console.SetOut(console);
            }
            return output.ToString();
        }

        public T Get<T>(string field)
        {
            // Private fields are looked up on Game1 itself, because a lookup through the derived
            // type does not return a base class's private fields. A wrong name makes GetField
            // return null, so the call throws.
            return (T)typeof(Game1).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(this);
        }

        public Player Player1 { get { return Get<Player>("player1"); } }
        public Player Player2 { get { return Get<Player>("player2"); } }

        // an enemy shell (source "CannonTank" or "RocketTank") at that position
        public void AddEnemyShell(Vector2 position, string source)
        {
            Bullet shell = new Bullet();
            shell.source = source;
            shell.position = position;
            Get<List<Bullet>>("myEnemyBulletList").Add(shell);
        }

        public void Set(string field, object value)
        {
            typeof(Game1).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(this, value);
        }
    }
}
