// Stand-in for the old non-generic MathNet.Numerics.LinearAlgebra.Matrix, which can't be had
// here: no package registry serves a library with this API (MathNet.Numerics 4/5 only have
// Matrix<T>). Only what ClassSimplexSolver.cs calls: a dense double matrix of fixed size.
using System;

namespace MathNet.Numerics.LinearAlgebra
{
    public class Matrix
    {
        private readonly double[,] values;

        /// <summary>
        /// A rows x cols matrix with every entry 0.
        /// </summary>
        public Matrix(int rows, int cols)
        {
            values = new double[rows, cols];
        }

        public int RowCount
        {
            get { return values.GetLength(0); }
        }

        public int ColumnCount
        {
            get { return values.GetLength(1); }
        }

        public double this[int row, int col]
        {
            get { return values[row, col]; }
            set { values[row, col] = value; }
        }

        /// <summary>
        /// A deep copy: changing the copy leaves this matrix as it was.
        /// </summary>
        public Matrix Clone()
        {
            Matrix copy = new Matrix(RowCount, ColumnCount);
            Array.Copy(values, copy.values, values.Length);
            return copy;
        }

        /// <summary>
        /// A copy of column col.
        /// </summary>
        public Vector GetColumnVector(int col)
        {
            double[] column = new double[RowCount];
            for (int i = 0; i < column.Length; i++)
            {
                column[i] = values[i, col];
            }
            return new Vector(column);
        }
    }

    public class Vector
    {
        private readonly double[] values;

        public Vector(double[] values)
        {
            this.values = values;
        }

        /// <summary>
        /// A new array holding the entries; changing it leaves the vector as it was.
        /// </summary>
        public double[] CopyToArray()
        {
            return (double[])values.Clone();
        }

        /// <summary>
        /// Also a copy: the caller sorts the array it gets.
        /// </summary>
        public static explicit operator double[](Vector vector)
        {
            return vector.CopyToArray();
        }
    }
}
