/*
 * Checks the suit scripts of ChangeSkin against the stub host. The tests create SecretIdentity and
 * its nested TravaCon and IfDied, raise their KeyDown and Tick directly, and read the player's
 * model, health, armour and wanted level, the game clock and the printed natives. In the stub,
 * setting Player.Model replaces the character ped, so each assertion reads Player.Character anew.
 * SecretIdentity.trava is a static lock shared by every instance; NewGame clears it before each
 * test.
 */
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ChangeSkin;
using GTA;
using Xunit;

namespace Tests
{
    public class SuitTests : NewGame
    {
        [Fact]
        public void StartInSuitFallsBackAndSuitKeySwitchesIntoSuitAndBack()
        {
            // The game starts in the suit model, so creating the script is expected to fall back
            // to the base model and print the unlock message.
            Player.Model = "m_m_busdriver";
            SecretIdentity script = new SecretIdentity();
            Assert.Equal(new Model("player"), Player.Model);
            Assert.Equal(new[] { 50, 50, 0 }, new[] { Player.Character.Health, Player.Character.MaxHealth, Player.Character.Armor });
            Assert.Contains("\"Suit Change Unlocked\" 3000", Printed);

            int start = GTA.Game.Time;
            // RaiseKeyDown holds the key while the handlers run, so isKeyPressed sees K inside
            // them.
            script.RaiseKeyDown(Keys.K);
            Assert.Equal(new Model("m_m_busdriver"), Player.Model);
            Assert.Equal(new[] { 100, 100, 100 }, new[] { Player.Character.Health, Player.Character.MaxHealth, Player.Character.Armor });
            // The switch waits exactly 1000 ms, between a fade out and a fade in of 1000 ms each.
            Assert.Equal(1000, GTA.Game.Time - start);
            Assert.Matches("Game.FadeScreenOut 1000\\s+Game.FadeScreenIn 1000", Printed);

            // The press has set the lock, so clearing it by hand lets the next press switch
            // without a TravaCon Tick.
            SecretIdentity.trava = false;
            // Switching back out of the suit is expected to clear this wanted level.
            Player.WantedLevel = 3;
            script.RaiseKeyDown(Keys.K);
            Assert.Equal(new Model("player"), Player.Model);
            Assert.Equal(new[] { 50, 50, 0, 0 }, new[] { Player.Character.Health, Player.Character.MaxHealth, Player.Character.Armor, Player.WantedLevel });
            // There are ten components and each is reset on every return to the base model; two
            // returns, at creation and now, give 20.
            Assert.Equal(20, Regex.Matches(Printed, "SetToDefault").Count);
        }

        [Fact]
        public void OnlyTheSuitKeyFromTheSettingsSwitches()
        {
            // SUIT_KEY is read when the script is created, so the edit has to come first.
            Settings("SUIT_KEY=K", "SUIT_KEY=J");
            SecretIdentity script = new SecretIdentity();
            script.RaiseKeyDown(Keys.K);
            Assert.Equal(new Model("player"), Player.Model);
            script.RaiseKeyDown(Keys.J);
            Assert.Equal(new Model("m_m_busdriver"), Player.Model);
        }

        [Fact]
        public void SecondPressIsLockedUntilTravaConTicks()
        {
            SecretIdentity script = new SecretIdentity();
            SecretIdentity.TravaCon lockRelease = new SecretIdentity.TravaCon();
            Assert.Equal(30000, lockRelease.Interval);
            lockRelease.RaiseTick();
            // A Tick while nothing is locked prints no unlock message.
            Assert.DoesNotContain("\"Suit Change Unlocked\" 2000", Printed);

            script.RaiseKeyDown(Keys.K);
            script.RaiseKeyDown(Keys.K);
            // The second press is refused while the lock is set, so the player stays in the suit.
            Assert.Contains("\"Suit Change Locked\"", Printed);
            Assert.Equal(new Model("m_m_busdriver"), Player.Model);

            // The TravaCon Tick releases the lock, and the next press switches back.
            lockRelease.RaiseTick();
            Assert.Contains("\"Suit Change Unlocked\" 2000", Printed);
            script.RaiseKeyDown(Keys.K);
            Assert.Equal(new Model("player"), Player.Model);
        }

        [Fact]
        public void DeathWaitsThenRestoresBaseModel()
        {
            SecretIdentity.IfDied script = new SecretIdentity.IfDied();
            Player.Model = "m_m_busdriver";
            Player.Character.Health = 0;
            int start = GTA.Game.Time;
            script.RaiseTick();
            // The death handling waits 6250 + 2000 = 8250 ms within a single Tick.
            Assert.Equal(6250 + 2000, GTA.Game.Time - start);
            Assert.Equal(new Model("player"), Player.Model);
            Assert.Equal(new[] { 50, 50, 0 }, new[] { Player.Character.Health, Player.Character.MaxHealth, Player.Character.Armor });
            // One restore resets the ten components once.
            Assert.Equal(10, Regex.Matches(Printed, "SetToDefault").Count);
        }

        [Fact]
        public void WantedLevelIsHeldOnlyInTheSuitWhenSet()
        {
            SecretIdentity.IfDied unset = new SecretIdentity.IfDied();
            Player.Model = "m_m_busdriver";
            // The shipped WANTED_WHEN_VIGILANTE=false gives the suit no wanted level.
            unset.RaiseTick();
            Assert.Equal(0, Player.WantedLevel);

            Settings("WANTED_WHEN_VIGILANTE=false", "WANTED_WHEN_VIGILANTE=true");
            // A new instance is needed because settings are read only at construction.
            SecretIdentity.IfDied script = new SecretIdentity.IfDied();
            script.RaiseTick();
            Assert.Equal(2, Player.WantedLevel);

            Player.Model = "player";
            Player.WantedLevel = 0;
            // Outside the suit, the wanted level is not raised.
            script.RaiseTick();
            Assert.Equal(0, Player.WantedLevel);
        }
    }
}
