/*
 * Three-layer feed-forward network: inputs, one hidden layer and outputs, fully connected through
 * two weight matrices and evaluated by Calculate with the shared activation function. The input
 * and hidden layers each carry an extra last neuron holding the Bias value, so the sizes stored
 * and exposed include that slot. Calculate leaves neuron values in the public arrays, which
 * GetSetMSE and the trainer read afterward. Save and Load round-trip the whole object with
 * BinaryFormatter, and Load accepts only the network and activation function types.
 */
using System;
using System.IO;

using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

using neuralnet;
using neuralnet.ActivationFunctions;
using neuralnet.Datasets;
using neuralnet.Routines;

namespace neuralnet
{
    [Serializable]
    public class NeuralNetwork
    {
        private int numInputs = 0;
        private int numHidden = 0;
        private int numOutputs = 0;

        private double bias = 0;

        private IActivationFunction function;

        private double[] inputNeurons;
        private double[] hiddenNeurons;
        private double[] outputNeurons;

        private double[,] weightsInputHidden;
        private double[,] weightsHiddenOutput;

        public NeuralNetwork(int numInputs, int numHidden, int numOutputs, IActivationFunction function)
        {
            if ((numInputs == 0) || (numHidden == 0) || (numOutputs == 0))
            {
                throw new ArgumentException("Wrong number of neurons");
            }
            if (function == null)
            {
                throw new ArgumentNullException("NULL pointer activation function exception");
            }

            bias = 0;
            
            this.function = function;

            // The +1 reserves the bias slot: 2 inputs and 4 hidden give numInputs 3 and numHidden
            // 5, so weightsInputHidden is 3x4 (no weights feed the hidden bias neuron) and
            // weightsHiddenOutput is 5 x numOutputs.
            this.numInputs = numInputs + 1;
            this.numHidden = numHidden + 1;
            this.numOutputs = numOutputs;

            Random R = new Random();

            inputNeurons = MatrixRoutines.CreateVector(this.numInputs, 1);
            hiddenNeurons = MatrixRoutines.CreateVector(this.numHidden, 1);
            outputNeurons = MatrixRoutines.CreateVector(this.numOutputs, 1);

            weightsInputHidden = MatrixRoutines.CreateMatrix(this.numInputs, this.numHidden - 1, 0.0);
            weightsHiddenOutput = MatrixRoutines.CreateMatrix(this.numHidden, this.numOutputs, 0.0);

            // Input-to-hidden weights start uniformly in [-0.2, 0.2) and hidden-to-output weights
            // in [-2.0, 2.0), both drawn from one Random instance.
            MatrixRoutines.RandomizeMatrix(weightsInputHidden, this.numInputs, this.numHidden - 1, -0.2, 0.2, R);
            MatrixRoutines.RandomizeMatrix(weightsHiddenOutput, this.numHidden, this.numOutputs, -2.0, 2.0, R);
        }

        private double GetActivation(double x)
        {
            return function.Calculate(x);
        }

        /// <summary>
        /// Counts include the bias slot, so NumInputs is one more than the input count passed to
        /// the constructor.
        /// </summary>
        public int NumInputs
        {
            get { return numInputs; }
        }

        public int NumHidden
        {
            get { return numHidden;}
        }

        public int NumOutputs
        {
            get { return numOutputs; }
        }

        public IActivationFunction Function
        {
            get { return function; }
        }

        public double[] InputNeurons
        {
            get { return inputNeurons; }
        }

        public double[] HiddenNeurons
        {
            get { return hiddenNeurons; }
        }

        public double[] OutputNeurons
        {
            get { return outputNeurons; }
        }

        public double[,] WeightsInputHidden
        {
            get { return weightsInputHidden; }
        }

        public double[,] WeightsHiddenOutput
        {
            get { return weightsHiddenOutput; }
        }

        /// <summary>
        /// Written into the last input and hidden neurons on every Calculate; at its default of 0
        /// those slots add nothing to the weighted sums.
        /// </summary>
        public double Bias
        {
            get { return bias; }
            set { bias = value; }
        }

        /// <summary>
        /// Needs at least NumInputs - 1 values, and any extras are ignored. The returned array is
        /// the network's own output buffer, overwritten by the next call.
        /// </summary>
        public double[] Calculate(double[] inputs)
        {
            if (inputs.Length < (numInputs - 1))
            {
                throw new ArgumentException("Wrong number of inputs");
            }

            double x;

            for (int i = 0; i < numInputs - 1; i++)
            {
                inputNeurons[i] = inputs[i];
            }

            // Add bias
            inputNeurons[inputNeurons.Length - 1] = bias;

            // Input to Hidden
            for (int i = 0; i < numHidden - 1; i++)
            {
                // Each hidden neuron sums over all input neurons including the bias slot; the
                // hidden bias neuron itself is skipped and set afterward.
                x = 0;

                for (int j = 0; j < numInputs; j++)
                {
                    x += inputNeurons[j] * weightsInputHidden[j, i];
                }

                hiddenNeurons[i] = GetActivation(x);
            }

            // Add bias
            hiddenNeurons[hiddenNeurons.Length - 1] = bias;

            // Hidden to Output
            for (int i = 0; i < numOutputs; i++)
            {
                x = 0;

                for (int j = 0; j < numHidden; j++)
                {
                    x += hiddenNeurons[j] * weightsHiddenOutput[j, i];
                }

                outputNeurons[i] = GetActivation(x);
            }

            return outputNeurons;
        }

        /// <summary>
        /// Averages squared error over every output of every sample: with 2 samples and 3 outputs,
        /// the sum is divided by 6. An empty dataset gives 0/0, which is NaN. Running it overwrites
        /// the neuron values.
        /// </summary>
        public double GetSetMSE(Dataset dataset)
        {
            double mse = 0;
            DataEntry d = null;

            for (int k = 0; k < dataset.dataSet.Count; k++)
            {
                d = dataset.dataSet[k];
                Calculate(d.pattern);
                for (int i = 0; i < numOutputs; i++)
                {
                    mse += Math.Pow(outputNeurons[i] - d.target[i], 2);
                }
            }

            return mse / (numOutputs * dataset.dataSet.Count);
        }

        public double Test(Dataset dataset)
        {
            return GetSetMSE(dataset);
        }

        public void Save(string fileName)
        {
            // FileMode.Create truncates any existing file; the stream is closed even if
            // serialization throws.
            FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None);
            try
            {
                this.Save(fs);
            }
            finally
            {
                fs.Close();
            }
        }

        public void Save(Stream stream)
        {
            IFormatter formatter = new BinaryFormatter();
            formatter.Serialize(stream, this);
        }

        public static NeuralNetwork Load(string fileName)
        {
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            try
            {
                return NeuralNetwork.Load(fs);
            }
            finally
            {
                fs.Close();
            }
        }

        public static NeuralNetwork Load(Stream stream)
        {
            IFormatter formatter = new BinaryFormatter();
            formatter.Binder = new NetworkBinder();
            NeuralNetwork net = (NeuralNetwork)formatter.Deserialize(stream);

            return net;
        }

        /// <summary>
        /// Resolves each serialized type name with its assembly and accepts only NeuralNetwork or a
        /// type implementing IActivationFunction; an unresolvable name or any other type aborts
        /// deserialization with SerializationException.
        /// </summary>
        private sealed class NetworkBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = Type.GetType(typeName + ", " + assemblyName, false);

                if (type == null || (type != typeof(NeuralNetwork) && !typeof(IActivationFunction).IsAssignableFrom(type)))
                {
                    throw new SerializationException("Unexpected type in network data: " + typeName);
                }

                return type;
            }
        }

    }
}
