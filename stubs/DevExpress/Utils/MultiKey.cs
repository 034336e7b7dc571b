// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// MultiKey: a hash key made of several values, equal when all its values are equal in order.
namespace DevExpress.Utils
{
    public class MultiKey
    {
        private readonly object[] _keys;
        public MultiKey(object[] keys) { _keys = keys ?? new object[0]; }

        public override bool Equals(object obj)
        {
            if (!(obj is MultiKey other) || other._keys.Length != _keys.Length) return false;
            for (int i = 0; i < _keys.Length; i++) if (!Equals(_keys[i], other._keys[i])) return false;
            return true;
        }

        public override int GetHashCode()
        {
            int h = 17;
            foreach (var k in _keys) h = h * 31 + (k?.GetHashCode() ?? 0);
            return h;
        }
    }
}
