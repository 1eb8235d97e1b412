/*
 * Tests the HUD and the screens with a TestGame on a pad script, while the BeforeUpdate hook
 * rewrites private fields such as the clock and the score by name at chosen frames. Each printed
 * screen line joins its texts with " | ", so the assertions match whole screens at exact frames.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Xunit;

namespace BattleTanks.Tests
{
    public class ScreenTests
    {
        // SCORE with its multiplier and the clock counting down from 30:00; the radar measures each blip's distance
        [Fact]
        public void HudShowsScoreClockAndRadar()
        {
            TestGame game = new TestGame();
            EnemyTank enemyTank = new EnemyTank();
            Fighter fighter = new Fighter();
            game.BeforeUpdate = frame =>
            {
                // The assertions expect a second to come off in the same frame's Update. Seconds
                // 10 with split 0 shows 29:09 at frame 100, and seconds 0 at frame 200 borrows a
                // minute to show 28:59.
                if (frame == 100) { game.Set("remainingSeconds", 10); game.Set("remainingSplitSeconds", 0); }
                if (frame == 200) { game.Set("remainingSeconds", 0); game.Set("remainingSplitSeconds", 0); }
                if (frame == 300)
                {
                    game.Set("score", 12);
                    game.Set("scoreMultiplier", 3);
                    enemyTank.position = new Vector2(800, 0);
                    enemyTank.speed = 0;
                    game.Get<List<EnemyTank>>("myEnemyTankList").Add(enemyTank);
                    fighter.position = new Vector2(200, 900);
                    fighter.coming = false;
                    fighter.speed = 0;
                    game.Get<List<Fighter>>("myFighterList").Add(fighter);
                }
            };
            string output = game.Play(TestGame.OnePlayerBattle + "300 One A 0\n");

            // The clock reads 29:59 at frame 5 and 29:58 at frame 65, so the next second comes off
            // 60 frames after the battle's first one.
            Assert.Contains("5 screen: SCORE: 0 (x0) | SCORE: 0 (x0) | 29:59 | 29:59\n", output);
            Assert.Contains("65 screen: SCORE: 0 (x0) | SCORE: 0 (x0) | 29:58 | 29:58\n", output);
            Assert.Contains("100 screen: SCORE: 0 (x0) | SCORE: 0 (x0) | 29:09 | 29:09\n", output);
            Assert.Contains("200 screen: SCORE: 0 (x0) | SCORE: 0 (x0) | 28:59 | 28:59\n", output);
            Assert.Contains("300 screen: SCORE: 12 (x3) | SCORE: 12 (x3) | 28:58 | 28:58\n", output);
            Assert.Equal(20, enemyTank.radarOrigin.X, 0.01);
            Assert.Equal(30, fighter.radarOrigin.X, 0.01);
            Assert.Equal(Vector2.Distance(game.Player1.position, new Vector2(-120, -120)) / 30, game.Get<Generator>("generator1").radarOrigin.X, 0.01);
        }

        // START pauses and START resumes, once each however long it is held; BACK in the pause ends the game
        [Fact]
        public void StartPausesAndResumesAndBackEndsTheGame()
        {
            string output = new TestGame().Play(TestGame.OnePlayerBattle + "20 One Start 1\n30 One Start 0\n40 One Start 1\n50 One Start 0\n"
                + TestGame.Press(60, "One", "Start") + TestGame.Press(70, "One", "Back") + "80 One A 0\n");

            // Pressing START at frame 20 prints two PowerDown sounds and the paused screen, and
            // the next press at frame 40 prints two PowerUp sounds and resumes.
            Assert.Contains("20 sound: Sound\\PowerDown\n20 sound: Sound\\PowerDown\n20 screen: SCORE: 0 (x0) | SCORE: 0 (x0) | 29:59 | 29:59 | GAME PAUSED\n", output);
            Assert.Contains("40 sound: Sound\\PowerUp\n40 sound: Sound\\PowerUp\n40 screen: SCORE: 0 (x0) | SCORE: 0 (x0) | 29:59 | 29:59\n", output);
            // No printed line may start with frames 21 to 30 or 41 to 50, so holding or releasing
            // START gives no output and no second toggle.
            Assert.DoesNotMatch(@"\n(2[1-9]|30|4[1-9]|50) ", output);
            Assert.Contains("60 screen: SCORE: 0 (x0) | SCORE: 0 (x0) | 29:59 | 29:59 | GAME PAUSED\n", output);
            Assert.Contains("70 screen: STATISTICS", output);
        }

        // Holding out until the clock runs down rolls the credits, then the statistics
        [Fact]
        public void ClockRunningDownRollsTheCreditsThenTheStatistics()
        {
            TestGame game = new TestGame();
            game.BeforeUpdate = frame =>
            {
                if (frame != 10) return;
                // Seconds 1 with split 0 at frame 10 lets that frame's Update run the clock out,
                // so the credits, the PowerUp sound and the intro video all appear at frame 10.
                game.Set("remainingMinutes", 0);
                game.Set("remainingSeconds", 1);
                game.Set("remainingSplitSeconds", 0);
            };
            string output = game.Play(TestGame.OnePlayerBattle + "3000 One A 0\n");

            Assert.Contains("10 sound: Sound\\PowerUp\n10 video: Textures\\IntroVideo\n10 screen: Congratulations! The enemy is retreating! You have successfully | ", output);
            Assert.Contains("2910 sound: Sound\\PowerDown\n2910 screen: STATISTICS", output);
        }

        // Shots fired, mines laid, pain dealt and score for each player who played; A goes back to the start screen
        [Fact]
        public void StatisticsShowEachPlayerAndAGoesBackToTheStartScreen()
        {
            TestGame game = new TestGame();
            game.BeforeUpdate = frame =>
            {
                if (frame != 70) return;
                // Player 1's score shows under Pain Dealt and the game's shared score under SCORE
                // for both players. Player 1 is expected to read shots 1, mines 0, pain 30, score
                // 7, and player 2 shots 1, mines 2, pain 0, score 7.
                game.Player1.score = 30;
                game.Player2.minesLayed = 2;
                game.Set("score", 7);
            };
            // Each pad holds the left trigger from frame 7 to 60, which the statistics count as
            // one shot per player.
            string output = game.Play(TestGame.TwoPlayerBattle + "7 One LeftTrigger 1\n7 Two LeftTrigger 1\n60 One LeftTrigger 0\n60 Two LeftTrigger 0\n"
                + TestGame.Press(80, "One", "Start") + TestGame.Press(90, "One", "Back") + TestGame.Press(100, "Two", "A"));

            Assert.Contains("90 screen: STATISTICS | STATISTICS | Player 1 | Player 1 | Player 2 | Player 2 | Shots Fired | Shots Fired | Mines Layed | Mines Layed"
                + " | Pain Dealt | Pain Dealt | SCORE | SCORE | Press A to Continue | Press A to Continue"
                + " | 1 | 1 | 0 | 0 | 30 | 30 | 7 | 7 | 1 | 1 | 2 | 2 | 0 | 0 | 7 | 7\n", output);
            // A on pad Two also leaves the statistics, with a BEEP.
            Assert.Contains("100 sound: Sound\\BEEP\n100 screen: Waiting for players to join...", output);
        }
    }
}
