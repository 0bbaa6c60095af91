/*
 * Tracks one boss and five mob peds, each with its map blip, in static slots that other code
 * fills, and a script polls them every 250 ms. When a tracked ped dies, its blip is deleted, the
 * ped is released, and the script waits five seconds before deleting the ped and nulling its slot.
 * A boss death also advances boss progress, which is stored in the settings under SLOT/PROGRESS.
 * Every death counts toward an autosave at six kills. The player's relationship group switches to
 * Cop near any live tracked ped and back to Player once every slot is empty.
 */
using System.Linq;
using GTA;
 
 
namespace Enemies

{	
	public class Mobs
	{
		/// <summary>
		/// Lowered by one for each dead boss or mob that the script below handles.
		/// </summary>
		public static int Quantidade=0;
	}
	
	 public class Points
        {
            /// <summary>
            /// Number of the current boss, from 1 to 8. It reaches 9 only briefly before wrapping
            /// to 1, and a value of 1 makes the tick reload it from the settings.
            /// </summary>
            public static int Total = 1;
        };
	
	 public class Save
        {
            /// <summary>
            /// Counts deaths handled since the last autosave and returns to 0 when it hits 6.
            /// </summary>
            public static int Game = 0;
        };
	
	////////////////////////////////////////// Boss
	
	public class Elementos
{
    /// <summary>
    /// Boss slot, where null means no boss is active. The blip must be set whenever the ped is set,
    /// because it is deleted without a null check.
    /// </summary>
    public static Ped ped = null;
    public static Blip blip;
}

////////////////////////////////////////// Mob 1

public class Mob1
{
    public static Ped ped = null;
    public static Blip blip;
}

////////////////////////////////////////// Mob 2

public class Mob2
{
    public static Ped ped = null;
    public static Blip blip;
}

////////////////////////////////////////// Mob 3

public class Mob3
{
    public static Ped ped = null;
    public static Blip blip;
}

////////////////////////////////////////// Mob 4

public class Mob4
{
    public static Ped ped = null;
    public static Blip blip;
}

////////////////////////////////////////// Mob 5

public class Mob5
{
    public static Ped ped = null;
    public static Blip blip;
}
	
	public class RotinaControlaBlip : Script
{
    /// <summary>
    /// All work happens in the Tick handler, which runs once per Interval.
    /// </summary>
    public RotinaControlaBlip()
    {
        // Captured by the lambda, so it survives between ticks and the banner shows only on the
        // first tick.
        bool intro = false;
        Interval = 250;

        Tick += (sender, e) =>
            {

                if (Points.Total == 1)
                {
                    // Uses a default of 1 when no value is saved, and then this branch re-reads
                    // the settings on every tick.
                    Points.Total = Settings.GetValueInteger("SLOT", "PROGRESS", 1);
                }

                if (intro == false)
                {
            	GTA.Native.Function.Call("PRINT_STRING_WITH_LITERAL_STRING_NOW", "STRING", "IV Vigilante Missions v1.1", 4000, 1);
                    intro = true;
                } 

            //////////////////////////////////////////// Boss

            if (Elementos.ped != null)
            {
                if (Elementos.ped.isDead)
                {
                    Elementos.blip.Delete();
                    Elementos.ped.NoLongerNeeded();

                    // Total still holds the number of the boss just killed. For example, with
                    // Total 3 the message reads "Boss 3 was defetead".
                    if (Points.Total <= 8)
                    {
                        GTA.Native.Function.Call("PRINT_STRING_WITH_LITERAL_STRING_NOW", "STRING", "~r~Boss "+ Points.Total +" ~w~was defetead" , 4000, 1);
                    }

                // This pauses the whole tick for five seconds, so the body stays visible and no
                // other slot is checked meanwhile.
                Wait(5000);
                Elementos.ped.Delete();
                    
                    Mobs.Quantidade -= 1;
                    Save.Game++;

			if (Points.Total <= 8)
                    {
                        // The new value is saved immediately, so progress survives a reload.
                        Points.Total++;
                        Settings.SetValue("SLOT", "PROGRESS", Points.Total); 
                    }

                    // For example, killing boss 8 raises Total to 9, which shows the final message
                    // and saves 1, starting the cycle over.
                    if (Points.Total == 9)
                    {
                        GTA.Native.Function.Call("PRINT_STRING_WITH_LITERAL_STRING_NOW", "STRING", "Congratulations! You cleaned the city from the worst criminals!", 6000, 1);
                        Points.Total = 1;
                        Settings.SetValue("SLOT", "PROGRESS", Points.Total); 
                    }

                    // Clearing the slot ensures this dead ped is handled only once.
                    Elementos.ped = null;
                }
            }

            //////////////////////////////////////////// Mob 1

            if (Mob1.ped != null)
            {
                // This runs the same cleanup as the boss, without any progress changes. Mob2
                // through Mob5 repeat it.
                if (Mob1.ped.isDead)
                {
                    Mob1.blip.Delete();
                    Mob1.ped.NoLongerNeeded();
                    Wait(5000);
                    Mob1.ped.Delete();

                    Mobs.Quantidade -= 1;
                    Save.Game++;

                    Mob1.ped = null;
                }
            }

            //////////////////////////////////////////// Mob 2

            if (Mob2.ped != null)
            {
                if (Mob2.ped.isDead)
                {
                    Mob2.blip.Delete();
                    Mob2.ped.NoLongerNeeded();
                    Wait(5000);
                    Mob2.ped.Delete();

                    Mobs.Quantidade -= 1;
                    Save.Game++;

                    Mob2.ped = null;
                }
            }

            //////////////////////////////////////////// Mob 3

            if (Mob3.ped != null)
            {
                if (Mob3.ped.isDead)
                {
                    Mob3.blip.Delete();
                    Mob3.ped.NoLongerNeeded();
                    Wait(5000);
                    Mob3.ped.Delete();

                    Mobs.Quantidade -= 1;
                    Save.Game++;

                    Mob3.ped = null;
                }
            }

            //////////////////////////////////////////// Mob 4

            if (Mob4.ped != null)
            {
                if (Mob4.ped.isDead)
                {
                    Mob4.blip.Delete();
                    Mob4.ped.NoLongerNeeded();
                    Wait(5000);
                    Mob4.ped.Delete();

                    Mobs.Quantidade -= 1;
                    Save.Game++;

                    Mob4.ped = null;
                }
            }

            //////////////////////////////////////////// Mob 5

            if (Mob5.ped != null)
            {
                if (Mob5.ped.isDead)
                {
                    Mob5.blip.Delete();
                    Mob5.ped.NoLongerNeeded();
                    Wait(5000);
                    Mob5.ped.Delete();

                    Mobs.Quantidade -= 1;
                    Save.Game++;

                    Mob5.ped = null;
                }
            }

                // Exists skips empty or deleted peds. The player joins the Cop group within 60
                // units of any live tracked ped.
                if ((Exists(Elementos.ped) && Player.Character.Position.DistanceTo(Elementos.ped.Position) < 60.0f) || (Exists(Mob1.ped) && Player.Character.Position.DistanceTo(Mob1.ped.Position) < 60.0f) || (Exists(Mob2.ped) && Player.Character.Position.DistanceTo(Mob2.ped.Position) < 60.0f) || (Exists(Mob3.ped) && Player.Character.Position.DistanceTo(Mob3.ped.Position) < 60.0f) || (Exists(Mob4.ped) && Player.Character.Position.DistanceTo(Mob4.ped.Position) < 60.0f) || (Exists(Mob5.ped) && Player.Character.Position.DistanceTo(Mob5.ped.Position) < 60.0f))
                {
                    Player.Character.RelationshipGroup = RelationshipGroup.Cop;
                }

                // This reverts only when all six slots are null, so moving away from live peds
                // leaves the group unchanged.
                if (Elementos.ped == null && Mob1.ped == null && Mob2.ped == null && Mob3.ped == null && Mob4.ped == null && Mob5.ped == null)
                {
                    Player.Character.RelationshipGroup = RelationshipGroup.Player;
                }

                if (Save.Game == 6)
                {
                    Save.Game = 0;
                    // Waits eight seconds after the sixth death before starting the autosave.
                    Wait(8000);
                    Game.DoAutoSave();
                }


            };
    }
}
}
