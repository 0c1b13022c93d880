/*
 * Contracts for a deferred value that yields a result or an exception, and for combining two
 * values with a UNIT.
 */
namespace FP
{
    public interface Lazy<T>
    {
        T Value { get; }
        Either<T, System.Exception> eval { get; }
        void WaitForEval(System.Action<Either<T, System.Exception>> onFinished);
    }

    public interface SemiGroup<T>
    {
        T UNIT { get; }
        T Combine(T a, T b);
    }
}
