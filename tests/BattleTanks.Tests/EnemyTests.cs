using System.Collections.Generic;
using System.Text.RegularExpressions;
using Microsoft.Xna.Framework;
using Xunit;

namespace BattleTanks.Tests
{
    public class EnemyTests
    {
        // every random number at its lowest: a raid each frame, of the fewest fighters
        class LowestRandom : System.Random
        {
            /// <summary>
            /// Only the two-argument Next is replaced; Next(int) and NextDouble still return random
            /// values.
            /// </summary>
            public override int Next(int minValue, int maxValue)
            {
                return minValue;
            }
        }

        /// <summary>
        /// Adds a tank with fixed decision and distances, so a test controls them rather than the
        /// spawn code.
        /// </summary>
        static EnemyTank AddTank(TestGame game, Vector2 position, int target)
        {
            EnemyTank tank = new EnemyTank();
            tank.position = position;
            tank.target = target;
            tank.decision = 2;
            tank.chaseDistance = 600;
            tank.stopDistance = 450;
            game.Get<List<EnemyTank>>("myEnemyTankList").Add(tank);
            return tank;
        }

        // An enemy tank that reaches a generator attacks that generator (targets 3 to 7 are generators 1 to 5)
        [Fact]
        public void TankThatReachesAGeneratorAttacksThatGenerator()
        {
            TestGame game = new TestGame();
            EnemyTank onGenerator1 = null, onGenerator4 = null;
            game.BeforeUpdate = frame =>
            {
                if (frame != 10) return;
                // The tank is placed 10 px from generator 1 at (-120, -120) on each axis.
                onGenerator1 = AddTank(game, new Vector2(-110, -110), 1);
                onGenerator4 = AddTank(game, new Vector2(110, 110), 1);
            };
            game.Play(TestGame.OnePlayerBattle + "11 One A 0\n");

            // Target 3 is generator 1, and target 6 is generator 4 at (120, 120).
            Assert.Equal(3, onGenerator1.target);
            Assert.Equal(new Vector2(-120, -120), onGenerator1.currentTargetPos);
            Assert.Equal(6, onGenerator4.target);
            Assert.Equal(new Vector2(120, 120), onGenerator4.currentTargetPos);
            Assert.Equal("Attacking", onGenerator4.AI);
        }

        // Targets run 1 to 7: a tank sent to generator 5 keeps going for it
        [Fact]
        public void TankKeepsTargetSevenForGeneratorFive()
        {
            TestGame game = new TestGame();
            EnemyTank tank = null;
            game.BeforeUpdate = frame =>
            {
                // Target 7 is generator 5, which sits at (0, 170).
                if (frame == 10) tank = AddTank(game, new Vector2(0, 2000), 7);
            };
            game.Play(TestGame.OnePlayerBattle + "12 One A 0\n");

            Assert.Equal(7, tank.target);
            Assert.Equal(new Vector2(0, 170), tank.currentTargetPos);
        }

        // Enemy tanks arrive from a compass edge with the warning for that edge, as cannon or rocket tanks
        [Fact]
        public void TanksArriveFromTheEdgeThatTheWarningNames()
        {
            TestGame game = new TestGame();
            game.BeforeUpdate = frame =>
            {
                // A spawn rate of 2 brings several tank raids within the 30 frames left; fighters
                // would add no Enemy warning.
                if (frame == 10) game.Set("enemySpawnRate", 2);
            };
            string output = game.Play(TestGame.OnePlayerBattle + "40 One A 0\n");

            MatchCollection warnings = Regex.Matches(output, @"sound: Speech\\Enemy(\w+)");
            List<EnemyTank> tanks = game.Get<List<EnemyTank>>("myEnemyTankList");
            // Warnings and tanks are matched by index, so tanks must be added in the same order as
            // their warnings.
            Assert.Equal(warnings.Count, tanks.Count);
            Assert.True(tanks.Count >= 4);
            for (int i = 0; i < tanks.Count; i++)
            {
                Vector2 position = tanks[i].position;
                // Anything beyond ±2150 counts as past an edge; a tank inside that gives "none"
                // and fails.
                string edge = position.Y < -2150 ? "North" : position.Y > 2150 ? "South" : position.X < -2150 ? "West" : position.X > 2150 ? "East" : "none";
                Assert.Equal(warnings[i].Groups[1].Value, edge);
                // Type 1 tanks start with 200 health and the others with 150.
                Assert.Equal(tanks[i].type == 1 ? 200 : 150, tanks[i].health);
            }
        }

        // A tank heads for its target, stops in range and fires
        [Fact]
        public void TankHeadsForItsTargetAndFiresInRange()
        {
            TestGame game = new TestGame();
            EnemyTank tank = null;
            game.BeforeUpdate = frame =>
            {
                if (frame == 10) tank = AddTank(game, new Vector2(700, 0), 1);
            };
            string output = game.Play(TestGame.OnePlayerBattle + "400 One A 0\n");

            Assert.Equal("Attacking", tank.AI);
            Assert.Equal(649, tank.position.X, 0.5);
            // Any frame from 200 to 299 matches, since the exact time depends on the approach and
            // the fire timer.
            Assert.Matches(@"\n2\d\d sound: Sound\\Cannon\n", output);
            // The player starts at 80, and one cannon shell takes 10.
            Assert.Equal(70, game.Player1.health); //its shell hit
        }

        // A tank passing the absent player 2's starting place neither turns on it nor fires at it
        [Fact]
        public void TankIgnoresTheAbsentPlayer()
        {
            TestGame game = new TestGame();
            EnemyTank tank = null;
            game.BeforeUpdate = frame =>
            {
                if (frame != 10) return;
                // The tank starts 60 px from player 2's starting place at (-200, 0), with a short
                // stop distance and a fire timer that allows a shot.
                tank = AddTank(game, new Vector2(-200, -60), 7);
                tank.decision = 1;
                tank.stopDistance = 100;
                tank.fireTimer = 200;
            };
            string output = game.Play(TestGame.OnePlayerBattle + "11 One A 0\n");

            // Still target 7: the absent player never took over as the target.
            Assert.Equal(7, tank.target);
            Assert.DoesNotContain("sound: Sound\\Cannon", output);
        }

        // Each shell hit costs a tank 50 health and gives the shooter 10 pain dealt; a destroyed tank
        // explodes, leaves a wreck and adds the raised multiplier to the score
        [Fact]
        public void ShellHitsDestroyATankAndScoreTheMultiplier()
        {
            TestGame game = new TestGame();
            EnemyTank tank = null;
            int healthAfterFirstHit = 0;
            game.BeforeUpdate = frame =>
            {
                if (frame == 10)
                {
                    tank = AddTank(game, new Vector2(400, 0), 1);
                    // Health 100 means exactly two 50-point shell hits destroy it.
                    tank.health = 100;
                    game.Set("scoreMultiplier", 2);
                    // A bullet timer of 50 lets the first shell fire at once, without the usual
                    // wait.
                    game.Player1.bulletTimer = 50;
                }
                if (frame == 50) healthAfterFirstHit = tank.health;
            };
            string output = game.Play(TestGame.OnePlayerBattle + "10 One LeftTrigger 1\n120 One LeftTrigger 0\n");

            Assert.Equal(50, healthAfterFirstHit);
            Assert.Empty(game.Get<List<EnemyTank>>("myEnemyTankList"));
            // Player1.score counts pain dealt: 2 hits × 10.
            Assert.Equal(20, game.Player1.score);
            // The kill raises the multiplier from 2 to 3 and adds 3 to the shared score, which
            // started at 0.
            Assert.Contains("screen: SCORE: 3 (x3)", output);
            Assert.Single(game.Get<List<Charred>>("myCharredList"));
        }

        // "Incoming" and a fly-by; fighters dive at the player firing rockets and fly on
        [Fact]
        public void FightersDiveAtThePlayerFiringRocketsAndFlyOn()
        {
            TestGame game = new TestGame();
            bool flewOn = false;
            game.BeforeUpdate = frame =>
            {
                List<Fighter> fighters = game.Get<List<Fighter>>("myFighterList");
                if (frame == 10) game.Set("enemySpawnRate", 1); //fighters only
                // Raising the rate to 900 once a fighter exists keeps further raids out of the
                // check.
                if (frame > 10 && fighters.Count > 0) game.Set("enemySpawnRate", 900);
                // Set on any frame and never cleared: a fighter no longer coming and beyond x 600
                // has passed the player.
                flewOn |= fighters.Exists(fighter => !fighter.coming && fighter.position.X > 600);
            };
            string output = game.Play(TestGame.OnePlayerBattle + "1200 One A 0\n");

            Assert.Contains("sound: Speech\\Incoming\n", output);
            Assert.Contains("sound: Sound\\FlyBy\n", output);
            Assert.Contains("sound: Sound\\MissileAway\n", output);
            Assert.True(flewOn);

            // a raid brings at least one fighter, and with player 1 down it goes for player 2
            game = new TestGame();
            game.BeforeUpdate = frame =>
            {
                if (frame == 10) game.Player1.health = 0;
                // With lowest randoms a raid comes this very frame, with the fewest fighters.
                if (frame == 11) game.Set("randomizer", new LowestRandom());
            };
            output = game.Play(TestGame.TwoPlayerBattle + "11 One A 0\n");

            Assert.Contains("11 sound: Speech\\Incoming\n11 sound: Sound\\FlyBy\n", output);
            Assert.Equal(2, Assert.Single(game.Get<List<Fighter>>("myFighterList")).target);
        }

        // A shell hit on a fighter gives 20 pain dealt; one shot down adds twice the raised multiplier
        [Fact]
        public void ShellShootsDownAFighter()
        {
            TestGame game = new TestGame();
            game.BeforeUpdate = frame =>
            {
                if (frame != 10) return;
                Fighter fighter = new Fighter();
                fighter.position = new Vector2(600, 0);
                fighter.target = 1;
                // 50 health falls to one hit; the 20 pain dealt shows in the player's score.
                fighter.health = 50;
                game.Get<List<Fighter>>("myFighterList").Add(fighter);
                game.Set("scoreMultiplier", 2);
                game.Player1.bulletTimer = 50;
            };
            string output = game.Play(TestGame.OnePlayerBattle + "10 One LeftTrigger 1\n11 One LeftTrigger 0\n60 One A 0\n");

            Assert.Equal(20, game.Player1.score);
            Assert.Empty(game.Get<List<Fighter>>("myFighterList"));
            // The multiplier rises from 2 to 3, and twice that gives 6.
            Assert.Contains("screen: SCORE: 6 (x3)", output);
        }

        // Enemy shells cost 10 health, rockets 20, and drop the multiplier to 0; at 0 health the tank
        // explodes, and with no player left the game ends on the statistics, with the rumble stopped
        [Fact]
        public void HitsCostHealthAndTheLastTankLostEndsTheGame()
        {
            TestGame game = new TestGame();
            List<int> health = new List<int>();
            game.BeforeUpdate = frame =>
            {
                if (frame == 10) game.Set("scoreMultiplier", 5);
                // 80 - 10 = 70; the rocket at frame 30 takes it to 50; then health is set to 10
                // and one more cannon shell takes it to 0.
                if (frame == 20) game.AddEnemyShell(game.Player1.position, "CannonTank");
                if (frame == 30) game.AddEnemyShell(game.Player1.position, "RocketTank");
                if (frame == 40) game.Player1.health = 10;
                if (frame == 41) game.AddEnemyShell(game.Player1.position, "CannonTank");
                if (frame == 21 || frame == 31 || frame == 42) health.Add(game.Player1.health);
            };
            string output = game.Play(TestGame.OnePlayerBattle + "50 One A 0\n");

            Assert.Equal(new[] { 70, 50, 0 }, health);
            Assert.Contains("10 screen: SCORE: 0 (x5)", output);
            // The first hit drops the multiplier from 5 to 0.
            Assert.Contains("20 screen: SCORE: 0 (x0)", output);
            Assert.False(game.Player1.isAlive);
            // The explosion comes in frame 42, and the end of the game one frame later.
            Assert.Matches(@"42 sound: Sound\\Explosion\n(.*\n)*43 sound: Sound\\PowerDown\n43 video: Textures\\IntroVideo\n43 screen: STATISTICS", output);
            Assert.Contains("43 rumble: One 0 0\n", output);
        }
    }
}
