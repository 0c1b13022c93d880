namespace FP
{
    /// <summary>
    /// The type with no value of interest, for streams that only tell that something happened.
    /// </summary>
    public class Dummy
    {
    }

    /// <summary>
    /// A value that is either an A or a B.
    /// </summary>
    public class Either<A, B>
    {
    }
}
