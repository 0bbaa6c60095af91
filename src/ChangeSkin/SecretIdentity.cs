/*
 * Toggles the player between the default "player" model and a suit model named by PLAYER_MODEL in
 * SETTINGS (default m_m_busdriver), each switch hidden behind a screen fade. SecretIdentity
 * handles the key press and both directions of the switch, and sets the static trava lock on every
 * switch. TravaCon clears that lock on its own 30-second tick. IfDied polls every 500 ms: after
 * death it waits, then restores the default model, and while the suit model is worn it can force a
 * wanted level from settings. The suit form gets 100 health and 100 armor; the plain form gets 50
 * health and no armor.
 */
using System.Windows.Forms;
using GTA;
using GTA.Native;

namespace ChangeSkin
{
    public class SecretIdentity : Script
    {
        /// <summary>
        /// Switch lock shared with TravaCon: set on every switch, cleared only by
        /// TravaCon's tick, so a second switch waits up to 30 seconds.
        /// </summary>
        public static bool trava;
        public SecretIdentity()
        {
            // Correção de erro --------

            if (Player.Model == Settings.GetValueModel("PLAYER_MODEL", "SETTINGS", new Model("m_m_busdriver")))
            {
                Player.Model = new Model("player");
                Player.Skin.Component.Head.SetToDefault();
                Player.Skin.Component.Bags.SetToDefault();
                Player.Skin.Component.Face.SetToDefault();
                Player.Skin.Component.Feet.SetToDefault();
                Player.Skin.Component.Hand.SetToDefault();
                Player.Skin.Component.Jacket.SetToDefault();
                Player.Skin.Component.LowerBody.SetToDefault();
                Player.Skin.Component.Teeth.SetToDefault();
                Player.Skin.Component.UpperBody.SetToDefault();
                Player.Skin.Component.Hair.SetToDefault();
            }

            // Correção de erro.

            this.Interval = 250;

            // Plain-form stats, applied whichever model was active at start.
            Player.Character.Health = 50;
            Player.Character.MaxHealth = 50;
            Player.Character.Armor = 0;

            Function.Call("PRINT_STRING_WITH_LITERAL_STRING_NOW", new Parameter[]
            {
            "STRING",
            "Suit Change Unlocked",
            3000,
            1
            });

            // The lock starts open, so the first switch needs no wait.
            trava = false;

            KeyDown += SecretIdentity_KeyDown;
        }

        void SecretIdentity_KeyDown(object sender, GTA.KeyEventArgs e)
        {
            // The handler fires on any key down, but acts only when the configured suit key
            // (default K) is held at that moment.
            if (isKeyPressed(Settings.GetValueKey("SUIT_KEY", "SETTINGS", Keys.K)))
            {
                // Switch into the suit only when the player is on foot, alive, not already wearing
                // the suit model and the lock is open.
                if (Exists(Player.Character) && !Player.Character.isInVehicle() && Player.Model != Settings.GetValueModel("PLAYER_MODEL", "SETTINGS", new Model("m_m_busdriver")) && Player.Character.isAlive && trava == false)
                {
                    trava = true;

                    // Fade out for 1000 ms and wait the same 1000 ms, so the model swap happens
                    // while the screen is black.
                    Game.FadeScreenOut(1000);

                    Wait(1000);

                    Player.Model = Settings.GetValueModel("PLAYER_MODEL", "SETTINGS", new Model("m_m_busdriver"));

                    Game.FadeScreenIn(1000);

                    // Set after the swap, so the suit stats land on the new model.
                    Player.Character.Health = 100;
                    Player.Character.MaxHealth = 100;
                    Player.Character.Armor = 100;
                }

                else if (Player.Model == Settings.GetValueModel("PLAYER_MODEL", "SETTINGS", new Model("m_m_busdriver")) && !Player.Character.isInVehicle() && Player.Character.isAlive && trava == false)
                {
                    trava = true;

                    Game.FadeScreenOut(1000);

                    Wait(1000);

                    Player.Model = new Model("player");
                    // Each clothing component is reset after returning to the default model.
                    Player.Skin.Component.Head.SetToDefault();
                    Player.Skin.Component.Bags.SetToDefault();
                    Player.Skin.Component.Face.SetToDefault();
                    Player.Skin.Component.Feet.SetToDefault();
                    Player.Skin.Component.Hand.SetToDefault();
                    Player.Skin.Component.Jacket.SetToDefault();
                    Player.Skin.Component.LowerBody.SetToDefault();
                    Player.Skin.Component.Teeth.SetToDefault();
                    Player.Skin.Component.UpperBody.SetToDefault();
                    Player.Skin.Component.Hair.SetToDefault();

                    Game.FadeScreenIn(1000);

                    Player.Character.Health = 50;
                    Player.Character.MaxHealth = 50;
                    Player.Character.Armor = 0;
                    // Leaving the suit also clears any wanted level.
                    Player.WantedLevel = 0;
                }

                else if (trava)
                {
                    Function.Call("PRINT_STRING_WITH_LITERAL_STRING_NOW", new Parameter[]
                    {
                        "STRING",
                        "Suit Change Locked",
                        1000,
                        1
                    });
                }


            }

        }
        /// <summary>
        /// Its tick runs on a fixed 30 s clock, not timed from the switch. A switch made 25 s after
        /// a tick unlocks about 5 s later, and one made just after a tick waits nearly 30 s.
        /// </summary>
        public class TravaCon : Script
        {
            public TravaCon()
            {
                this.Interval = 30000;

                this.Tick += (sender, e) =>
                {
                    if (trava)
                    {
                        trava = false;

                        Function.Call("PRINT_STRING_WITH_LITERAL_STRING_NOW", new Parameter[]
                        {
                            "STRING",
                            "Suit Change Unlocked",
                            2000,
                            1
                        });
                    }
                };
            }
        }
        /// <summary>
        /// Watches for death and, while the suit model is worn, sets the configured wanted level.
        /// </summary>
        public class IfDied : Script
        {
            public IfDied()
            {
                // The counters are declared outside the lambda and shared by every tick.
                int i = 0, c = 0;

                this.Interval = 500;

                this.Tick += (sender, e) =>
                {
                    if (Player.Character.isDead)
                    {
                        // 25 waits of 250 ms hold this script for 6.25 s after death is seen.
                        for (c = 0; c < 25; c++)
                        {
                            Wait(250);
                        }

                        // If health is 100 or less, four more waits of 500 ms add 2 s, for 8.25 s
                        // in total.
                        if (Player.Character.Health <= 100)
                        {
                            for (i = 0; i < 4; i++)
                            {
                                Wait(500);
                            }
                        }

                        // Back to the default model with reset clothing and plain-form stats, as
                        // in the constructor and the key handler.
                        Player.Model = new Model("player");
                        Player.Skin.Component.Head.SetToDefault();
                        Player.Skin.Component.Bags.SetToDefault();
                        Player.Skin.Component.Face.SetToDefault();
                        Player.Skin.Component.Feet.SetToDefault();
                        Player.Skin.Component.Hand.SetToDefault();
                        Player.Skin.Component.Jacket.SetToDefault();
                        Player.Skin.Component.LowerBody.SetToDefault();
                        Player.Skin.Component.Teeth.SetToDefault();
                        Player.Skin.Component.UpperBody.SetToDefault();
                        Player.Skin.Component.Hair.SetToDefault();

                        Player.Character.Health = 50;
                        Player.Character.MaxHealth = 50;
                        Player.Character.Armor = 0;
                    }

                    // Checked on every 500 ms tick, so while the suit is worn and
                    // WANTED_WHEN_VIGILANTE is true, the wanted level is set again each tick
                    // (default 2 stars).
                    if (Player.Character.Model == Settings.GetValueModel("PLAYER_MODEL", "SETTINGS", new Model("m_m_busdriver")))
                    {
                        if (Settings.GetValueBool("WANTED_WHEN_VIGILANTE", "SETTINGS", false))
                        {
                            Player.WantedLevel = Settings.GetValueInteger("POLICE_STARS_WHEN_DRESSED_AS_VIGILANTE", "SETTINGS", 2);
                        }
                    }
                };
            }
        }
    }
}
