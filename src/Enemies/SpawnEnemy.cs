/*
 * Every 30 seconds, spawns one armed crime boss and up to five guards around it, but only when no
 * enemy is counted, the player is alive and no boss ped exists. The stage number in Points.Total,
 * from 1 to 8, picks the settings keys read for the boss's model, spawn point, weapon, health,
 * armor, accuracy, firepower and ragdoll flag, and it decides which of the five guard slots are
 * filled. Mobs.Quantidade, Elementos, Mob1 to Mob5 and Save.Game are shared state outside this
 * class, read and written here. The count blocks new spawns until it falls back to zero, and
 * Save.Game goes up once for each guard slot left empty. Each ped spawned here gets a map blip, a
 * fight task and a cash amount worked out from the stage, its health and its armor.
 */
using GTA;
using GTA.Native;

namespace Enemies
{
    /// <summary>
    /// All work happens in the tick handler that the constructor registers. The class has no fields
    /// of its own and changes only the shared static members of other types.
    /// </summary>
    public class SpawnEnemy : Script
    {
        /// <summary>
        /// The constructor only sets the timer and attaches the handler, so nothing is spawned at
        /// construction. The first check happens on the first tick.
        /// </summary>
        public SpawnEnemy()
        {
            // Interval is in milliseconds, so the handler runs about every 30 seconds. Once the
            // enemy count is back to zero, a new boss can appear up to 30 seconds later.
            Interval = 30000;
            Tick += (sender, e) =>
                    {
                        // This is a fixed bonus added to each guard's cash in the MobTotal sums
                        // below. The boss's cash does not include it.
                        int MobRecompensa = 2000;
                        // Three gates must all pass: nothing is counted, the player's character is
                        // alive, and Elementos.ped holds no existing ped. For example, a count of
                        // 1 left from a living boss makes the whole tick do nothing.
                        if ((Mobs.Quantidade <= 0) && (Player.Character.isAlive) && (!Exists(Elementos.ped)))
                        {
                            // The count is raised before the pause and before anything is created,
                            // so it is already above zero during the 500 ms Wait. If no boss can
                            // be made, the branch further down takes this back.
                            Mobs.Quantidade = (Mobs.Quantidade + 1);
                            // Wait pauses this script for half a second inside the tick. The
                            // checks above are not repeated afterwards, so the code after it runs
                            // on the state seen before the pause.
                            Wait(500);
                            // All eight boss models are read on every tick, although only the one
                            // matching Points.Total is used. Each comes from key BOSSn_MODEL in
                            // section MISSIONn and falls back to "ig_luis" when the setting is
                            // absent.
                            Model bossA = Settings.GetValueModel("BOSS1_MODEL", "MISSION1", "ig_luis");
                            Model bossB = Settings.GetValueModel("BOSS2_MODEL", "MISSION2", "ig_luis");
                            Model bossC = Settings.GetValueModel("BOSS3_MODEL", "MISSION3", "ig_luis");
                            Model bossD = Settings.GetValueModel("BOSS4_MODEL", "MISSION4", "ig_luis");
                            Model bossE = Settings.GetValueModel("BOSS5_MODEL", "MISSION5", "ig_luis");
                            Model bossF = Settings.GetValueModel("BOSS6_MODEL", "MISSION6", "ig_luis");
                            Model bossG = Settings.GetValueModel("BOSS7_MODEL", "MISSION7", "ig_luis");
                            Model bossH = Settings.GetValueModel("BOSS8_MODEL", "MISSION8", "ig_luis");
                            // Points.Total has a single value, so at most one of these eight
                            // branches creates a ped. The spawn point comes from key
                            // BOSSn_LOCATION in section BOSS_SPAWN_LOCATION, and no fallback
                            // vector is passed. A stage of 0 or 9 matches no branch and ends at
                            // the return below.
                            if ((Points.Total == 1) && (!Exists(Elementos.ped)))
                                Elementos.ped = World.CreatePed(bossA, Settings.GetValueVector3("BOSS1_LOCATION", "BOSS_SPAWN_LOCATION"));
                            if ((Points.Total == 2) && (!Exists(Elementos.ped)))
                                Elementos.ped = World.CreatePed(bossB, Settings.GetValueVector3("BOSS2_LOCATION", "BOSS_SPAWN_LOCATION"));
                            if ((Points.Total == 3) && (!Exists(Elementos.ped)))
                                Elementos.ped = World.CreatePed(bossC, Settings.GetValueVector3("BOSS3_LOCATION", "BOSS_SPAWN_LOCATION"));
                            if ((Points.Total == 4) && (!Exists(Elementos.ped)))
                                Elementos.ped = World.CreatePed(bossD, Settings.GetValueVector3("BOSS4_LOCATION", "BOSS_SPAWN_LOCATION"));
                            if ((Points.Total == 5) && (!Exists(Elementos.ped)))
                                Elementos.ped = World.CreatePed(bossE, Settings.GetValueVector3("BOSS5_LOCATION", "BOSS_SPAWN_LOCATION"));
                            if ((Points.Total == 6) && (!Exists(Elementos.ped)))
                                Elementos.ped = World.CreatePed(bossF, Settings.GetValueVector3("BOSS6_LOCATION", "BOSS_SPAWN_LOCATION"));
                            if ((Points.Total == 7) && (!Exists(Elementos.ped)))
                                Elementos.ped = World.CreatePed(bossG, Settings.GetValueVector3("BOSS7_LOCATION", "BOSS_SPAWN_LOCATION"));
                            if ((Points.Total == 8) && (!Exists(Elementos.ped)))
                                Elementos.ped = World.CreatePed(bossH, Settings.GetValueVector3("BOSS8_LOCATION", "BOSS_SPAWN_LOCATION"));

                            // Everything from here to the guards needs the boss created above.
                            // Without one (a stage outside 1 to 8, or a model the game cannot
                            // create) the count is given back, so the next tick tries again.
                            if (!Exists(Elementos.ped))
                            {
                                Mobs.Quantidade = (Mobs.Quantidade - 1);
                                return;
                            }
                            // The red blip is stored in Elementos.blip next to the ped, so both
                            // handles live in the same shared holder.
                            Elementos.blip = Elementos.ped.AttachBlip();
                            Elementos.blip.Color = BlipColor.Red;
                            // Shows the message on screen for 7000 ms. In GTA text, ~r~ colours
                            // "crime boss" red and ~w~ switches back to white for the rest.
                            Function.Call("PRINT_STRING_WITH_LITERAL_STRING_NOW", "STRING", "A dangerous ~r~crime boss ~w~was spotted", 7000, 1);
                            Function.Call("SET_CHAR_HEADING", Elementos.ped, 0.0f);
                            // The fight task against the player is issued first.
                            // GuardCurrentPosition is the last task given, further down, after all
                            // stats are set.
                            Elementos.ped.Task.FightAgainst(Player.Character);
                            // Weapon switching is blocked, so the boss keeps the one weapon given
                            // below instead of changing to another.
                            Elementos.ped.BlockWeaponSwitching = true;
                            Elementos.ped.AlwaysDiesOnLowHealth = true;
                            Elementos.ped.CowerInsteadOfFleeing = true;
                            // Each of the following eight-branch blocks tests the same
                            // Points.Total, so exactly one line per block runs for stages 1 to 8.
                            // The weapon id comes from BOSSn_WEAPON with a fallback of 0, and the
                            // boss gets 15000 rounds.
                            if (Points.Total == 1)
                                Function.Call("GIVE_WEAPON_TO_CHAR", Elementos.ped, Settings.GetValueInteger("BOSS1_WEAPON", "MISSION1", 0), 15000, 0);
                            if (Points.Total == 2)
                                Function.Call("GIVE_WEAPON_TO_CHAR", Elementos.ped, Settings.GetValueInteger("BOSS2_WEAPON", "MISSION2", 0), 15000, 0);
                            if (Points.Total == 3)
                                Function.Call("GIVE_WEAPON_TO_CHAR", Elementos.ped, Settings.GetValueInteger("BOSS3_WEAPON", "MISSION3", 0), 15000, 0);
                            if (Points.Total == 4)
                                Function.Call("GIVE_WEAPON_TO_CHAR", Elementos.ped, Settings.GetValueInteger("BOSS4_WEAPON", "MISSION4", 0), 15000, 0);
                            if (Points.Total == 5)
                                Function.Call("GIVE_WEAPON_TO_CHAR", Elementos.ped, Settings.GetValueInteger("BOSS5_WEAPON", "MISSION5", 0), 15000, 0);
                            if (Points.Total == 6)
                                Function.Call("GIVE_WEAPON_TO_CHAR", Elementos.ped, Settings.GetValueInteger("BOSS6_WEAPON", "MISSION6", 0), 15000, 0);
                            if (Points.Total == 7)
                                Function.Call("GIVE_WEAPON_TO_CHAR", Elementos.ped, Settings.GetValueInteger("BOSS7_WEAPON", "MISSION7", 0), 15000, 0);
                            if (Points.Total == 8)
                                Function.Call("GIVE_WEAPON_TO_CHAR", Elementos.ped, Settings.GetValueInteger("BOSS8_WEAPON", "MISSION8", 0), 15000, 0);
                            // Health is read from BOSSn_HEALTH, falling back to 100. This value
                            // later feeds the cash formula through Elementos.ped.Health.
                            if (Points.Total == 1)
                                Elementos.ped.Health = Settings.GetValueInteger("BOSS1_HEALTH", "MISSION1", 100);
                            if (Points.Total == 2)
                                Elementos.ped.Health = Settings.GetValueInteger("BOSS2_HEALTH", "MISSION2", 100);
                            if (Points.Total == 3)
                                Elementos.ped.Health = Settings.GetValueInteger("BOSS3_HEALTH", "MISSION3", 100);
                            if (Points.Total == 4)
                                Elementos.ped.Health = Settings.GetValueInteger("BOSS4_HEALTH", "MISSION4", 100);
                            if (Points.Total == 5)
                                Elementos.ped.Health = Settings.GetValueInteger("BOSS5_HEALTH", "MISSION5", 100);
                            if (Points.Total == 6)
                                Elementos.ped.Health = Settings.GetValueInteger("BOSS6_HEALTH", "MISSION6", 100);
                            if (Points.Total == 7)
                                Elementos.ped.Health = Settings.GetValueInteger("BOSS7_HEALTH", "MISSION7", 100);
                            if (Points.Total == 8)
                                Elementos.ped.Health = Settings.GetValueInteger("BOSS8_HEALTH", "MISSION8", 100);
                            // MaxHealth is read from the same BOSSn_HEALTH key as Health, so the
                            // boss starts at full health. For example, 300 gives Health 300 and
                            // MaxHealth 300.
                            if (Points.Total == 1)
                                Elementos.ped.MaxHealth = Settings.GetValueInteger("BOSS1_HEALTH", "MISSION1", 100);
                            if (Points.Total == 2)
                                Elementos.ped.MaxHealth = Settings.GetValueInteger("BOSS2_HEALTH", "MISSION2", 100);
                            if (Points.Total == 3)
                                Elementos.ped.MaxHealth = Settings.GetValueInteger("BOSS3_HEALTH", "MISSION3", 100);
                            if (Points.Total == 4)
                                Elementos.ped.MaxHealth = Settings.GetValueInteger("BOSS4_HEALTH", "MISSION4", 100);
                            if (Points.Total == 5)
                                Elementos.ped.MaxHealth = Settings.GetValueInteger("BOSS5_HEALTH", "MISSION5", 100);
                            if (Points.Total == 6)
                                Elementos.ped.MaxHealth = Settings.GetValueInteger("BOSS6_HEALTH", "MISSION6", 100);
                            if (Points.Total == 7)
                                Elementos.ped.MaxHealth = Settings.GetValueInteger("BOSS7_HEALTH", "MISSION7", 100);
                            if (Points.Total == 8)
                                Elementos.ped.MaxHealth = Settings.GetValueInteger("BOSS8_HEALTH", "MISSION8", 100);
                            // Armor falls back to 0 when BOSSn_ARMOR is absent. At 0, armor adds
                            // nothing to the boss's cash below.
                            if (Points.Total == 1)
                                Elementos.ped.Armor = Settings.GetValueInteger("BOSS1_ARMOR", "MISSION1", 0);
                            if (Points.Total == 2)
                                Elementos.ped.Armor = Settings.GetValueInteger("BOSS2_ARMOR", "MISSION2", 0);
                            if (Points.Total == 3)
                                Elementos.ped.Armor = Settings.GetValueInteger("BOSS3_ARMOR", "MISSION3", 0);
                            if (Points.Total == 4)
                                Elementos.ped.Armor = Settings.GetValueInteger("BOSS4_ARMOR", "MISSION4", 0);
                            if (Points.Total == 5)
                                Elementos.ped.Armor = Settings.GetValueInteger("BOSS5_ARMOR", "MISSION5", 0);
                            if (Points.Total == 6)
                                Elementos.ped.Armor = Settings.GetValueInteger("BOSS6_ARMOR", "MISSION6", 0);
                            if (Points.Total == 7)
                                Elementos.ped.Armor = Settings.GetValueInteger("BOSS7_ARMOR", "MISSION7", 0);
                            if (Points.Total == 8)
                                Elementos.ped.Armor = Settings.GetValueInteger("BOSS8_ARMOR", "MISSION8", 0);
                            // Accuracy falls back to 40 when BOSSn_ACCURACY is missing for the
                            // current stage.
                            if (Points.Total == 1)
                                Elementos.ped.Accuracy = Settings.GetValueInteger("BOSS1_ACCURACY", "MISSION1", 40);
                            if (Points.Total == 2)
                                Elementos.ped.Accuracy = Settings.GetValueInteger("BOSS2_ACCURACY", "MISSION2", 40);
                            if (Points.Total == 3)
                                Elementos.ped.Accuracy = Settings.GetValueInteger("BOSS3_ACCURACY", "MISSION3", 40);
                            if (Points.Total == 4)
                                Elementos.ped.Accuracy = Settings.GetValueInteger("BOSS4_ACCURACY", "MISSION4", 40);
                            if (Points.Total == 5)
                                Elementos.ped.Accuracy = Settings.GetValueInteger("BOSS5_ACCURACY", "MISSION5", 40);
                            if (Points.Total == 6)
                                Elementos.ped.Accuracy = Settings.GetValueInteger("BOSS6_ACCURACY", "MISSION6", 40);
                            if (Points.Total == 7)
                                Elementos.ped.Accuracy = Settings.GetValueInteger("BOSS7_ACCURACY", "MISSION7", 40);
                            if (Points.Total == 8)
                                Elementos.ped.Accuracy = Settings.GetValueInteger("BOSS8_ACCURACY", "MISSION8", 40);
                            // The integer from BOSSn_FIREPOWER is assigned to
                            // FireDamageMultiplier, falling back to 100.
                            if (Points.Total == 1)
                                Elementos.ped.FireDamageMultiplier = Settings.GetValueInteger("BOSS1_FIREPOWER", "MISSION1", 100);
                            if (Points.Total == 2)
                                Elementos.ped.FireDamageMultiplier = Settings.GetValueInteger("BOSS2_FIREPOWER", "MISSION2", 100);
                            if (Points.Total == 3)
                                Elementos.ped.FireDamageMultiplier = Settings.GetValueInteger("BOSS3_FIREPOWER", "MISSION3", 100);
                            if (Points.Total == 4)
                                Elementos.ped.FireDamageMultiplier = Settings.GetValueInteger("BOSS4_FIREPOWER", "MISSION4", 100);
                            if (Points.Total == 5)
                                Elementos.ped.FireDamageMultiplier = Settings.GetValueInteger("BOSS5_FIREPOWER", "MISSION5", 100);
                            if (Points.Total == 6)
                                Elementos.ped.FireDamageMultiplier = Settings.GetValueInteger("BOSS6_FIREPOWER", "MISSION6", 100);
                            if (Points.Total == 7)
                                Elementos.ped.FireDamageMultiplier = Settings.GetValueInteger("BOSS7_FIREPOWER", "MISSION7", 100);
                            if (Points.Total == 8)
                                Elementos.ped.FireDamageMultiplier = Settings.GetValueInteger("BOSS8_FIREPOWER", "MISSION8", 100);
                            // PreventRagdoll stays false unless BOSSn_PREVENT_RAGDOLL is set for
                            // the current stage.
                            if (Points.Total == 1)
                                Elementos.ped.PreventRagdoll = Settings.GetValueBool("BOSS1_PREVENT_RAGDOLL", "MISSION1", false);
                            if (Points.Total == 2)
                                Elementos.ped.PreventRagdoll = Settings.GetValueBool("BOSS2_PREVENT_RAGDOLL", "MISSION2", false);
                            if (Points.Total == 3)
                                Elementos.ped.PreventRagdoll = Settings.GetValueBool("BOSS3_PREVENT_RAGDOLL", "MISSION3", false);
                            if (Points.Total == 4)
                                Elementos.ped.PreventRagdoll = Settings.GetValueBool("BOSS4_PREVENT_RAGDOLL", "MISSION4", false);
                            if (Points.Total == 5)
                                Elementos.ped.PreventRagdoll = Settings.GetValueBool("BOSS5_PREVENT_RAGDOLL", "MISSION5", false);
                            if (Points.Total == 6)
                                Elementos.ped.PreventRagdoll = Settings.GetValueBool("BOSS6_PREVENT_RAGDOLL", "MISSION6", false);
                            if (Points.Total == 7)
                                Elementos.ped.PreventRagdoll = Settings.GetValueBool("BOSS7_PREVENT_RAGDOLL", "MISSION7", false);
                            if (Points.Total == 8)
                                Elementos.ped.PreventRagdoll = Settings.GetValueBool("BOSS8_PREVENT_RAGDOLL", "MISSION8", false);
                            // The defensive area is a 10-unit radius centred on where the boss
                            // stands right after spawning, which is the configured spawn point.
                            Elementos.ped.SetDefensiveArea(Elementos.ped.Position, 10f);
                            // The boss joins the Criminal group and takes no damage from that
                            // group. Every guard below gets the same two settings, so boss and
                            // guards cannot hurt one another.
                            Elementos.ped.RelationshipGroup = RelationshipGroup.Criminal;
                            Elementos.ped.CantBeDamagedByRelationshipGroup(RelationshipGroup.Criminal, true);
                            // Sense range is 60 units. The same value is given to each guard.
                            Elementos.ped.SenseRange = 60f;
                            Elementos.ped.Task.GuardCurrentPosition();
                            // The payout grows with the stage: 5000 per stage number, so stage 3
                            // gives 15000.
                            int BossPagamento = (5000 * Points.Total);
                            // Health counts ten-fold, read back from the ped after the settings
                            // above were applied.
                            int BossVida = (Elementos.ped.Health * 10);
                            int BossArmor = (Elementos.ped.Armor * 20);
                            // Worked example: stage 3, health 200, armor 50 gives 15000 + 2000 +
                            // 1000 = 18000.
                            int BossTotal = (BossPagamento + BossVida + BossArmor);
                            // Gives the boss the total computed above as its cash.
                            Function.Call("SET_CHAR_MONEY", Elementos.ped, BossTotal);
                            // Guard slot 1 has one existence flag per stage, read from
                            // BOSSn_MOB1_EXISTS in section MISSIONn with a fallback of false. All
                            // eight are read, but only the flag for the current stage is tested.
                            bool HasMob1StageIs1 = Settings.GetValueBool("BOSS1_MOB1_EXISTS", "MISSION1", false);
                            bool HasMob1StageIs2 = Settings.GetValueBool("BOSS2_MOB1_EXISTS", "MISSION2", false);
                            bool HasMob1StageIs3 = Settings.GetValueBool("BOSS3_MOB1_EXISTS", "MISSION3", false);
                            bool HasMob1StageIs4 = Settings.GetValueBool("BOSS4_MOB1_EXISTS", "MISSION4", false);
                            bool HasMob1StageIs5 = Settings.GetValueBool("BOSS5_MOB1_EXISTS", "MISSION5", false);
                            bool HasMob1StageIs6 = Settings.GetValueBool("BOSS6_MOB1_EXISTS", "MISSION6", false);
                            bool HasMob1StageIs7 = Settings.GetValueBool("BOSS7_MOB1_EXISTS", "MISSION7", false);
                            bool HasMob1StageIs8 = Settings.GetValueBool("BOSS8_MOB1_EXISTS", "MISSION8", false);
                            // A guard spawns only when its flag for the current stage is true and
                            // the boss exists.
                            if (((Points.Total == 1) && (HasMob1StageIs1 != false) && (Exists(Elementos.ped))) || ((Points.Total == 2) && (HasMob1StageIs2 != false) && (Exists(Elementos.ped))) || ((Points.Total == 3) && (HasMob1StageIs3 != false) && (Exists(Elementos.ped))) || ((Points.Total == 4) && (HasMob1StageIs4 != false) && (Exists(Elementos.ped))) || ((Points.Total == 5) && (HasMob1StageIs5 != false) && (Exists(Elementos.ped))) || ((Points.Total == 6) && (HasMob1StageIs6 != false) && (Exists(Elementos.ped))) || ((Points.Total == 7) && (HasMob1StageIs7 != false) && (Exists(Elementos.ped))) || ((Points.Total == 8) && (HasMob1StageIs8 != false) && (Exists(Elementos.ped))))
                            {
                                // Each spawned guard adds one to the shared count on top of the
                                // boss's one. For example, a boss with two guards leaves the count
                                // at 3.
                                Mobs.Quantidade = (Mobs.Quantidade + 1);
                                // Guard models and stats come from the MOBS section, one key set
                                // per slot, and are the same in every stage. Only the existence
                                // flags differ by stage. The model falls back to "m_m_gunnut_01".
                                Model mob1 = Settings.GetValueModel("MOB1_MODEL", "MOBS", "m_m_gunnut_01");
                                // A guard that still exists from earlier is kept and reconfigured
                                // instead of being replaced, and its old blip gives way to the new
                                // one.
                                if (!Exists(Mob1.ped))
                                    Mob1.ped = World.CreatePed(mob1, (Elementos.ped.Position.Around(0.5f)));
                                else
                                    Mob1.blip.Delete();
                                // Guard blips are blue, which sets them apart from the boss's red
                                // one.
                                Mob1.blip = Mob1.ped.AttachBlip();
                                Mob1.blip.Color = BlipColor.Blue;
                                // ShowOnlyWhenNear limits the guard's blip to when the player is
                                // close, so the far-off map marks only the boss.
                                Mob1.blip.ShowOnlyWhenNear = true;
                                // Each of the five guard slots passes its own fixed heading value
                                // to SET_CHAR_HEADING.
                                Function.Call("SET_CHAR_HEADING", Mob1.ped, 250.0f);
                                Mob1.ped.Task.FightAgainst(Player.Character);
                                // The weapon id comes from MOB1_WEAPON with a fallback of 0, plus
                                // 15000 rounds, as for the boss.
                                Function.Call("GIVE_WEAPON_TO_CHAR", Mob1.ped, Settings.GetValueInteger("MOB1_WEAPON", "MOBS", 0), 15000, 0);
                                Mob1.ped.BlockWeaponSwitching = true;
                                Mob1.ped.AlwaysDiesOnLowHealth = true;
                                Mob1.ped.CowerInsteadOfFleeing = true;
                                // Health and MaxHealth both read MOB1_HEALTH, so the guard starts
                                // full. Its health then feeds the cash formula below.
                                Mob1.ped.Health = Settings.GetValueInteger("MOB1_HEALTH", "MOBS", 100);
                                Mob1.ped.MaxHealth = Settings.GetValueInteger("MOB1_HEALTH", "MOBS", 100);
                                Mob1.ped.Armor = Settings.GetValueInteger("MOB1_ARMOR", "MOBS", 0);
                                Mob1.ped.Accuracy = Settings.GetValueInteger("MOB1_ACCURACY", "MOBS", 40);
                                Mob1.ped.FireDamageMultiplier = Settings.GetValueInteger("MOB1_FIREPOWER", "MOBS", 100);
                                // This uses the same group and the same immunity as the boss, so
                                // guard, boss and other guards do not damage each other.
                                Mob1.ped.RelationshipGroup = RelationshipGroup.Criminal;
                                Mob1.ped.CantBeDamagedByRelationshipGroup(RelationshipGroup.Criminal, true);
                                Mob1.ped.SenseRange = 60f;
                                // Guarding the current position is the last task given. It is
                                // issued after the guard is already placed near the boss.
                                Mob1.ped.Task.GuardCurrentPosition();
                                // The guard's payout is 100 per stage, far below the boss's 5000.
                                int MobPagamento = 100 * Points.Total;
                                int MobVida = (Mob1.ped.Health * 5);
                                int MobArmor = (Mob1.ped.Armor * 10);
                                // Worked example: stage 3, health 100, armor 0 gives 300 + 500 + 0
                                // + 2000 = 2800.
                                int MobTotal = (MobPagamento + MobVida + MobArmor + MobRecompensa);
                                Function.Call("SET_CHAR_MONEY", Mob1.ped, MobTotal);
                            }
                            else
                            {
                                // Each guard slot that does not spawn raises Save.Game by one. For
                                // example, at stage 2 with only slots 1 and 3 enabled, slots 2, 4
                                // and 5 add 3 in total.
                                Save.Game = (Save.Game + 1);
                            }
                            // Slot 2 repeats the slot 1 pattern with its own flags
                            // BOSSn_MOB2_EXISTS. It is decided independently, so slot 2 can spawn
                            // even when slot 1 did not.
                            bool HasMob2StageIs1 = Settings.GetValueBool("BOSS1_MOB2_EXISTS", "MISSION1", false);
                            bool HasMob2StageIs2 = Settings.GetValueBool("BOSS2_MOB2_EXISTS", "MISSION2", false);
                            bool HasMob2StageIs3 = Settings.GetValueBool("BOSS3_MOB2_EXISTS", "MISSION3", false);
                            bool HasMob2StageIs4 = Settings.GetValueBool("BOSS4_MOB2_EXISTS", "MISSION4", false);
                            bool HasMob2StageIs5 = Settings.GetValueBool("BOSS5_MOB2_EXISTS", "MISSION5", false);
                            bool HasMob2StageIs6 = Settings.GetValueBool("BOSS6_MOB2_EXISTS", "MISSION6", false);
                            bool HasMob2StageIs7 = Settings.GetValueBool("BOSS7_MOB2_EXISTS", "MISSION7", false);
                            bool HasMob2StageIs8 = Settings.GetValueBool("BOSS8_MOB2_EXISTS", "MISSION8", false);
                            // As for slot 1, only the flag for the current stage can make this
                            // true. The boss is known to exist at this point, because of the
                            // earlier return.
                            if (((Points.Total == 1) && (HasMob2StageIs1 != false) && (Exists(Elementos.ped))) || ((Points.Total == 2) && (HasMob2StageIs2 != false) && (Exists(Elementos.ped))) || ((Points.Total == 3) && (HasMob2StageIs3 != false) && (Exists(Elementos.ped))) || ((Points.Total == 4) && (HasMob2StageIs4 != false) && (Exists(Elementos.ped))) || ((Points.Total == 5) && (HasMob2StageIs5 != false) && (Exists(Elementos.ped))) || ((Points.Total == 6) && (HasMob2StageIs6 != false) && (Exists(Elementos.ped))) || ((Points.Total == 7) && (HasMob2StageIs7 != false) && (Exists(Elementos.ped))) || ((Points.Total == 8) && (HasMob2StageIs8 != false) && (Exists(Elementos.ped))))
                            {
                                // This is the second possible increment for guards. Together with
                                // the boss and slot 1, the count can reach 3 here.
                                Mobs.Quantidade = (Mobs.Quantidade + 1);
                                Model mob2 = Settings.GetValueModel("MOB2_MODEL", "MOBS", "m_m_gunnut_01");
                                // A slot 2 guard that still exists is kept. Only its blip is
                                // replaced, and all the settings below are applied to it again.
                                if (!Exists(Mob2.ped))
                                    Mob2.ped = World.CreatePed(mob2, (Elementos.ped.Position.Around(0.5f)));
                                else
                                    Mob2.blip.Delete();
                                Mob2.blip = Mob2.ped.AttachBlip();
                                Mob2.blip.Color = BlipColor.Blue;
                                Mob2.blip.ShowOnlyWhenNear = true;
                                // Slot 2 uses its own heading value, different from slot 1.
                                Function.Call("SET_CHAR_HEADING", Mob2.ped, 500.0f);
                                Mob2.ped.Task.FightAgainst(Player.Character);
                                Function.Call("GIVE_WEAPON_TO_CHAR", Mob2.ped, Settings.GetValueInteger("MOB2_WEAPON", "MOBS", 0), 15000, 0);
                                Mob2.ped.BlockWeaponSwitching = true;
                                Mob2.ped.AlwaysDiesOnLowHealth = true;
                                Mob2.ped.CowerInsteadOfFleeing = true;
                                Mob2.ped.Health = Settings.GetValueInteger("MOB2_HEALTH", "MOBS", 100);
                                // MaxHealth is read from the same MOB2_HEALTH key, so the guard
                                // starts at full health.
                                Mob2.ped.MaxHealth = Settings.GetValueInteger("MOB2_HEALTH", "MOBS", 100);
                                Mob2.ped.Armor = Settings.GetValueInteger("MOB2_ARMOR", "MOBS", 0);
                                Mob2.ped.Accuracy = Settings.GetValueInteger("MOB2_ACCURACY", "MOBS", 40);
                                Mob2.ped.FireDamageMultiplier = Settings.GetValueInteger("MOB2_FIREPOWER", "MOBS", 100);
                                Mob2.ped.RelationshipGroup = RelationshipGroup.Criminal;
                                Mob2.ped.CantBeDamagedByRelationshipGroup(RelationshipGroup.Criminal, true);
                                Mob2.ped.SenseRange = 60f;
                                Mob2.ped.Task.GuardCurrentPosition();
                                // The cash formula is the same as slot 1, but uses this guard's
                                // own health and armor.
                                int MobPagamento = 100 * Points.Total;
                                int MobVida = (Mob2.ped.Health * 5);
                                int MobArmor = (Mob2.ped.Armor * 10);
                                // Worked example: stage 5, health 150, armor 20 gives 500 + 750 +
                                // 200 + 2000 = 3450.
                                int MobTotal = (MobPagamento + MobVida + MobArmor + MobRecompensa);
                                Function.Call("SET_CHAR_MONEY", Mob2.ped, MobTotal);
                            }
                            else
                            {
                                // Skipping slot 2 adds one to Save.Game, independent of what
                                // happened with slot 1.
                                Save.Game = (Save.Game + 1);
                            }
                            // Slot 3 follows the same pattern, with flags BOSSn_MOB3_EXISTS and
                            // stats under the MOB3 keys of section MOBS.
                            bool HasMob3StageIs1 = Settings.GetValueBool("BOSS1_MOB3_EXISTS", "MISSION1", false);
                            bool HasMob3StageIs2 = Settings.GetValueBool("BOSS2_MOB3_EXISTS", "MISSION2", false);
                            bool HasMob3StageIs3 = Settings.GetValueBool("BOSS3_MOB3_EXISTS", "MISSION3", false);
                            bool HasMob3StageIs4 = Settings.GetValueBool("BOSS4_MOB3_EXISTS", "MISSION4", false);
                            bool HasMob3StageIs5 = Settings.GetValueBool("BOSS5_MOB3_EXISTS", "MISSION5", false);
                            bool HasMob3StageIs6 = Settings.GetValueBool("BOSS6_MOB3_EXISTS", "MISSION6", false);
                            bool HasMob3StageIs7 = Settings.GetValueBool("BOSS7_MOB3_EXISTS", "MISSION7", false);
                            bool HasMob3StageIs8 = Settings.GetValueBool("BOSS8_MOB3_EXISTS", "MISSION8", false);
                            // This is true only when the current stage's MOB3 flag is set.
                            if (((Points.Total == 1) && (HasMob3StageIs1 != false) && (Exists(Elementos.ped))) || ((Points.Total == 2) && (HasMob3StageIs2 != false) && (Exists(Elementos.ped))) || ((Points.Total == 3) && (HasMob3StageIs3 != false) && (Exists(Elementos.ped))) || ((Points.Total == 4) && (HasMob3StageIs4 != false) && (Exists(Elementos.ped))) || ((Points.Total == 5) && (HasMob3StageIs5 != false) && (Exists(Elementos.ped))) || ((Points.Total == 6) && (HasMob3StageIs6 != false) && (Exists(Elementos.ped))) || ((Points.Total == 7) && (HasMob3StageIs7 != false) && (Exists(Elementos.ped))) || ((Points.Total == 8) && (HasMob3StageIs8 != false) && (Exists(Elementos.ped))))
                            {
                                // The count rises again, so with slots 1 to 3 all spawned it
                                // stands at 4.
                                Mobs.Quantidade = (Mobs.Quantidade + 1);
                                Model mob3 = Settings.GetValueModel("MOB3_MODEL", "MOBS", "m_m_gunnut_01");
                                // An existing slot 3 guard is reused rather than recreated, and
                                // its blip is replaced below.
                                if (!Exists(Mob3.ped))
                                    Mob3.ped = World.CreatePed(mob3, (Elementos.ped.Position.Around(0.5f)));
                                else
                                    Mob3.blip.Delete();
                                Mob3.blip = Mob3.ped.AttachBlip();
                                Mob3.blip.Color = BlipColor.Blue;
                                Mob3.blip.ShowOnlyWhenNear = true;
                                // Slot 3 has its own fixed heading value.
                                Function.Call("SET_CHAR_HEADING", Mob3.ped, 750.0f);
                                Mob3.ped.Task.FightAgainst(Player.Character);
                                Function.Call("GIVE_WEAPON_TO_CHAR", Mob3.ped, Settings.GetValueInteger("MOB3_WEAPON", "MOBS", 0), 15000, 0);
                                Mob3.ped.BlockWeaponSwitching = true;
                                Mob3.ped.AlwaysDiesOnLowHealth = true;
                                Mob3.ped.CowerInsteadOfFleeing = true;
                                Mob3.ped.Health = Settings.GetValueInteger("MOB3_HEALTH", "MOBS", 100);
                                // MaxHealth comes from the same MOB3_HEALTH key as Health, so this
                                // guard also starts full.
                                Mob3.ped.MaxHealth = Settings.GetValueInteger("MOB3_HEALTH", "MOBS", 100);
                                Mob3.ped.Armor = Settings.GetValueInteger("MOB3_ARMOR", "MOBS", 0);
                                Mob3.ped.Accuracy = Settings.GetValueInteger("MOB3_ACCURACY", "MOBS", 40);
                                Mob3.ped.FireDamageMultiplier = Settings.GetValueInteger("MOB3_FIREPOWER", "MOBS", 100);
                                Mob3.ped.RelationshipGroup = RelationshipGroup.Criminal;
                                Mob3.ped.CantBeDamagedByRelationshipGroup(RelationshipGroup.Criminal, true);
                                Mob3.ped.SenseRange = 60f;
                                Mob3.ped.Task.GuardCurrentPosition();
                                // The same guard payout formula applies, using slot 3's health and
                                // armor.
                                int MobPagamento = 100 * Points.Total;
                                int MobVida = (Mob3.ped.Health * 5);
                                int MobArmor = (Mob3.ped.Armor * 10);
                                int MobTotal = (MobPagamento + MobVida + MobArmor + MobRecompensa);
                                Function.Call("SET_CHAR_MONEY", Mob3.ped, MobTotal);
                            }
                            else
                            {
                                // An empty slot 3 adds one more to Save.Game.
                                Save.Game = (Save.Game + 1);
                            }
                            // Slot 4 uses flags BOSSn_MOB4_EXISTS and its own MOB4 keys in MOBS.
                            bool HasMob4StageIs1 = Settings.GetValueBool("BOSS1_MOB4_EXISTS", "MISSION1", false);
                            bool HasMob4StageIs2 = Settings.GetValueBool("BOSS2_MOB4_EXISTS", "MISSION2", false);
                            bool HasMob4StageIs3 = Settings.GetValueBool("BOSS3_MOB4_EXISTS", "MISSION3", false);
                            bool HasMob4StageIs4 = Settings.GetValueBool("BOSS4_MOB4_EXISTS", "MISSION4", false);
                            bool HasMob4StageIs5 = Settings.GetValueBool("BOSS5_MOB4_EXISTS", "MISSION5", false);
                            bool HasMob4StageIs6 = Settings.GetValueBool("BOSS6_MOB4_EXISTS", "MISSION6", false);
                            bool HasMob4StageIs7 = Settings.GetValueBool("BOSS7_MOB4_EXISTS", "MISSION7", false);
                            bool HasMob4StageIs8 = Settings.GetValueBool("BOSS8_MOB4_EXISTS", "MISSION8", false);
                            // The same stage test applies, now against the MOB4 flags.
                            if (((Points.Total == 1) && (HasMob4StageIs1 != false) && (Exists(Elementos.ped))) || ((Points.Total == 2) && (HasMob4StageIs2 != false) && (Exists(Elementos.ped))) || ((Points.Total == 3) && (HasMob4StageIs3 != false) && (Exists(Elementos.ped))) || ((Points.Total == 4) && (HasMob4StageIs4 != false) && (Exists(Elementos.ped))) || ((Points.Total == 5) && (HasMob4StageIs5 != false) && (Exists(Elementos.ped))) || ((Points.Total == 6) && (HasMob4StageIs6 != false) && (Exists(Elementos.ped))) || ((Points.Total == 7) && (HasMob4StageIs7 != false) && (Exists(Elementos.ped))) || ((Points.Total == 8) && (HasMob4StageIs8 != false) && (Exists(Elementos.ped))))
                            {
                                // With slots 1 to 4 all filled, the count reaches 5.
                                Mobs.Quantidade = (Mobs.Quantidade + 1);
                                Model mob4 = Settings.GetValueModel("MOB4_MODEL", "MOBS", "m_m_gunnut_01");
                                // If a slot 4 guard still exists, it is reconfigured and given a
                                // fresh blip instead of being spawned again.
                                if (!Exists(Mob4.ped))
                                    Mob4.ped = World.CreatePed(mob4, (Elementos.ped.Position.Around(0.5f)));
                                else
                                    Mob4.blip.Delete();
                                Mob4.blip = Mob4.ped.AttachBlip();
                                Mob4.blip.Color = BlipColor.Blue;
                                Mob4.blip.ShowOnlyWhenNear = true;
                                // Slot 4 passes its own fixed heading value.
                                Function.Call("SET_CHAR_HEADING", Mob4.ped, 1000.0f);
                                Mob4.ped.Task.FightAgainst(Player.Character);
                                Function.Call("GIVE_WEAPON_TO_CHAR", Mob4.ped, Settings.GetValueInteger("MOB4_WEAPON", "MOBS", 0), 15000, 0);
                                Mob4.ped.BlockWeaponSwitching = true;
                                Mob4.ped.AlwaysDiesOnLowHealth = true;
                                Mob4.ped.CowerInsteadOfFleeing = true;
                                Mob4.ped.Health = Settings.GetValueInteger("MOB4_HEALTH", "MOBS", 100);
                                // Health and MaxHealth share the MOB4_HEALTH key, so this guard
                                // begins at full health.
                                Mob4.ped.MaxHealth = Settings.GetValueInteger("MOB4_HEALTH", "MOBS", 100);
                                Mob4.ped.Armor = Settings.GetValueInteger("MOB4_ARMOR", "MOBS", 0);
                                Mob4.ped.Accuracy = Settings.GetValueInteger("MOB4_ACCURACY", "MOBS", 40);
                                Mob4.ped.FireDamageMultiplier = Settings.GetValueInteger("MOB4_FIREPOWER", "MOBS", 100);
                                Mob4.ped.RelationshipGroup = RelationshipGroup.Criminal;
                                Mob4.ped.CantBeDamagedByRelationshipGroup(RelationshipGroup.Criminal, true);
                                Mob4.ped.SenseRange = 60f;
                                Mob4.ped.Task.GuardCurrentPosition();
                                // The cash formula matches the other slots and uses this guard's
                                // health and armor.
                                int MobPagamento = 100 * Points.Total;
                                int MobVida = (Mob4.ped.Health * 5);
                                int MobArmor = (Mob4.ped.Armor * 10);
                                int MobTotal = (MobPagamento + MobVida + MobArmor + MobRecompensa);
                                Function.Call("SET_CHAR_MONEY", Mob4.ped, MobTotal);
                            }
                            else
                            {
                                // A skipped slot 4 raises Save.Game by one.
                                Save.Game = (Save.Game + 1);
                            }
                            // Slot 5 is the last guard slot. It is read from BOSSn_MOB5_EXISTS,
                            // with stats under the MOB5 keys.
                            bool HasMob5StageIs1 = Settings.GetValueBool("BOSS1_MOB5_EXISTS", "MISSION1", false);
                            bool HasMob5StageIs2 = Settings.GetValueBool("BOSS2_MOB5_EXISTS", "MISSION2", false);
                            bool HasMob5StageIs3 = Settings.GetValueBool("BOSS3_MOB5_EXISTS", "MISSION3", false);
                            bool HasMob5StageIs4 = Settings.GetValueBool("BOSS4_MOB5_EXISTS", "MISSION4", false);
                            bool HasMob5StageIs5 = Settings.GetValueBool("BOSS5_MOB5_EXISTS", "MISSION5", false);
                            bool HasMob5StageIs6 = Settings.GetValueBool("BOSS6_MOB5_EXISTS", "MISSION6", false);
                            bool HasMob5StageIs7 = Settings.GetValueBool("BOSS7_MOB5_EXISTS", "MISSION7", false);
                            bool HasMob5StageIs8 = Settings.GetValueBool("BOSS8_MOB5_EXISTS", "MISSION8", false);
                            // The same stage-specific flag test is applied to slot 5.
                            if (((Points.Total == 1) && (HasMob5StageIs1 != false) && (Exists(Elementos.ped))) || ((Points.Total == 2) && (HasMob5StageIs2 != false) && (Exists(Elementos.ped))) || ((Points.Total == 3) && (HasMob5StageIs3 != false) && (Exists(Elementos.ped))) || ((Points.Total == 4) && (HasMob5StageIs4 != false) && (Exists(Elementos.ped))) || ((Points.Total == 5) && (HasMob5StageIs5 != false) && (Exists(Elementos.ped))) || ((Points.Total == 6) && (HasMob5StageIs6 != false) && (Exists(Elementos.ped))) || ((Points.Total == 7) && (HasMob5StageIs7 != false) && (Exists(Elementos.ped))) || ((Points.Total == 8) && (HasMob5StageIs8 != false) && (Exists(Elementos.ped))))
                            {
                                // If every slot spawns, the count ends at 6: one boss plus five
                                // guards.
                                Mobs.Quantidade = (Mobs.Quantidade + 1);
                                Model mob5 = Settings.GetValueModel("MOB5_MODEL", "MOBS", "m_m_gunnut_01");
                                // An existing slot 5 guard is reused, and only its blip is
                                // replaced before it is set up again.
                                if (!Exists(Mob5.ped))
                                    Mob5.ped = World.CreatePed(mob5, (Elementos.ped.Position.Around(0.5f)));
                                else
                                    Mob5.blip.Delete();
                                Mob5.blip = Mob5.ped.AttachBlip();
                                Mob5.blip.Color = BlipColor.Blue;
                                Mob5.blip.ShowOnlyWhenNear = true;
                                // Slot 5 passes its own fixed heading value, the last of the five.
                                Function.Call("SET_CHAR_HEADING", Mob5.ped, 1080.0f);
                                Mob5.ped.Task.FightAgainst(Player.Character);
                                Function.Call("GIVE_WEAPON_TO_CHAR", Mob5.ped, Settings.GetValueInteger("MOB5_WEAPON", "MOBS", 0), 15000, 0);
                                Mob5.ped.BlockWeaponSwitching = true;
                                Mob5.ped.AlwaysDiesOnLowHealth = true;
                                Mob5.ped.CowerInsteadOfFleeing = true;
                                Mob5.ped.Health = Settings.GetValueInteger("MOB5_HEALTH", "MOBS", 100);
                                // MaxHealth comes from MOB5_HEALTH, like Health, so this guard
                                // also starts full.
                                Mob5.ped.MaxHealth = Settings.GetValueInteger("MOB5_HEALTH", "MOBS", 100);
                                Mob5.ped.Armor = Settings.GetValueInteger("MOB5_ARMOR", "MOBS", 0);
                                Mob5.ped.Accuracy = Settings.GetValueInteger("MOB5_ACCURACY", "MOBS", 40);
                                Mob5.ped.FireDamageMultiplier = Settings.GetValueInteger("MOB5_FIREPOWER", "MOBS", 100);
                                Mob5.ped.RelationshipGroup = RelationshipGroup.Criminal;
                                Mob5.ped.CantBeDamagedByRelationshipGroup(RelationshipGroup.Criminal, true);
                                Mob5.ped.SenseRange = 60f;
                                Mob5.ped.Task.GuardCurrentPosition();
                                // The payout formula is the same as the other guards: 100 per
                                // stage, plus health and armor weights, plus the fixed 2000 bonus.
                                int MobPagamento = 100 * Points.Total;
                                int MobVida = (Mob5.ped.Health * 5);
                                int MobArmor = (Mob5.ped.Armor * 10);
                                int MobTotal = (MobPagamento + MobVida + MobArmor + MobRecompensa);
                                // Worked example: stage 8, health 100, armor 0 gives 800 + 500 + 0
                                // + 2000 = 3300.
                                Function.Call("SET_CHAR_MONEY", Mob5.ped, MobTotal);
                            }
                            else
                            {
                                // After all five slots, the count equals 1 plus the guards
                                // spawned, and Save.Game has risen by 5 minus that number of
                                // guards. For example, two guards leave the count at 3 and add 3
                                // to Save.Game.
                                Save.Game = (Save.Game + 1);
                            }
                        }
                    };
        }
    }
}
