using System;
using System.IO;

namespace neuralnet.Routines
{
    public class CSVRoutines
    {
        /// <summary>
        /// Reads the whole file as one list split only on ';', so line breaks are not separators.
        /// </summary>
        public static double[] ProcessCSVFile(string filename)
        {
            string s = File.ReadAllText(filename);

            string[] values = s.Split(new Char[] { ';' });

            double[] direct = new double[values.Length];

            for (int i = 0; i < values.Length; i++)
            {
                direct[i] = Convert.ToDouble(values[i]);
            }

            return direct;
        }

        public static double[][] ProcessCSVLines(string filename)
        {
            string[] lines = File.ReadAllLines(filename);

            double[][] direct = new double[lines.Length][];

            // The first line fixes the column count for every row: longer lines are cut to it,
            // shorter ones throw IndexOutOfRangeException, and an empty file throws here.
            string firstLine = lines[0];
            string[] values = firstLine.Split(new Char[] { ';' });

            for (int i = 0; i < lines.Length; i++)
            {
                direct[i] = new double[values.Length];
            }

            for (int i = 0; i < lines.Length; i++)
            {
                String line = lines[i];
                String[] values2 = line.Split(new Char[] { ';' });
                for (int j = 0; j < values.Length; j++)
                {
                    direct[i][j] = Convert.ToDouble(values2[j]);
                }
            }

            return direct;
        }

        public static void SaveCSVFile(string filename, string line)
        {
            // Replaces any existing file content.
            File.WriteAllText(filename, line);
        }
    }
}
