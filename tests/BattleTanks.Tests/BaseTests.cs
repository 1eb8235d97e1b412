/*
 * Tests of the generators and the repair bay, each playing a scripted battle with a per-frame
 * callback that moves tanks, fires enemy shells or flips generator state at chosen frames, then
 * checking the printed "<frame> <kind>: <text>" lines and the objects it read. Each play script
 * ends with an extra line, which sets A up and keeps the run going at least to that frame.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Xunit;

namespace BattleTanks.Tests
{
    public class BaseTests
    {
        // Enemy fire wears a generator down; at 0 health it blows up and the power bar shortens
        [Fact]
        public void EnemyFireBlowsUpAGeneratorAndThePowerDrops()
        {
            TestGame game = new TestGame();
            // Kept outside the callback so the assertions after the run can still see the
            // generator that was fetched last.
            Generator generator = null;
            List<int> health = new List<int>();
            int powerBefore = 0;
            game.BeforeUpdate = frame =>
            {
                generator = game.Get<Generator>("generator1");
                if (frame == 10) game.AddEnemyShell(generator.position, "CannonTank");
                if (frame == 20) game.AddEnemyShell(generator.position, "RocketTank");
                // The health is set so that the single cannon shell at frame 31 brings it to
                // exactly 0.
                if (frame == 30) { generator.health = 10; powerBefore = game.Get<int>("powerGeneration"); }
                if (frame == 31) game.AddEnemyShell(generator.position, "CannonTank");
                // Read one frame after each shell, once its hit has landed.
                if (frame == 11 || frame == 21) health.Add(generator.health);
            };
            string output = game.Play(TestGame.OnePlayerBattle + "40 One A 0\n");

            Assert.Equal(5, game.Get<List<Generator>>("myGeneratorList").Count);
            // The readings put a cannon shell at 10 health and a rocket at 20.
            Assert.Equal(new[] { 90, 70 }, health);
            Assert.False(generator.isAlive);
            Assert.Contains("31 sound: Sound\\Explosion\n", output);
            Assert.Equal(5, powerBefore);
            Assert.Equal(4, game.Get<int>("powerGeneration"));
        }

        // A damaged tank in the bay hears the repair sequence and regains 5 health (5 generators) every 50 frames, up to 100
        [Fact]
        public void RepairBayRepairsADamagedTankToFull()
        {
            TestGame game = new TestGame();
            List<int> health = new List<int>();
            game.BeforeUpdate = frame =>
            {
                if (frame == 10) game.Player1.position = new Vector2(0, 0);
                if (frame == 59 || frame == 60) health.Add(game.Player1.health);
            };
            string output = game.Play(TestGame.OnePlayerBattle + "300 One A 0\n");

            Assert.Contains("10 sound: Speech\\RepairSequence\n", output);
            // The one-frame jump from 80 to 85 is one repair step from five live generators.
            Assert.Equal(new[] { 80, 85 }, health);
            // From 85, three more steps of 5, 50 frames apart, reach 100, and both sounds print in
            // that frame.
            Assert.Contains("209 sound: Sound\\PowerDown\n209 sound: Speech\\RepairComplete\n", output);
            Assert.Equal(100, game.Player1.health);
        }

        // A tank destroyed in the bay is repaired no more
        [Fact]
        public void RepairBayStopsForATankDestroyedInIt()
        {
            TestGame game = new TestGame();
            game.BeforeUpdate = frame =>
            {
                if (frame == 10) game.Player1.position = new Vector2(0, 0);
                if (frame == 20) game.Player1.health = 0;
            };
            // With two players, losing player 1 still leaves a tank, so the run carries on past
            // frame 20.
            game.Play(TestGame.TwoPlayerBattle + "120 One A 0\n");

            Assert.False(game.Player1.isAlive);
            Assert.Equal(0, game.Player1.health);
        }

        // Repair gives 1 health per live generator, stops at 100, and gives none with every generator down
        [Fact]
        public void RepairFollowsTheLiveGenerators()
        {
            TestGame game = new TestGame();
            List<int> health = new List<int>();
            game.BeforeUpdate = frame =>
            {
                // This reading comes before the overwrites below in the same frame, so it records
                // the repaired value.
                if (frame == 60 || frame == 110 || frame == 300) health.Add(game.Player1.health);
                if (frame == 10)
                {
                    game.Player1.position = new Vector2(0, 0);
                    game.Get<Generator>("generator1").isAlive = false;
                    game.Get<Generator>("generator2").isAlive = false;
                }
                if (frame == 60) game.Player1.health = 98;
                if (frame == 110)
                {
                    game.Player1.health = 80;
                    foreach (Generator generator in game.Get<List<Generator>>("myGeneratorList")) generator.isAlive = false;
                }
            };
            game.Play(TestGame.OnePlayerBattle + "300 One A 0\n");

            // With three live generators, 80 becomes 83. Then 98 plus 3 is capped at 100. With
            // every generator down, 80 stays 80.
            Assert.Equal(new[] { 83, 100, 80 }, health);
        }
    }
}
