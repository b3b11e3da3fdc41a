/*
 * A dataset is a list of DataEntry rows, each pairing an input pattern with its expected target
 * vector.
 */
using System.Collections.Generic;

namespace neuralnet.Datasets
{
    /// <summary>
    /// Pojedynczy element z set'a
    /// </summary>
    public class DataEntry
    {
        public double[] pattern;
        public double[] target;

        /// <summary>
        /// Copies both arrays element by element, so callers may reuse or change their own arrays
        /// afterward.
        /// </summary>
        public DataEntry(double[] pattern, double[] target)
        {
            this.pattern = new double[pattern.Length];
            this.target = new double[target.Length];

            for (int i = 0; i < pattern.Length; i++)
            {
                this.pattern[i] = pattern[i];
            }

            for (int i = 0; i < target.Length; i++)
            {
                this.target[i] = target[i];
            }
        }
    }

    public class Dataset
    {
        public List<DataEntry> dataSet = new List<DataEntry>();

        public void AddDataEntry(DataEntry entry)
        {
            dataSet.Add(entry);
        }

        public void Clear()
        {
            dataSet.Clear();
        }

        /// <summary>
        /// Returns the live list, not a copy; changes made through it alter the dataset.
        /// </summary>
        public List<DataEntry> GetDataset()
        {
            return dataSet;
        }
    }
}
