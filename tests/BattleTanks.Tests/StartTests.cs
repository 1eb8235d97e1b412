using Xunit;

namespace BattleTanks.Tests
{
    public class StartTests
    {
        // The start screen, A begins, and BACK on the start screen quits the program
        [Fact]
        public void StartScreenBeginsOnAAndQuitsOnBack()
        {
            // Start joins (10), A begins the tutorial (12), Start skips it (15), Start pauses
            // (20), Back ends the game (30), A returns to the start screen (40), and Back quits
            // (50).
            string output = new TestGame().Play("10 One Start 1\n11 One Start 0\n12 One A 1\n13 One A 0\n15 One Start 1\n16 One Start 0\n"
                + "20 One Start 1\n21 One Start 0\n30 One Back 1\n31 One Back 0\n40 One A 1\n41 One A 0\n"
                + "50 One Back 1\n51 One Back 0\n60 One Start 1\n70 One Start 0\n");

            Assert.Contains("1 video: Textures\\IntroVideo\n", output);
            Assert.Contains("1 screen: Waiting for players to join... | Waiting for players to join... | Player 1 - Press START | Player 2 - Press START", output);
            Assert.Contains("12 video: Textures\\Tutorial\n12 screen: Press START to skip Tutorial", output);
            Assert.Contains("15 screen: SCORE: 0 (x0) | SCORE: 0 (x0) | 29:59 | 29:59\n", output);
            Assert.Contains("20 screen: SCORE: 0 (x0) | SCORE: 0 (x0) | 29:59 | 29:59 | GAME PAUSED\n", output);
            Assert.Contains("30 screen: STATISTICS", output);
            Assert.Contains("40 screen: Waiting for players to join...", output);
            // quit at frame 50: START at frame 60 no longer joins anyone
            Assert.DoesNotContain("60 ", output);
        }

        // A new game starts with the spawn rate, spawn timer and multiplier that the first game starts with;
        // a one-player game after a two-player game has the camera back at full scale
        [Fact]
        public void NewGameResetsSpawnRateAndMultiplier()
        {
            TestGame game = new TestGame();
            game.BeforeUpdate = frame =>
            {
                // Frame 11 comes after the pause at 10, so these values are set mid-game and must
                // not carry over.
                if (frame != 11) return; //paused
                game.Set("scoreMultiplier", 4);
                game.Set("enemySpawnRate", 5);
                game.Set("enemySpawnTimer", 250);
            };
            // Back ends the game (12), A returns to the start screen (14), Start joins one player
            // only (16), A begins (18), and Start enters the battle (20).
            string output = game.Play(TestGame.TwoPlayerBattle + "10 One Start 1\n11 One Start 0\n12 One Back 1\n13 One Back 0\n"
                + "14 One A 1\n15 One A 0\n16 One Start 1\n17 One Start 0\n18 One A 1\n19 One A 0\n20 One Start 1\n21 One Start 0\n99 One A 0\n");

            Assert.Contains("20 screen: SCORE: 0 (x0) | SCORE: 0 (x0) | 29:59 | 29:59\n", output);
            Assert.Equal(900, game.Get<int>("enemySpawnRate"));
            // The timer counts one a frame from 0 at frame 20 until 99.
            Assert.Equal(80, game.Get<int>("enemySpawnTimer")); //frames 20 to 99 of the new battle
            Assert.Equal(1, game.Get<int>("players"));
            Assert.Equal(1, game.Get<Camera2D>("camera").Scale);
        }

        // START on any pad joins player 1, the same pad again makes no second player, another pad joins player 2
        [Fact]
        public void StartJoinsPlayerOneThenAnotherPadJoinsPlayerTwo()
        {
            // Press gives a press and release at the given frame.
            string output = new TestGame().Play(TestGame.Press(5, "Three", "Start") + TestGame.Press(8, "Three", "Start")
                + TestGame.Press(12, "Two", "Start") + "15 One A 0\n");

            Assert.Contains("5 sound: Sound\\BEEP\n5 screen: Waiting for players to join... | Waiting for players to join... | Player 1 - READY | Player 2 - Press START | PRESS 'A' TO BEGIN", output);
            // Pressing START on the same pad again prints nothing, so no second player joins.
            Assert.DoesNotContain("\n8 ", output);
            Assert.Contains("12 sound: Sound\\BEEP\n12 screen: Waiting for players to join... | Waiting for players to join... | Player 1 - READY | Player 2 - READY | PRESS 'A' TO BEGIN", output);
        }

        // A on player 2's pad begins a two-player game on the tutorial; START goes to the battle with the theme music
        [Fact]
        public void ABeginsTheTutorialAndStartGoesToTheBattle()
        {
            TestGame game = new TestGame();
            string output = game.Play(TestGame.Press(1, "One", "Start") + TestGame.Press(3, "Two", "Start")
                + TestGame.Press(5, "Two", "A") + TestGame.Press(10, "Two", "Start"));

            // A on pad Two begins the game, so the pad that joined second can begin it.
            Assert.Contains("5 sound: Sound\\PowerUp\n5 video: Textures\\Tutorial\n5 screen: Press START to skip Tutorial | Press START to skip Tutorial\n", output);
            Assert.Contains("10 sound: Sound\\PowerUp\n10 music: Music\\ThemeSong\n10 screen: SCORE: 0 (x0) | SCORE: 0 (x0) | 29:59 | 29:59\n", output);
            Assert.Equal(2, game.Get<int>("players"));
            Assert.True(game.Player2.isAlive);
        }
    }
}
