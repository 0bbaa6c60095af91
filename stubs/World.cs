// Stand-in for the game's script host: the world holds the player and the peds created in it, and
// the game clock that Script.Wait moves. No map, vehicles, AI or physics.
using System;
using System.Collections.Generic;

namespace GTA
{
    public static class World
    {
        internal static readonly List<Ped> Peds = new List<Ped>();
        internal static Player Player = new Player();
        // Models that the game has no files for: it creates no ped of them.
        internal static readonly HashSet<Model> Missing = new HashSet<Model>();

        public static Ped CreatePed(Model model, Vector3 position)
        {
            if (Missing.Contains(model)) return null;
            Ped ped = new Ped(model, position);
            Peds.Add(ped);
            return ped;
        }

        // A new game: no peds, and a new player in the base model.
        internal static void Reset()
        {
            Peds.Clear();
            Missing.Clear();
            Player = new Player();
        }
    }

    public static class Game
    {
        // Game time in ms.
        internal static int Time;

        public static void FadeScreenOut(int ms) { Console.WriteLine("Game.FadeScreenOut " + ms); }

        public static void FadeScreenIn(int ms) { Console.WriteLine("Game.FadeScreenIn " + ms); }

        public static void DoAutoSave() { Console.WriteLine("Game.DoAutoSave"); }
    }

    public class Player
    {
        internal Player()
        {
            Character = new Ped(new Model("player"), new Vector3());
            Skin = new PedSkin();
        }

        public Ped Character { get; private set; }
        public int WantedLevel { get; set; }
        public PedSkin Skin { get; private set; }

        // A new model means a new character ped at the same place.
        public Model Model
        {
            get { return Character.Model; }
            set
            {
                Ped old = Character;
                Character = new Ped(value, old.Position);
                old.exists = false;
            }
        }
    }

    public class PedSkin
    {
        internal PedSkin() { Component = new PedComponents(); }

        public PedComponents Component { get; private set; }
    }

    public class PedComponents
    {
        public PedComponent Head = new PedComponent("Head"), Bags = new PedComponent("Bags"),
            Face = new PedComponent("Face"), Feet = new PedComponent("Feet"), Hand = new PedComponent("Hand"),
            Jacket = new PedComponent("Jacket"), LowerBody = new PedComponent("LowerBody"),
            Teeth = new PedComponent("Teeth"), UpperBody = new PedComponent("UpperBody"), Hair = new PedComponent("Hair");
    }

    public class PedComponent
    {
        readonly string name;

        internal PedComponent(string name) { this.name = name; }

        // Only the game draws the outfit, so the reset is printed.
        public void SetToDefault() { Console.WriteLine("Player.Skin.Component." + name + ".SetToDefault"); }
    }
}
