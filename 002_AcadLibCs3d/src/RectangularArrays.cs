/// <summary>
/// Allocates a jagged double array of size1 rows, each a zero-filled array of size2 elements.
/// </summary>
internal static class RectangularArrays
{
    public static double[][] RectangularDoubleArray(int size1, int size2)
    {
        double[][] ret = new double[size1][];
        for (int i = 0; i < size1; i++)
        {
            ret[i] = new double[size2];
        }
        return ret;
    }
}
