using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Xunit;

namespace BattleTanks.Tests
{
    public class DrivingTests
    {
        // The left stick turns the hull, the right trigger speeds up to top speed, letting go slows the tank,
        // the right shoulder reverses; the tank leaves tracks and the camera follows the one player
        [Fact]
        public void TankTurnsSpeedsUpSlowsDownAndReverses()
        {
            TestGame game = new TestGame();
            float topSpeed = 0, rotation = 0, stopped = 1, reversing = 0;
            game.BeforeUpdate = frame =>
            {
                // Read after 150 frames of full trigger; the turn came from 20 frames of stick at
                // -0.5, which gives -0.2, or 0.01 a frame.
                if (frame == 160) { topSpeed = game.Player1.speed; rotation = game.Player1.tankRotation; }
                // The trigger is released at 160, so 240 frames of coasting bring the speed to
                // about 0.
                if (frame == 400) stopped = game.Player1.speed;
                if (frame == 520) reversing = game.Player1.speed;
            };
            game.Play(TestGame.OnePlayerBattle + "10 One LeftStickX -0.5\n30 One LeftStickX 0\n10 One RightTrigger 1\n160 One RightTrigger 0\n"
                + "400 One RightShoulder 1\n520 One RightShoulder 0\n650 One A 0\n");

            // The tolerances allow for the frame-by-frame approach to the limits.
            Assert.Equal(2, topSpeed, 0.02);
            Assert.Equal(-0.2, rotation, 0.001);
            Assert.Equal(0, stopped, 0.01);
            Assert.Equal(-1, reversing, 0.02);
            Assert.NotEmpty(game.Get<List<Tracks>>("myTracksList"));
            // For one player the camera sits at the negative of the tank's position.
            Assert.Equal(-game.Player1.position, game.Get<Camera2D>("camera").Position); //stopped again
        }

        // The arena's edges: wider for one player than for two
        [Fact]
        public void ArenaEdgesHoldTheTanks()
        {
            TestGame game = new TestGame();
            game.BeforeUpdate = frame =>
            {
                if (frame == 10) game.Player1.position = new Vector2(5000, -5000);
            };
            game.Play(TestGame.OnePlayerBattle + "11 One A 0\n");
            // One player: X is held to at most 1350 and Y to at least -1400.
            Assert.Equal(new Vector2(1350, -1400), game.Player1.position);

            game = new TestGame();
            game.BeforeUpdate = frame =>
            {
                if (frame != 10) return;
                game.Player1.position = new Vector2(5000, 5000);
                game.Player2.position = new Vector2(-5000, -5000);
            };
            game.Play(TestGame.TwoPlayerBattle + "11 One A 0\n");
            // Two players: the limits shrink to ±950 and ±550, and the camera zooms out to 0.6.
            Assert.Equal(new Vector2(950, 550), game.Player1.position);
            Assert.Equal(new Vector2(-950, -550), game.Player2.position);
            Assert.Equal(0.6f, game.Get<Camera2D>("camera").Scale);
        }

        // A tank bounces off a generator, an enemy tank and the other player
        [Fact]
        public void TankBouncesOffGeneratorsEnemyTanksAndTheOtherPlayer()
        {
            TestGame game = new TestGame();
            List<float> speedsAfterBump = new List<float>();
            game.BeforeUpdate = frame =>
            {
                // Speeds are read one frame after each placement, so each one shows the result of
                // a single update.
                if (frame == 11 || frame == 21 || frame == 31) speedsAfterBump.Add(game.Player1.speed);
                if (frame == 10) game.Player1.position = new Vector2(130, -110); //generator 3
                if (frame == 20)
                {
                    game.Player1.position = new Vector2(600, 400);
                    EnemyTank enemyTank = new EnemyTank();
                    // The enemy is placed 20 px to the right of the tank, so the two overlap.
                    enemyTank.position = new Vector2(620, 400);
                    game.Get<List<EnemyTank>>("myEnemyTankList").Add(enemyTank);
                }
                if (frame == 30) game.Player1.position = new Vector2(game.Player2.position.X + 30, game.Player2.position.Y);
                // Forward speed 1 is restored at each placement, so a negative speed afterwards
                // can only come from the bump.
                if (frame % 10 == 0) game.Player1.speed = 1;
            };
            game.Play(TestGame.TwoPlayerBattle + "31 One A 0\n");

            Assert.All(speedsAfterBump, speed => Assert.True(speed < 0));
            Assert.Equal(3, speedsAfterBump.Count);
        }

        // The right stick turns the turret; the left trigger fires a shell each time the bullet timer allows,
        // every 50 frames, or every 20 with rapid fire, with a rumble whose strengths run from 0 to 1
        [Fact]
        public void TriggerFiresEachTimeTheBulletTimerAllows()
        {
            TestGame game = new TestGame();
            int normalShots = 0;
            game.BeforeUpdate = frame =>
            {
                if (frame != 110) return;
                normalShots = game.Player1.shotsFired;
                game.Player1.rapidFire = true;
            };
            // The turret gets ten frames of full right stick, and the first shell leaves along
            // that angle (0.3).
            string output = game.Play(TestGame.OnePlayerBattle + "10 One RightStickX 1\n20 One RightStickX 0\n10 One LeftTrigger 1\n210 One LeftTrigger 0\n");

            // The trigger is held from frame 10, and the first shot comes at 54, the next 50
            // frames later at 104.
            Assert.Contains("54 sound: Sound\\Cannon\n", output);
            // The rumble line gives the pad and then the two motor strengths, one frame after the
            // shot.
            Assert.Contains("55 rumble: One 0.25 0.5\n", output);
            Assert.DoesNotContain("55 rumble: One 0 0\n", output); //one player: pad 2 is pad 1, and its idle motors must not stop the rumble
            Assert.Contains("104 sound: Sound\\Cannon\n", output);
            // Rapid fire is switched on at 110, after exactly these two normal shots.
            Assert.Equal(2, normalShots);
            Assert.Equal(2 + 5, game.Player1.shotsFired); //from frame 110: at 124, 144, 164, 184 and 204
            Assert.Equal(0.3, game.Get<List<Bullet>>("myBulletList")[0].rotation, 0.001);
        }
    }
}
