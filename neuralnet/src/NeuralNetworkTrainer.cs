/*
 * Trains a NeuralNetwork by online backpropagation with momentum: each epoch runs Calculate then
 * Backpropagate for every sample in list order, updating weights after each one. TrainNetwork
 * repeats epochs and measures the set's MSE after each one, reporting it through OnTrain. It stops
 * at the epoch limit, on abort, or once the error falls below the target. The trainer keeps the
 * previous per-weight changes between samples and epochs, and sizes them from the network passed
 * to its constructor.
 */
using System;

using neuralnet;
using neuralnet.ActivationFunctions;
using neuralnet.Datasets;
using neuralnet.Routines;

namespace neuralnet
{
    public delegate void TrainDelegate( object sender, EventArgs args );
    public delegate void TrainDoneDelegate( object sender );

    /// <summary>
    /// One instance is reused for every epoch; a handler sets abort to true to end training after
    /// the current epoch.
    /// </summary>
    public class TrainingArgs : EventArgs
    {
        public long epoch;
        public double mse;
        public bool abort;
    }

    public class NeuralNetworkTrainer
    {
        double learningRate = 0.5;
        double momentum = 0.1;
        long maxEpochs = 1000;
        double desiredError = 0.01;

        public event TrainDelegate OnTrain;
        public event TrainDoneDelegate OnTrainDone;

        private NeuralNetwork net;

        private double mse = 0;

        /// <summary>
        /// Last unscaled gradient term per weight, shaped like the matching weight matrix and read
        /// as the momentum term on the next update.
        /// </summary>
        private double[,] changeInput;
        private double[,] changeHidden;

        public NeuralNetworkTrainer(NeuralNetwork untrainedNet)
        {
            if (untrainedNet == null)
            {
                throw new ArgumentNullException("Accessing to null pointer of network class");
            }
            net = untrainedNet;

            changeInput = MatrixRoutines.CreateMatrix(net.NumInputs, net.NumHidden - 1, 0);
            changeHidden = MatrixRoutines.CreateMatrix(net.NumHidden, net.NumOutputs, 0);
        }

        private double GetDerivative(double y)
        {
            return net.Function.CalculateDerivative(y);
        }

        /// <summary>
        /// Must follow net.Calculate on the same sample, since deltas use the neuron values it left
        /// behind.
        /// </summary>
        private void Backpropagate(double[] targets, double learningrate, double momentum)
        {
            double change;
            double err;

            double[] hiddenDelta = MatrixRoutines.CreateVector(net.NumHidden - 1, 0);
            double[] outputDelta = MatrixRoutines.CreateVector(net.NumOutputs, 0);

            // Calculate output deltas
            for (int i = 0; i < net.NumOutputs; i++)
            {
                err = targets[i] - net.OutputNeurons[i];
                outputDelta[i] = GetDerivative(net.OutputNeurons[i]) * err;
            }

            // Calculate hidden deltas
            for (int i = 0; i < net.NumHidden - 1; i++)
            {
                // Hidden deltas read WeightsHiddenOutput before it is adjusted below, so this
                // order must stay; the hidden bias neuron gets no delta because nothing feeds it.
                err = 0;
                for (int j = 0; j < net.NumOutputs; j++)
                {
                    err += outputDelta[j] * net.WeightsHiddenOutput[i, j];
                }

                hiddenDelta[i] = GetDerivative(net.HiddenNeurons[i]) * err;
            }

            // Adjust weights Hidden->Output
            for (int i = 0; i < net.NumHidden; i++)
            {
                // The loop includes the hidden bias neuron, so its weights to each output are
                // trained too.
                for (int j = 0; j < net.NumOutputs; j++)
                {
                    change = outputDelta[j] * net.HiddenNeurons[i];
                    // Example: learning rate 0.5, momentum 0.1, change 0.2 and previous change 0.4
                    // add 0.1 + 0.04 = 0.14 to the weight.
                    net.WeightsHiddenOutput[i, j] += (learningrate * change) + (momentum * changeHidden[i, j]);
                    changeHidden[i, j] = change;
                }
            }

            // Adjust weights Input->Hidden
            for (int i = 0; i < net.NumInputs; i++)
            {
                for (int j = 0; j < net.NumHidden - 1; j++)
                {
                    change = hiddenDelta[j] * net.InputNeurons[i];
                    net.WeightsInputHidden[i, j] += (learningrate * change) + (momentum * changeInput[i, j]);
                    changeInput[i, j] = change;
                }
            }
        }

        public void SetTrainingParameters(double learningRate, double momentum)
        {
            this.learningRate = learningRate;
            this.momentum = momentum;
        }

        public void SetStoppingConditions(long maxEpochs, double desiredError)
        {
            this.maxEpochs = maxEpochs;
            this.desiredError = desiredError;
        }

        public void RunTrainingEpoch(Dataset dataSet)
        {
            if (null == dataSet)
            {
                throw new ArgumentNullException("Trying to train on NULL reference of dataset");
            }

            double[] inputs, targets;

            var dataSetList = dataSet.GetDataset();
            mse = 0;
            // Weights change after each sample, so the order of entries affects the result.
            foreach (DataEntry entry in dataSetList)
            {
                inputs = entry.pattern;
                targets = entry.target;

                net.Calculate(inputs);

                Backpropagate(targets, learningRate, momentum);
            }

        }

        public void TrainNetwork(Dataset dataSet)
        {
            if (null == dataSet)
            {
                throw new ArgumentNullException("Trying to train on NULL reference of dataset");
            }

            TrainingArgs args = new TrainingArgs();

            // With maxEpochs of zero or less no epoch runs, though OnTrainDone still fires.
            for (long epoch = 1; epoch <= maxEpochs; epoch++)
            {
                RunTrainingEpoch(dataSet);

                // Error is measured on the same set just trained, after the whole epoch.
                mse = net.GetSetMSE(dataSet);

                // Abort can only be requested when OnTrain has a handler; without one, only the
                // epoch limit and the error target end training.
                if (OnTrain != null)
                {
                    args.epoch = epoch;
                    args.mse = mse;

                    OnTrain(this, args);

                    // do we need to stop?
                    if (args.abort)
                    {
                        break;
                    }
                }

                // check for desired error
                if (mse < desiredError)
                {
                    // The comparison is strict: an mse exactly equal to desiredError keeps
                    // training.
                    break;
                }
            }

            if (OnTrainDone != null)
            {
                OnTrainDone(this);
            }
        }

    }
}
