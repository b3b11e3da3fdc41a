/*
 * Small numeric helpers for the network: filled vectors and matrices, uniform random values,
 * subarray copies and tolerance-based array comparison.
 */
using System;

namespace neuralnet.Routines
{
    public class MatrixRoutines
    {
        /// <summary>
        /// Uniform in [min, max) since NextDouble is in [0, 1): for min -0.2 and max 0.2, a draw of
        /// 0.5 gives 0.
        /// </summary>
        static public double rand(double min, double max, Random R)
        {
            return (max - min) * R.NextDouble() + min;
        }

        static public double[] CreateVector(int len, double fill)
        {
            double[] mat = new double[len];
            for (int i = 0; i < len; i++)
            {
                mat[i] = fill;
            }

            return mat;
        }

        static public double[,] CreateMatrix(int rows, int cols, double fill) 
        {
            double[,] mat = new double[rows, cols];
            for (int i = 0; i < rows; i++)
            {
                for (int j = 0; j < cols; j++)
                {
                    mat[i, j] = fill;
                }
            }

            return mat;
        }

        static public void RandomizeMatrix(double[,] matrix, int rows, int cols, double min, double max, Random R)
        {
            for (int i = 0; i < rows; i++)
            {
                for (int j = 0; j < cols; j++)
                {
                    matrix[i, j] = rand(min, max, R);
                }
            }
        }

        /// <summary>
        /// Copies count values starting at index: source [1, 2, 3, 4], index 1, count 2 gives [2,
        /// 3].
        /// </summary>
        static public double[] CopyArray(double[] source, int index, int count)
        {
            double[] dst = new double[count];

            for (int i = 0; i < count; i++)
            {
                dst[i] = source[i + index];
            }

            return dst;
        }

        /// <summary>
        /// Arrays of different lengths are unequal; otherwise every pair must differ by strictly
        /// less than epsilon, so two empty arrays are equal and an epsilon of 0 never matches
        /// non-empty arrays.
        /// </summary>
        static public bool EqualArrays(double[] A, double[] B, double epsilon)
        {
            bool b = A.Length == B.Length;

            for (int i = 0; b && i < A.Length; i++)
            {
                b = Math.Abs(A[i] - B[i]) < epsilon;
            }

            return b;
        }
    }
}
