/*
 * Tests pick-ups on a TestGame whose script puts one player in a battle. The BeforeUpdate hook
 * runs with the frame number just before each Update, reads or plants objects in the game's
 * private lists by field name, and hands what it saw to the assertions through captured locals.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Xunit;

namespace BattleTanks.Tests
{
    public class PowerUpTests
    {
        // A power-up appears at random; driving over it gives its power (voice, power-up sound, a text flash)
        // until it runs out after its time (power-down sound)
        [Fact]
        public void PickUpGivesItsPowerUntilItRunsOut()
        {
            TestGame game = new TestGame();
            // Stays null if no pick-up ever spawns, which fails the first assertion.
            PickUp pickUp = null;
            int pickUpFrame = 0, textFlashes = 0;
            bool[] powersWhenPickedUp = null;
            game.BeforeUpdate = frame =>
            {
                List<PickUp> pickUps = game.Get<List<PickUp>>("myPickUpList");
                // Moving the player onto the first pick-up before that frame's Update gets it
                // collected in the same frame, so both power-up sounds are expected at
                // pickUpFrame.
                if (pickUp == null && pickUps.Count > 0)
                {
                    pickUp = pickUps[0];
                    pickUpFrame = frame;
                    game.Player1.position = pickUp.position;
                }
                // One frame later the collecting Update has run, so the flags and the message
                // count show its result.
                if (pickUp != null && frame == pickUpFrame + 1)
                {
                    powersWhenPickedUp = new[] { game.Player1.superSpeed, game.Player1.rapidFire, game.Player1.mineLay };
                    textFlashes = game.Get<List<Message>>("myTextMessageList").Count;
                    // This setting is what makes the expected PowerDown land at pickUpFrame + 11.
                    game.Player1.powerUpTimer = 3990;
                }
            };
            string output = game.Play(TestGame.OnePlayerBattle + "1000 One A 0\n");

            Assert.NotNull(pickUp);
            Assert.Contains(pickUpFrame + " sound: Sound\\VoxPowerUp\n" + pickUpFrame + " sound: Sound\\PowerUp\n", output);
            Assert.Equal(1, textFlashes);
            // Types 1, 2 and 3 map to superSpeed, rapidFire and mineLay, so only the flag matching
            // the pick-up's type is expected to be set.
            Assert.Equal(new[] { pickUp.type == 1, pickUp.type == 2, pickUp.type == 3 }, powersWhenPickedUp);
            Assert.Contains((pickUpFrame + 11) + " sound: Sound\\PowerDown\n", output);
            Assert.False(game.Player1.superSpeed || game.Player1.rapidFire || game.Player1.mineLay);
        }

        // The absent player 2 of a one-player game collects no pick-up at its starting place
        [Fact]
        public void AbsentPlayerCollectsNoPickUp()
        {
            TestGame game = new TestGame();
            PickUp pickUp = new PickUp();
            pickUp.position = new Vector2(-200, 0);
            game.BeforeUpdate = frame =>
            {
                // The pick-up is added before frame 10's Update at (-200, 0), the place the test
                // treats as player 2's start, and the list must still hold it afterwards.
                if (frame == 10) game.Get<List<PickUp>>("myPickUpList").Add(pickUp);
            };
            string output = game.Play(TestGame.OnePlayerBattle + "11 One A 0\n");

            Assert.Contains(pickUp, game.Get<List<PickUp>>("myPickUpList"));
            Assert.DoesNotContain("sound: Sound\\VoxPowerUp", output);
        }

        // With the mine layer the left trigger lays mines instead of firing; an enemy tank that touches one is destroyed
        [Fact]
        public void MineLayerLaysMinesThatDestroyEnemyTanks()
        {
            TestGame game = new TestGame();
            game.BeforeUpdate = frame =>
            {
                if (frame == 10)
                {
                    PickUp mineLayer = new PickUp();
                    mineLayer.type = 3;
                    mineLayer.position = game.Player1.position;
                    game.Get<List<PickUp>>("myPickUpList").Add(mineLayer);
                }
                if (frame == 110)
                {
                    EnemyTank enemyTank = new EnemyTank();
                    // This throws if no mine has been laid by frame 110, and the assertions expect
                    // exactly one from holding the trigger between frames 10 and 100.
                    enemyTank.position = game.Get<List<Mine>>("myMineList")[0].position;
                    game.Get<List<EnemyTank>>("myEnemyTankList").Add(enemyTank);
                }
            };
            string output = game.Play(TestGame.OnePlayerBattle + "10 One LeftTrigger 1\n100 One LeftTrigger 0\n120 One A 0\n");

            Assert.Contains("65 sound: Sound\\Reload\n", output);
            Assert.Equal(1, game.Player1.minesLayed);
            Assert.Equal(0, game.Player1.shotsFired);
            Assert.DoesNotContain("sound: Sound\\Cannon", output);
            Assert.Empty(game.Get<List<Mine>>("myMineList"));
            Assert.Empty(game.Get<List<EnemyTank>>("myEnemyTankList"));
            Assert.Contains("111 screen: SCORE: 1 (x1)", output);
        }
    }
}
