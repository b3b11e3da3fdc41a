/*
 * Linear activation that scales the input by alpha; its derivative is the constant alpha, whatever
 * output is passed in.
 */
using System;

namespace neuralnet.ActivationFunctions
{
    [Serializable]
    public class LinearFunction : IActivationFunction
    {
        private double alpha = 0.0;

        public LinearFunction(double alpha)
        {
            this.alpha = alpha;
        }

        public double Calculate(double x)
        {
            return alpha * x;
        }

        public double CalculateDerivative(double y)
        {
            return alpha;
        }
    }
}
