/*
 * Treats two ContentData items as equal when their ContentID strings match exactly, ignoring
 * EventID, and hashes them by that same ID.
 */
using System;
using System.Collections.Generic;

namespace Lip.Player.Model
{
    public class ContentDataIDComparere : IEqualityComparer<ContentData>
    {
        public bool Equals(ContentData x, ContentData y)
        {
            return x.ContentID.Equals(y.ContentID);
        }

        public int GetHashCode(ContentData obj)
        {
            return obj.ContentID.GetHashCode();
        }
    }
}
