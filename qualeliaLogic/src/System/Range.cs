using System;

namespace System
{
    // Summary:
    //     Defines a range using two integers.
    [Serializable]
    public class Range
    {
        // Summary:
        //     Default constructor.
        public Range()
        {
        }
        //
        // Summary:
        //     Constructor.
        //
        // Parameters:
        //   iBegin:
        //     Begin value of range.
        //
        //   iEnd:
        //     End value of range.
        public Range(int iBegin, int iEnd)
        {
            this.iBegin = iBegin;
            this.iEnd = iEnd;

            // Begin and End are swapped if given in reverse order, e.g. (5, 2) is stored as Begin
            // 2, End 5.
            this.Wellform();
        }

        //
        // Summary:
        //     Gets or sets the begin value of this range.
        public int Begin
        {
            get
            {
                return this.iBegin;
            }
            set
            {
                // Setting Begin above End triggers a swap: Begin = 7 on (2, 5) gives (5, 7), so
                // reading Begin back returns 5, not 7.
                if (this.Begin != value)
                {
                    this.iBegin = value;
                    this.Wellform();
                }
            }
        }
        //
        // Summary:
        //     Gets or sets the end value of this range.
        public int End
        {
            get
            {
                return this.iEnd;
            }
            set
            {
                // Setting End below Begin also swaps, e.g. End = 1 on (2, 5) gives (1, 2).
                if (this.iEnd != value)
                {
                    this.iEnd = value;
                    this.Wellform();
                }
            }
        }

        //
        // Summary:
        //     Equality operator for ranges.
        //
        // Parameters:
        //   rngRange1:
        //     Left side of comparison operation.
        //
        //   rngRange2:
        //     Right side of comparison operation.
        //
        // Returns:
        //     Returns True if ranges are identical.
        public static bool operator ==(Range rngRange1, Range rngRange2)
        {
            // Goes through the static helper, so two null ranges compare equal and a null range
            // never equals a non-null one.
            return Equals(rngRange1, rngRange2);
        }
        //
        // Summary:
        //     Inequality operator for ranges.
        //
        // Parameters:
        //   rngRange1:
        //     Left side of comparison operation.
        //
        //   rngRange2:
        //     Right side of comparison operation.
        //
        // Returns:
        //     Returns True if ranges are NOT identical.
        public static bool operator !=(Range rngRange1, Range rngRange2)
        {
            return !Range.Equals(rngRange1, rngRange2);
        }

        //
        // Summary:
        //     Compares this range with another one by begin and end values.
        //
        // Parameters:
        //   obj:
        //     The Range to compare with this one.
        //
        // Returns:
        //     True if the two ranges are identical.
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            else if (!(obj is Range))
                throw new ArgumentException("Object must be a Range object", "obj");

            Range rngRange = (Range)obj;
            if (this.iBegin != rngRange.iBegin)
                return false;
            if (this.iEnd != rngRange.iEnd)
                return false;
           
           // Only Begin and End take part; two separate instances with the same bounds are equal.
           return true;
        }

        //
        // Summary:
        //     Returns a hash code built from begin and end values.
        public override int GetHashCode()
        {
            unchecked
            {
                return (this.iBegin * 397) ^ this.iEnd;
            }
        }

        //
        // Summary:
        //     Equality check for ranges.
        //
        // Parameters:
        //   rngRange1:
        //     Left side of comparison operation.
        //
        //   rngRange2:
        //     Right side of comparison operation.
        //
        // Returns:
        //     Returns True if ranges are identical.
        private static bool Equals(Range rngRange1, Range rngRange2)
        {
            // Identical references, including two nulls, are equal without calling Equals.
            if (object.ReferenceEquals(rngRange1, rngRange2))
                return true;
            else
                return !object.ReferenceEquals(rngRange1, null) && rngRange1.Equals(rngRange2);
        }

        // Summary:
        //     Ensures that the begin of the range is never greater than end
        private void Wellform()
        {
            // Keeps Begin <= End after every constructor call and setter.
            if (this.iBegin > this.iEnd)
            {
                int iTmp = this.iBegin;
                this.iBegin = this.iEnd;
                this.iEnd = iTmp;
            }
        }

        private int iBegin;
        private int iEnd;
    }
}
