using System;
using System.IO;
using ChangeSkin;
using Enemies;
using GTA;

namespace Tests
{
    /// <summary>
    /// Each test starts a new game: the scripts' static state reset, the shipped .ini beside the
    /// scripts' assembly, and what the natives print captured.
    /// </summary>
    public abstract class NewGame : IDisposable
    {
        protected static readonly string Ini = Path.ChangeExtension(typeof(SpawnEnemy).Assembly.Location, ".ini");
        static readonly string shipped = File.ReadAllText(Ini);
        readonly TextWriter console = Console.Out;
        readonly StringWriter printed = new StringWriter();

        protected NewGame()
        {
            SecretIdentity.trava = false;
            Points.Total = 1;
            Save.Game = 0;
            Mobs.Quantidade = 0;
            Elementos.ped = Mob1.ped = Mob2.ped = Mob3.ped = Mob4.ped = Mob5.ped = null;
            World.Reset();
            File.WriteAllText(Ini, shipped);
            Console.SetOut(printed);
        }

        protected string Printed { get { return printed.ToString(); } }

        protected static Player Player { get { return World.Player; } }

        /// <summary>Edits the .ini before the scripts are created.</summary>
        protected static void Settings(string from, string to)
        {
            File.WriteAllText(Ini, File.ReadAllText(Ini).Replace(from, to));
        }

        public void Dispose()
        {
            Console.SetOut(console);
            File.WriteAllText(Ini, shipped);
        }
    }
}
