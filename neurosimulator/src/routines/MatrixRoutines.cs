/*
 * Scales numeric data by per-column maximum absolute values so that the rows used to compute them
 * fall between -0.8 and 0.8, and reverses the scaling for outputs. CalculateNormalizationValues
 * fills caller-supplied xValues and yValues with one divisor per input column and per output
 * column. NormalizeData, NormalizeInputs and DenormalizeOutputs then reuse those arrays, so it
 * must run before them. Each row is laid out as all inputs followed by all outputs.
 */
using System;

namespace neurosimulator.routines
{
    public class MatrixRoutines
    {
        // calculate maximum absolute value of array
        public static double MaxAbsValue(double[] values)
        {
            // Starting at zero means an empty or all-zero array returns 0; for example {-3, 2}
            // returns 3.
            double max = 0;

            foreach (double val in values)
            {
                if (Math.Abs(val) > max)
                {
                    max = Math.Abs(val);
                }
            }

            return max;
        }

        // calculate maxinum absolute value of array (int array version)
        public static int MaxIntValue(int[] values)
        {
            // Same logic for integers; Math.Abs throws OverflowException when it meets
            // int.MinValue.
            int max = 0;

            foreach (int val in values)
            {
                if (Math.Abs(val) > max)
                {
                    max = Math.Abs(val);
                }
            }
            return max;
        }

        // calculate normalization values

        public static void CalculateNormalizationValues(double[][] data,
            int numinputs, int numoutputs, double[] xValues, double[] yValues)
        {
            // The column count comes from the first row, so data needs at least one row and every
            // row must be at least that long.
            int numrows = data.Length;
            int numcolumns = data[0].Length;
            // Transposes the rows into column arrays so each column's maximum can be taken with
            // MaxAbsValue.
            double[][] columns = new double[numcolumns][];
            for (int i = 0; i < numcolumns; i++)
            {
                columns[i] = new double[numrows];
            }
            // now get columns
            for (int i = 0; i < numrows; i++)
            {
                for (int j = 0; j < numcolumns; j++)
                {
                    columns[j][i] = data[i][j];
                }
            }
            // get max absolute value of columns
            double[] maxArrayValue = new double[numcolumns];
            for (int i = 0; i < numcolumns; i++)
            {
                maxArrayValue[i] = MaxAbsValue(columns[i]);
            }
            // save data to xValues and yValues arrays
            for (var index = 0; index < numinputs; index++)
            {
                // An all-zero column gets divisor 1 instead of 0, so later normalization never
                // divides by zero.
                if (maxArrayValue[index] > 0)
                {
                    xValues[index] = maxArrayValue[index];
                }
                else
                {
                    xValues[index] = 1;
                }
            }

            for (var index = 0; index < numoutputs; index++)
            {
                // Output j reads column numinputs + j, so numinputs + numoutputs must not exceed
                // the column count.
                if (maxArrayValue[numinputs + index] > 0)
                {
                    yValues[index] = maxArrayValue[numinputs + index];
                }
                else
                {
                    yValues[index] = 1;
                }
            }
        }

        // normalize training data

        public static void NormalizeData(double[][] data,
            int numinputs, int numoutputs, double[] xValues, double[] yValues)
        {
            // calculate number of rows of data array
            int numrows = data.Length;
            // now normalize the inputs

            for (int i = 0; i < numrows; i++)
            {
                for (int j = 0; j < numinputs; j++)
                {
                    // Rows are changed in place. With a column maximum of 50, a value of 25
                    // becomes 0.4 and -50 becomes -0.8.
                    data[i][j] = 0.8 * data[i][j] / xValues[j];
                }
                for (int j = 0; j < numoutputs; j++)
                {
                    data[i][j + numinputs] = 0.8 * data[i][j + numinputs] / yValues[j];
                }
            }
        }

        // normalize input vector

        public static void NormalizeInputs(double[] data, double[] xValues)
        {
            for (int i = 0; i < data.Length; i++)
            {
                // A new value above the stored maximum lands outside 0.8; for example, 60 with
                // divisor 50 gives 0.96.
                data[i] = 0.8 * data[i] / xValues[i];
            }
        }

        // denormalize output vector

        public static void DenormalizeOutputs(double[] data, double[] yValues)
        {
            for (int i = 0; i < data.Length; i++)
            {
                // Reverses the output scaling, so 0.4 with divisor 50 gives back 25.
                data[i] = data[i] * yValues[i] / 0.8;
            }
        }
    }
}
