// Stand-in for the game's script host: native calls. The game runs them; here each call is printed
// as one line, its name and its arguments, a ped as ped#N.
using System;
using System.Globalization;

namespace GTA.Native
{
    public class Parameter
    {
        readonly string text;

        Parameter(string text) { this.text = text; }

        public static implicit operator Parameter(string value) { return new Parameter("\"" + value + "\""); }

        public static implicit operator Parameter(int value) { return new Parameter(value.ToString(CultureInfo.InvariantCulture)); }

        public static implicit operator Parameter(float value) { return new Parameter(value.ToString("0.0##", CultureInfo.InvariantCulture)); }

        public static implicit operator Parameter(Ped value) { return new Parameter("ped#" + value.Number); }

        public override string ToString() { return text; }
    }

    public static class Function
    {
        public static void Call(string name, params Parameter[] arguments)
        {
            Console.WriteLine(name + " " + string.Join(" ", (object[])arguments));
        }
    }
}
