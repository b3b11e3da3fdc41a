/*
 * Logistic activation that maps input into (0, 1), with alpha as the steepness; the derivative is
 * computed from the output y.
 */
using System;

namespace neuralnet.ActivationFunctions
{
    [Serializable]
    public class SigmoidFunction : IActivationFunction
    {
        private double alpha = 0.0;

        public SigmoidFunction(double alpha)
        {
            this.alpha = alpha;
        }

        public double Calculate( double x )
        {
            return (1.0 / (1 + Math.Exp(-alpha * x)));
        }

        public double CalculateDerivative( double y )
        {
            // At y 0.5 and alpha 1 this gives 0.25.
            return (alpha * y * (1 - y));
        }
    }
}
