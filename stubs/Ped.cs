// Stand-in for the game's script host: a ped holds the state that the scripts set and read. Tasks,
// defensive areas and damage rules have no AI to drive here, so they only do nothing.
using System;

namespace GTA
{
    public enum RelationshipGroup { Player, Cop, Criminal }

    public enum BlipColor { Red, Blue }

    public class Ped
    {
        static int count;
        internal bool exists = true;
        internal Blip blip;

        internal Ped(Model model, Vector3 position)
        {
            Number = ++count;
            Model = model;
            Position = position;
            Health = 100;
            MaxHealth = 100;
            Task = new PedTasks();
        }

        internal int Number { get; private set; }
        public Model Model { get; private set; }
        public Vector3 Position { get; set; }
        public int Health { get; set; }
        public int MaxHealth { get; set; }
        public int Armor { get; set; }
        public int Accuracy { get; set; }
        public float FireDamageMultiplier { get; set; }
        public float SenseRange { get; set; }
        public bool BlockWeaponSwitching { get; set; }
        public bool AlwaysDiesOnLowHealth { get; set; }
        public bool CowerInsteadOfFleeing { get; set; }
        public bool PreventRagdoll { get; set; }
        public RelationshipGroup RelationshipGroup { get; set; }
        public PedTasks Task { get; private set; }
        public bool isDead { get { return Health <= 0; } }
        public bool isAlive { get { return !isDead; } }

        /// <summary>
        /// Always false in this stub, unlike the game's ped, which reports whether it is sitting in
        /// a vehicle.
        /// </summary>
        public bool isInVehicle() { return false; }

        public Blip AttachBlip()
        {
            blip = new Blip(this);
            return blip;
        }

        /// <summary>
        /// Does nothing in this stub, whereas the game hands a ped released this way back to the
        /// game, which may then remove it.
        /// </summary>
        public void NoLongerNeeded() { }

        public void Delete()
        {
            exists = false;
            World.Peds.Remove(this);
        }

        public void SetDefensiveArea(Vector3 position, float radius) { }

        public void CantBeDamagedByRelationshipGroup(RelationshipGroup group, bool value) { }
    }

    public class PedTasks
    {
        internal PedTasks() { }

        public void FightAgainst(Ped target) { }

        public void GuardCurrentPosition() { }
    }

    public class Blip
    {
        readonly Ped ped;

        internal Blip(Ped ped) { this.ped = ped; }

        public BlipColor Color { get; set; }
        public bool ShowOnlyWhenNear { get; set; }

        public void Delete()
        {
            if (ped.blip == this) ped.blip = null;
        }
    }

    public class Model
    {
        readonly string name;

        public Model(string name) { this.name = name; }

        public static implicit operator Model(string name) { return new Model(name); }

        // Model names are compared without regard to case.
        public static bool operator ==(Model a, Model b) { return Equals(a, b); }

        public static bool operator !=(Model a, Model b) { return !Equals(a, b); }

        public override bool Equals(object obj)
        {
            Model other = obj as Model;
            return other != null && string.Equals(name, other.name, StringComparison.OrdinalIgnoreCase);
        }

        public override int GetHashCode() { return name.ToLowerInvariant().GetHashCode(); }

        public override string ToString() { return name; }
    }

    public struct Vector3
    {
        static readonly Random random = new Random();
        public float X, Y, Z;

        public Vector3(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        // A point at that distance in a random direction on the same height.
        public Vector3 Around(float distance)
        {
            double angle = random.NextDouble() * 2 * Math.PI;
            return new Vector3(X + (float)(distance * Math.Cos(angle)), Y + (float)(distance * Math.Sin(angle)), Z);
        }

        public float DistanceTo(Vector3 other)
        {
            float x = X - other.X, y = Y - other.Y, z = Z - other.Z;
            return (float)Math.Sqrt(x * x + y * y + z * z);
        }

        public override string ToString()
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}, {1}, {2}", X, Y, Z);
        }
    }
}
