// Does the host's part for the scripts: creates every public GTA.Script class of their assembly,
// then reads commands from standard input, one a line, until its end:
//   wait MS                    game time passes; each script's Tick is raised whenever its Interval has passed
//   key NAME                   the player presses and releases that key
//   kill player|boss|mob1..5   that ped dies
//   show                       the player and every ped that exists
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Enemies;
using GTA;

static class Program
{
    static readonly Dictionary<Script, int> due = new Dictionary<Script, int>();

    static void Main()
    {
        foreach (Type type in typeof(SpawnEnemy).Assembly.GetTypes())
            if ((type.IsPublic || type.IsNestedPublic) && !type.IsAbstract && type.IsSubclassOf(typeof(Script)))
            {
                Script script = (Script)Activator.CreateInstance(type);
                due[script] = Game.Time + script.Interval;
            }

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            Console.WriteLine("> " + line.Trim());
            if (words[0] == "wait" && words.Length == 2)
                Pass(int.Parse(words[1]));
            else if (words[0] == "key" && words.Length == 2)
            {
                Keys key = (Keys)Enum.Parse(typeof(Keys), words[1], true);
                foreach (Script script in due.Keys) script.RaiseKeyDown(key);
            }
            else if (words[0] == "kill" && words.Length == 2)
            {
                Ped ped;
                if (Named().TryGetValue(words[1], out ped) && ped != null && ped.exists) ped.Health = 0;
                else Console.WriteLine("no " + words[1] + " to kill");
            }
            else if (words[0] == "show")
                Show();
            else
                Console.WriteLine("unknown command: " + line.Trim());
        }
    }

    // Raises each due Tick in time order; a Wait inside a Tick moves the clock on.
    static void Pass(int ms)
    {
        int end = Game.Time + ms;
        while (true)
        {
            Script next = due.OrderBy(d => d.Value).First().Key;
            if (due[next] > end) break;
            Game.Time = Math.Max(Game.Time, due[next]);
            next.RaiseTick();
            due[next] = Game.Time + next.Interval;
        }
        Game.Time = Math.Max(Game.Time, end);
    }

    static Dictionary<string, Ped> Named()
    {
        return new Dictionary<string, Ped>
        {
            { "player", World.Player.Character }, { "boss", Elementos.ped }, { "mob1", Mob1.ped }, { "mob2", Mob2.ped },
            { "mob3", Mob3.ped }, { "mob4", Mob4.ped }, { "mob5", Mob5.ped },
        };
    }

    static void Show()
    {
        Player player = World.Player;
        Ped me = player.Character;
        Console.WriteLine("time {0} ms; player {1} health {2}/{3} armour {4} wanted {5} group {6}",
            Game.Time, player.Model, me.Health, me.MaxHealth, me.Armor, player.WantedLevel, me.RelationshipGroup);
        Dictionary<string, Ped> named = Named();
        foreach (Ped ped in World.Peds)
        {
            string name = named.Where(p => p.Value == ped).Select(p => p.Key).FirstOrDefault() ?? "ped";
            Console.WriteLine("{0} ped#{1} {2} at {3} health {4}/{5} armour {6} group {7} blip {8}", name, ped.Number, ped.Model,
                ped.Position, ped.Health, ped.MaxHealth, ped.Armor, ped.RelationshipGroup, ped.blip == null ? "none" : ped.blip.Color.ToString());
        }
    }
}
