/*
 * Three size choices whose values are positions, so Size_7 equals 2.
 */
namespace NorroRio.ProjectARC.DB6Series
{
    public enum ModelSizeType
    {
        Size_3 = 0,
        Size_5,
        Size_7,
    }
}
