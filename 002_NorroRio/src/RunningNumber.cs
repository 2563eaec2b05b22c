/*
 * Numbers one to eight are stored as values zero to seven, so each value is one less than its
 * number; Number5 is 4.
 */
namespace NorroRio.ProjectARC.DB6Series
{
    public enum RunningNumber
    {
        /// <summary>No.1</summary>
        Number1 = 0,
        /// <summary>No.2</summary>
        Number2,
        /// <summary>No.3</summary>
        Number3,
        /// <summary>No.4</summary>
        Number4,
        /// <summary>No.5</summary>
        Number5,
        /// <summary>No.6</summary>
        Number6,
        /// <summary>No.7</summary>
        Number7,
        /// <summary>No.8</summary>
        Number8,
    }
}
