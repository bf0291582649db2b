using System;

namespace Lip.Player.Synchronization
{
    /// <summary>
    /// Names one kind of synchronized data. Two paths with the same Value are equal, so a path
    /// built again (e.g. SyncPaths.Event(id)) matches the one used when subscribing.
    /// </summary>
    public class SyncPath : IEquatable<SyncPath>
    {
        public string Value { get; }

        public SyncPath(string value)
        {
            Value = value;
        }

        public bool Equals(SyncPath other)
        {
            return !ReferenceEquals(other, null) && string.Equals(Value, other.Value, StringComparison.Ordinal);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as SyncPath);
        }

        public override int GetHashCode()
        {
            return Value?.GetHashCode() ?? 0;
        }

        public override string ToString()
        {
            return Value;
        }

        public static bool operator ==(SyncPath a, SyncPath b)
        {
            return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b);
        }

        public static bool operator !=(SyncPath a, SyncPath b)
        {
            return !(a == b);
        }
    }
}
