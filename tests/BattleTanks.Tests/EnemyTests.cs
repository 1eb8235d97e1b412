using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Xunit;

namespace BattleTanks.Tests
{
    public class EnemyTests
    {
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

        // Job 9: an enemy tank that reaches a generator attacks that generator (targets 3 to 7 are generators 1 to 5)
        [Fact]
        public void TankThatReachesAGeneratorAttacksThatGenerator()
        {
            TestGame game = new TestGame();
            EnemyTank onGenerator1 = null, onGenerator4 = null;
            game.BeforeUpdate = frame =>
            {
                if (frame != 10) return;
                onGenerator1 = AddTank(game, new Vector2(-110, -110), 1);
                onGenerator4 = AddTank(game, new Vector2(110, 110), 1);
            };
            game.Play(TestGame.OnePlayerBattle + "11 One A 0\n");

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
                if (frame == 10) tank = AddTank(game, new Vector2(0, 2000), 7);
            };
            game.Play(TestGame.OnePlayerBattle + "12 One A 0\n");

            Assert.Equal(7, tank.target);
            Assert.Equal(new Vector2(0, 170), tank.currentTargetPos);
        }
    }
}
