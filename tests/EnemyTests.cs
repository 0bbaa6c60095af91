/*
 * Checks the enemy scripts against the stub host. Each test first edits the .ini through Settings,
 * then creates SpawnEnemy or RotinaControlaBlip and raises their Tick directly. It then reads the
 * static state the scripts expose (Elementos, Mob1 to Mob5, Points, Save, Mobs), along with
 * World.Peds, the .ini on disk and the native calls captured in Printed. The order matters because
 * a script reads its settings file in its constructor, so an edit made after creation goes unseen.
 * NewGame resets that shared state and restores the shipped .ini around each test.
 */
using System.IO;
using Enemies;
using GTA;
using Xunit;

namespace Tests
{
    public class EnemyTests : NewGame
    {
        /// <summary>
        /// Settings replaces the "[PROGRESS]" header with this text, so the MISSION3 and MOBS
        /// sections land just ahead of a new PROGRESS header; File.ReadAllLines splits the \n
        /// separators into lines.
        /// </summary>
        const string Stage3 = "[MISSION3]\nBOSS3_MODEL=m_y_boss\nBOSS3_WEAPON=12\nBOSS3_HEALTH=200\nBOSS3_ARMOR=50\nBOSS3_ACCURACY=70\n" +
            "BOSS3_FIREPOWER=3\nBOSS3_PREVENT_RAGDOLL=true\nBOSS3_MOB2_EXISTS=true\n[MOBS]\nMOB2_HEALTH=150\nMOB2_ARMOR=20\n[PROGRESS]";

        [Fact]
        public void WaveCreatesTheStageBossAndItsEnabledGuards()
        {
            Settings("[PROGRESS]", Stage3);
            // Stage 3 is selected so that the MISSION3 values above are the ones in use.
            Points.Total = 3;
            SpawnEnemy script = new SpawnEnemy();
            Assert.Equal(30000, script.Interval);
            // A single Tick is expected to create the whole wave.
            script.RaiseTick();

            Ped boss = Elementos.ped;
            Assert.Equal(new Model("m_y_boss"), boss.Model);
            Assert.Equal("400, -120, 8", boss.Position.ToString());
            Assert.Equal(new[] { 200, 200, 50, 70 }, new[] { boss.Health, boss.MaxHealth, boss.Armor, boss.Accuracy });
            Assert.Equal(3f, boss.FireDamageMultiplier);
            Assert.True(boss.PreventRagdoll);
            Assert.Equal(RelationshipGroup.Criminal, boss.RelationshipGroup);
            Assert.Equal(BlipColor.Red, Elementos.blip.Color);
            // Function.Call prints the native's name and then each argument, with a ped shown as
            // ped#N, so the boss's Number ties these lines to this ped.
            Assert.Contains("GIVE_WEAPON_TO_CHAR ped#" + boss.Number + " 12 15000 0", Printed);
            Assert.Contains("SET_CHAR_MONEY ped#" + boss.Number + " 18000", Printed);

            Ped guard = Mob2.ped;
            Assert.Equal(new Model("m_m_gunnut_01"), guard.Model);
            // The third argument is the number of decimal places compared, so the guard must stand
            // about 0.5 from the boss.
            Assert.Equal(0.5f, guard.Position.DistanceTo(boss.Position), 3);
            Assert.Equal(RelationshipGroup.Criminal, guard.RelationshipGroup);
            Assert.Equal(BlipColor.Blue, Mob2.blip.Color);
            Assert.Contains("SET_CHAR_MONEY ped#" + guard.Number + " 3250", Printed);

            // Stage3 enables only MOB2, so the other guard slots stay null.
            Assert.True(Mob1.ped == null && Mob3.ped == null && Mob4.ped == null && Mob5.ped == null);
            Assert.Equal(4, Save.Game);
            Assert.Equal(2, Mobs.Quantidade);
        }

        [Fact]
        public void WaveWithoutABossGivesItsCountBack()
        {
            // RotinaControlaBlip's first Tick reads this out-of-range SLOT=9, and the SpawnEnemy
            // Tick that follows is expected to create nothing.
            Settings("SLOT=1", "SLOT=9");
            new RotinaControlaBlip().RaiseTick();
            SpawnEnemy script = new SpawnEnemy();
            script.RaiseTick();
            Points.Total = 1;
            // World.CreatePed returns null for a model in Missing, so this wave's boss cannot be
            // created.
            World.Missing.Add(new Model("ig_luis"));
            script.RaiseTick();
            // Neither failed wave may leave a ped or a counted mob behind, otherwise the next Tick
            // would be blocked.
            Assert.Equal(new[] { 0, 0, 0 }, new[] { World.Peds.Count, Mobs.Quantidade, Save.Game });

            World.Missing.Clear();
            // Once the model can be created again, the same script creates the boss on its next
            // Tick.
            script.RaiseTick();
            Assert.True(script.Exists(Elementos.ped));
        }

        [Fact]
        public void NoWaveWhileCountedOrBossExistsOrPlayerDead()
        {
            SpawnEnemy script = new SpawnEnemy();
            // A nonzero mob count alone blocks the wave.
            Mobs.Quantidade = 1;
            script.RaiseTick();
            Assert.Null(Elementos.ped);

            Mobs.Quantidade = 0;
            // Health 0 makes isDead true for the player's character.
            Player.Character.Health = 0;
            script.RaiseTick();
            Assert.Null(Elementos.ped);

            Player.Character.Health = 50;
            script.RaiseTick();
            Ped boss = Elementos.ped;
            // With the count cleared but the boss still existing, the Tick must neither replace
            // the boss nor add a ped.
            Mobs.Quantidade = 0;
            script.RaiseTick();
            Assert.Same(boss, Elementos.ped);
            Assert.Single(World.Peds);
        }

        [Fact]
        public void DeadBossIsClearedTheStageSavedAndTheGameAutosaved()
        {
            Settings("SLOT=1", "SLOT=3");
            RotinaControlaBlip script = new RotinaControlaBlip();
            // The first Tick loads SLOT=3 into Points.Total.
            script.RaiseTick();
            Assert.Equal(3, Points.Total);
            new SpawnEnemy().RaiseTick();
            Ped boss = Elementos.ped;
            // Standing on the boss is expected to put the player in the Cop group.
            Player.Character.Position = boss.Position;
            script.RaiseTick();
            Assert.Equal(RelationshipGroup.Cop, Player.Character.RelationshipGroup);

            boss.Health = 0;
            int start = GTA.Game.Time;
            script.RaiseTick();
            // Script.Wait only adds to Game.Time, so the difference is the total waited during
            // this Tick, 5000 + 8000 = 13000 ms.
            Assert.Equal(5000 + 8000, GTA.Game.Time - start);
            // A string argument to Function.Call is printed inside quotes.
            Assert.Contains("\"~r~Boss 3 ~w~was defetead\"", Printed);
            Assert.True(Elementos.ped == null && !script.Exists(boss) && boss.blip == null);
            Assert.Equal(4, Points.Total);
            // SetValue writes the file at once, so the next stage is already on disk after the
            // Tick.
            Assert.Contains("SLOT=4", File.ReadAllText(Ini));
            Assert.Equal(RelationshipGroup.Player, Player.Character.RelationshipGroup);
            Assert.Contains("Game.DoAutoSave", Printed);
            Assert.Equal(0, Save.Game);
            // The message must be printed exactly once.
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(Printed, "IV Vigilante Missions"));
        }

        [Fact]
        public void EighthBossWrapsProgressToTheFirst()
        {
            Settings("SLOT=1", "SLOT=8");
            RotinaControlaBlip script = new RotinaControlaBlip();
            script.RaiseTick();
            new SpawnEnemy().RaiseTick();
            // The stage 8 boss is expected at this position.
            Assert.Equal("-1300, -1150, 25", Elementos.ped.Position.ToString());
            Elementos.ped.Health = 0;
            script.RaiseTick();
            Assert.Contains("\"~r~Boss 8 ~w~was defetead\"", Printed);
            Assert.Contains("\"Congratulations! You cleaned the city from the worst criminals!\"", Printed);
            // After the last stage, progress returns to 1 both in memory and in the file.
            Assert.Equal(1, Points.Total);
            Assert.Contains("SLOT=1", File.ReadAllText(Ini));
        }

        [Fact]
        public void DeadGuardIsClearedWithoutAdvancingAndSavesOnlyAtSix()
        {
            // A MISSION1 section enabling only guard 1 is inserted ahead of the PROGRESS header.
            Settings("[PROGRESS]", "[MISSION1]\nBOSS1_MOB1_EXISTS=true\n[PROGRESS]");
            RotinaControlaBlip script = new RotinaControlaBlip();
            new SpawnEnemy().RaiseTick();
            Player.Character.Position = Elementos.ped.Position;
            Mob1.ped.Health = 0;
            // Only the guard has died, so the stage must not advance and the player keeps the Cop
            // group.
            script.RaiseTick();
            Assert.Null(Mob1.ped);
            // Save.Game is expected at 5, and no autosave happens until the boss dies as well.
            Assert.Equal(new[] { 1, 1, 5 }, new[] { Points.Total, Mobs.Quantidade, Save.Game });
            Assert.DoesNotContain("defetead", Printed);
            Assert.DoesNotContain("Game.DoAutoSave", Printed);
            Assert.Equal(RelationshipGroup.Cop, Player.Character.RelationshipGroup);

            Elementos.ped.Health = 0;
            script.RaiseTick();
            Assert.Contains("Game.DoAutoSave", Printed);
            Assert.Equal(RelationshipGroup.Player, Player.Character.RelationshipGroup);
        }
    }
}
