/*
 * Holds three datasets (training, generalization, validation) and fills them from
 * semicolon-separated files or jagged arrays, where each row holds its input values followed by
 * its target values. File loads check that the file exists, parse every line through CSVRoutines,
 * then hand the rows to the array path. That path splits each row into a DataEntry and appends it.
 * Loading never clears a dataset, so repeated loads into the same one accumulate entries.
 */
using System;
using System.IO;

using neuralnet;
using neuralnet.Datasets;
using neuralnet.Routines;

namespace neuralnet
{
    public class DataReader
    {
        /// <summary>
        /// Sizes from the most recent load call, whichever dataset it targeted.
        /// </summary>
        private int numInputs = 0;
        private int numTargets = 0;
        private Dataset trainingDataset = null;
        private Dataset generalizationDataset = null;
        private Dataset validationDataset = null;

        /// <summary>
        /// All three datasets start empty and are assigned only here, so the getters never return
        /// null.
        /// </summary>
        public DataReader()
        {
            trainingDataset = new Dataset();
            generalizationDataset = new Dataset();
            validationDataset = new Dataset();
        }

        public void LoadGeneralizationData(String filename, int numInputs, int numTargets)
        {
            LoadData(filename, numInputs, numTargets, generalizationDataset);
        }

        public void LoadTrainData(String filename, int numInputs, int numTargets)
        {
            LoadData(filename, numInputs, numTargets, trainingDataset);
        }

        public void LoadValidationData(String filename, int numInputs, int numTargets)
        {
            LoadData(filename, numInputs, numTargets, validationDataset);
        }

        public void LoadGeneralizationData(double[][] data, int numinput, int numtarget)
        {
            LoadData(data, numinput, numtarget, generalizationDataset);
        }

        public void LoadValidationData(double[][] data, int numinput, int numtarget)
        {
            LoadData(data, numinput, numtarget, validationDataset);
        }

        public void LoadTrainData(double[][] data, int numinput, int numtarget)
        {
            LoadData(data, numinput, numtarget, trainingDataset);
        }

        private void LoadData(double[][] data, int numinput, int numtarget, Dataset dataset)
        {
            if (data == null)
            {
                throw new ArgumentNullException("NULL pointer of input data");
            }

            // Only zero is rejected here; other bad counts surface later when the buffers are
            // created or rows are indexed.
            if ((numinput == 0) || (numtarget == 0))
            {
                throw new ArgumentException("Wrong number of input or target values");
            }

            if (dataset == null)
            {
                throw new ArgumentNullException("NULL pointer of dataset");
            }

            numInputs = numinput;
            numTargets = numtarget;

            DataEntry de;

            // These buffers are reused for every row, which works because the DataEntry
            // constructor copies them.
            double[] pattern = new double[numInputs];
            double[] target = new double[numTargets];

            // For 2 inputs and 1 target, row [0.1, 0.9, 1] becomes pattern [0.1, 0.9] and target
            // [1]; columns past inputs plus targets are ignored, and a shorter row throws
            // IndexOutOfRangeException.
            foreach (double[] entry in data)
            {
                for (int i = 0; i < numInputs; i++)
                {
                    pattern[i] = entry[i];
                }

                for (int i = 0; i < numTargets; i++)
                {
                    target[i] = entry[i + numInputs];
                }

                de = new DataEntry(pattern, target);
                dataset.AddDataEntry(de);
            }
        }

        private void LoadData(String filename, int numInputs, int numTargets, Dataset dataset)
        {
            // Checked before parsing so a missing file reports an IOException naming the path.
            if (!File.Exists(filename))
            {
                throw new IOException("File: " + filename + " does not exists");
            }

            this.numInputs = numInputs;
            this.numTargets = numTargets;

            double[][] readList = CSVRoutines.ProcessCSVLines(filename);
            LoadData(readList, numInputs, numTargets, dataset);
        }

        public Dataset TrainingDataset
        {
            get { return trainingDataset; }
        }

        public Dataset GeneralizationDataset
        {
            get 
            {
                return generalizationDataset; 
            }
        }

        public Dataset ValidationDataset
        {
            get 
            {
                return validationDataset; 
            }
        }

    }
}
