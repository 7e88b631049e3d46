using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The places of the roles or map objects of one map: type id to position (x, z in whole world
/// units). Enumerating gives the type ids in the order they were added.
/// </summary>
public class PositionTable : IEnumerable<int>
{
    public struct Pos
    {
        public readonly int X;
        public readonly int Z;
        readonly bool valid_;

        public Pos(int x, int z)
        {
            X = x;
            Z = z;
            valid_ = true;
        }

        public static readonly Pos Invalid = new Pos();

        public bool IsValid { get { return valid_; } }

        public static bool operator ==(Pos a, Pos b) { return a.valid_ == b.valid_ && a.X == b.X && a.Z == b.Z; }
        public static bool operator !=(Pos a, Pos b) { return !(a == b); }
        public override bool Equals(object obj) { return obj is Pos && this == (Pos)obj; }
        public override int GetHashCode() { return valid_ ? (X * 397) ^ Z : 0; }
    }

    readonly List<int> order_ = new List<int>();
    readonly Dictionary<int, Pos> pos_ = new Dictionary<int, Pos>();

    /// <summary>
    /// The first place given for a type id is kept.
    /// </summary>
    public void Add(int typeId, Pos pos)
    {
        if (pos_.ContainsKey(typeId))
            return;
        order_.Add(typeId);
        pos_.Add(typeId, pos);
    }

    public Pos GetPos(int typeId)
    {
        Pos p;
        return pos_.TryGetValue(typeId, out p) ? p : Pos.Invalid;
    }

    public void ForEach(Action<int, Pos> action)
    {
        foreach (int id in order_)
            action(id, pos_[id]);
    }

    public IEnumerator<int> GetEnumerator()
    {
        return order_.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }
}
