/*
 * Checks the engine beneath the window: reading CSV files and arrays into datasets, a network's
 * error against hand-computed values, activation functions, the trainer's stop conditions, Load on
 * a foreign type and the normalization routines. Files come from TempFile and are deleted in
 * finally blocks, even when an assertion fails.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using neuralnet;
using neuralnet.ActivationFunctions;
using neuralnet.Datasets;
using neuralnet.Routines;
using Xunit;
using WindowRoutines = neurosimulator.routines.MatrixRoutines;

namespace neurosimulator.Tests
{
    public class EngineTests
    {
        /// <summary>
        /// Writes the text into a fresh temporary file; the caller owns the returned path and must
        /// delete it.
        /// </summary>
        private static string TempFile(string text)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void DataReaderLoadsSetsFromFilesAndArrays()
        {
            string path = TempFile("1;2;3\n4;5;6\n");
            try
            {
                DataReader reader = new DataReader();
                // The two counts split each row into pattern and target: with 2 and 1 the row
                // 4;5;6 gives pattern {4, 5} and target {6}, while the next load, with 1 and 2,
                // takes target {5, 6} from the same file.
                reader.LoadTrainData(path, 2, 1);
                reader.LoadValidationData(path, 1, 2);
                reader.LoadGeneralizationData(new[] { new double[] { 7, 8, 9 } }, 2, 1);

                DataEntry second = reader.TrainingDataset.dataSet[1];
                Assert.Equal(new double[] { 4, 5 }, second.pattern);
                Assert.Equal(new double[] { 6 }, second.target);
                Assert.Equal(new double[] { 5, 6 }, reader.ValidationDataset.dataSet[1].target);
                Assert.Equal(new double[] { 9 }, reader.GeneralizationDataset.dataSet[0].target);
                Assert.Throws<IOException>(() => reader.LoadTrainData(path + ".missing", 2, 1));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void CsvRowsTakeTheFirstLinesWidth()
        {
            string longer = TempFile("1;2\n3;4;5\n");
            string shorter = TempFile("1;2\n3\n");
            try
            {
                // The first line fixes the row width: the longer second row is cut to {3, 4}, and
                // the shorter one, holding a single value, throws when it is read past its end.
                Assert.Equal(new double[] { 3, 4 }, CSVRoutines.ProcessCSVLines(longer)[1]);
                Assert.Throws<IndexOutOfRangeException>(() => CSVRoutines.ProcessCSVLines(shorter));
            }
            finally
            {
                File.Delete(longer);
                File.Delete(shorter);
            }
        }

        [Fact]
        public void CsvFileIsReadAsOneRowAndWrittenAsALine()
        {
            string path = Path.GetTempFileName();
            try
            {
                CSVRoutines.SaveCSVFile(path, "1;2;3");
                Assert.Equal(new double[] { 1, 2, 3 }, CSVRoutines.ProcessCSVFile(path));
            }
            finally
            {
                File.Delete(path);
            }
        }

        private static Dataset Samples(params double[][] rows)
        {
            DataReader reader = new DataReader();
            reader.LoadTrainData(rows, 1, 1);
            return reader.TrainingDataset;
        }

        [Fact]
        public void MeanSquareErrorIsAveragedOverOutputsAndSamples()
        {
            // A linear 1-1-1 network with weights 1 and 2 and no bias computes 2x.
            NeuralNetwork network = new NeuralNetwork(1, 1, 1, new LinearFunction(1));
            // Index 1 of each weight matrix is the bias row; zeroing it keeps the output at
            // exactly 2x whatever the bias value.
            network.WeightsInputHidden[0, 0] = 1;
            network.WeightsInputHidden[1, 0] = 0;
            network.WeightsHiddenOutput[0, 0] = 2;
            network.WeightsHiddenOutput[1, 0] = 0;
            // Predictions 2 and 4 against targets 2.1 and 3.7 are off by 0.1 and 0.3, whose
            // squares 0.01 and 0.09 average to 0.05.
            Dataset samples = Samples(new double[] { 1, 2.1 }, new double[] { 2, 3.7 });

            Assert.Equal(4, network.Calculate(new double[] { 2 })[0]);
            Assert.Equal(0.05, network.GetSetMSE(samples), 10);
            Assert.Equal(0.05, network.Test(samples), 10);
        }

        [Fact]
        public void ActivationFunctionsAndTheirDerivativesOfTheOutput()
        {
            Assert.Equal(0.5, new SigmoidFunction(1).Calculate(0));
            // The derivative takes the function's output, not its input: output 0.5 gives 0.5 × (1
            // - 0.5) = 0.25.
            Assert.Equal(0.25, new SigmoidFunction(1).CalculateDerivative(0.5));
            Assert.Equal(0, new BipolarSigmoidFunction(1).Calculate(0));
            Assert.Equal(0.5, new BipolarSigmoidFunction(1).CalculateDerivative(0));
            Assert.Equal(3, new LinearFunction(1.5).Calculate(2));
            Assert.Equal(1.5, new LinearFunction(1.5).CalculateDerivative(7));
        }

        [Fact]
        public void TrainerLowersTheErrorAndStopsOnEachCondition()
        {
            Dataset samples = Samples(new double[] { 0.1, 0.2 }, new double[] { 0.4, 0.5 }, new double[] { 0.8, 0.7 });
            NeuralNetwork network = new NeuralNetwork(1, 3, 1, new SigmoidFunction(1)) { Bias = 1 };
            NeuralNetworkTrainer trainer = new NeuralNetworkTrainer(network);
            long rounds = 0, done = 0;
            long abortAt = 0;
            // Records the last round reported and asks for an abort when it equals abortAt; 0
            // never matches a reported round, as the full 300-round run shows.
            trainer.OnTrain += (sender, args) =>
            {
                TrainingArgs training = (TrainingArgs)args;
                rounds = training.epoch;
                training.abort = training.epoch == abortAt;
            };
            trainer.OnTrainDone += sender => done++;
            double before = network.GetSetMSE(samples);

            trainer.SetTrainingParameters(0.5, 0.1);
            trainer.SetStoppingConditions(300, 0);
            trainer.TrainNetwork(samples);
            Assert.Equal(300, rounds);
            Assert.True(network.GetSetMSE(samples) < before);

            abortAt = 3;
            // Round counting restarts with each run, so this abort lands at round 3.
            trainer.TrainNetwork(samples);
            Assert.Equal(3, rounds);

            abortAt = 0;
            // A desired error of 1 is met after the first round, because sigmoid outputs and these
            // targets all lie between 0 and 1, so every squared error is below 1.
            trainer.SetStoppingConditions(300, 1);
            trainer.TrainNetwork(samples);
            Assert.Equal(1, rounds);
            // OnTrainDone fired once per run, the aborted run included.
            Assert.Equal(3, done);
        }

        [Fact]
        public void LoadRefusesAStreamNamingOtherTypes()
        {
            MemoryStream other = new MemoryStream();
            // Rewinds so that Load reads the serialized ArrayList from its start.
            new BinaryFormatter().Serialize(other, new ArrayList());
            other.Position = 0;
            Assert.Throws<SerializationException>(() => NeuralNetwork.Load(other));
        }

        [Fact]
        public void NormalisationFactorsComeFromInputThenOutputColumns()
        {
            double[][] data = { new double[] { 0, -50, 4 }, new double[] { 0, 200, -8 } };
            double[] x = new double[2], y = new double[1];

            // Each factor is the largest absolute value of its column: 200 for the second input
            // and 8 for the output.
            WindowRoutines.CalculateNormalizationValues(data, 2, 1, x, y);

            // A column of zeros gets factor 1, so it is never divided by zero.
            Assert.Equal(new double[] { 1, 200 }, x);
            Assert.Equal(new double[] { 8 }, y);
            // Normalizing works in place, dividing by the factor and scaling by 0.8: -50 / 200 ×
            // 0.8 = -0.2.
            WindowRoutines.NormalizeData(data, 2, 1, x, y);
            Assert.Equal(new double[] { 0, -0.2, 0.4 }, data[0]);
            double[] outputs = { data[1][2] };
            // Denormalizing reverses this: -0.8 / 0.8 × 8 = -8.
            WindowRoutines.DenormalizeOutputs(outputs, y);
            Assert.Equal(-8, outputs[0], 10);
        }
    }
}
