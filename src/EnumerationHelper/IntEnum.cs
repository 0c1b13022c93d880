/*
 * Contract that returns an array of T values and gives an int index for one value.
 */
namespace EnumerationHelper
{
    public interface IntEnum<T> where T : struct
    {
        T[] getEnums();
        int getIndex(T e);
    }
}
