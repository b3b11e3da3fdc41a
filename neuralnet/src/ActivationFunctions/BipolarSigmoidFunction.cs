/*
 * Bipolar sigmoid activation that maps any input into (-1, 1), made steeper by alpha; the
 * derivative takes the output y.
 */
using System;

namespace neuralnet.ActivationFunctions
{
    [Serializable]
    public class BipolarSigmoidFunction : IActivationFunction
    {
        private double alpha = 0.0;

        public BipolarSigmoidFunction(double alpha)
        {
            this.alpha = alpha;
        }

        public double Calculate(double x)
        {
            // For alpha 2 and x 0: 2/(1+1) - 1 = 0.
            return (2.0 / (1 + Math.Exp(-alpha * x)) - 1.0);
        }

        public double CalculateDerivative(double y)
        {
            return (alpha * (1 - y * y)) / 2.0;
        }
    }
}
