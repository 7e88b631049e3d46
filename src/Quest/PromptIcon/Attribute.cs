/*
 * Attribute that carries a description, a Kind, a Unity color and an icon string, all set once by
 * the constructor and exposed as readonly fields.
 */
using System;

namespace Quest.PromptIcon
{
    internal class Attribute : System.Attribute
    {
        public readonly UnityEngine.Color Color;
        public readonly string Desc;
        public readonly Kind Kind;
        public readonly string Icon;

        public Attribute(string desc, Kind kind, UnityEngine.Color color, string icon)
        {
            this.Desc = desc;
            this.Kind = kind;
            this.Color = color;
            this.Icon = icon;
        }
    }
}
