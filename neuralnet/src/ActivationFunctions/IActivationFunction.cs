/*
 * Activation contract; CalculateDerivative receives the already-computed output y, not the input
 * x.
 */
namespace neuralnet.ActivationFunctions
{
    public interface IActivationFunction
    {
        double Calculate( double x );
        double CalculateDerivative( double y );
    }
}
