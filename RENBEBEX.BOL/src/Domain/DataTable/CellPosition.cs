/*
 * Immutable row and column pair used as a value key; Equals(object), both operators and the typed
 * Equals all end in the same two-field comparison.
 */
using System;

namespace RENBEBEX.BOL.Domain.DataTable
{
    public struct CellPosition : IEquatable<CellPosition>
    {
        private readonly int _row;
        private readonly int _column;

        public CellPosition(int row, int column)
        {
            this._row = row;
            this._column = column;
        }

        public int Row => this._row;

        public int Column => this._column;

        public override int GetHashCode()
        {
            // XOR of the two coordinates, so (1,2) and (2,1) both hash to 3 and every (n,n) hashes
            // to 0; such collisions only slow lookups, since Equals still tells the positions
            // apart.
            return this._row ^ this._column;
        }

        public override bool Equals(object obj)
        {
            // Null or any other boxed type gives false before the unboxing cast is reached.
            if (!(obj is CellPosition))
                return false;
            return this.Equals((CellPosition)obj);
        }

        public bool Equals(CellPosition other)
        {
            if (this._row != other._row)
                return false;
            return this._column == other._column;
        }

        public static bool operator ==(CellPosition position1, CellPosition position2)
        {
            return position1.Equals(position2);
        }

        public static bool operator !=(CellPosition position1, CellPosition position2)
        {
            return !position1.Equals(position2);
        }
    }
}
