/*
 * Compares objects by identity only: 0 for the same reference, including two nulls, and 1
 * otherwise, so it gives no ordering.
 */
using System;
using System.Collections;

namespace System.Collections
{
    // Summary:
    //     Class for comparing references
    [Serializable]
    public class ReferenceComparer : IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y)
        {
            if (object.ReferenceEquals(x, y))
                return 0;

            return 1;
        }

        #endregion
    }
}
