/*
 * Program pattern choices: NON 0, PTN1 to PTN4 as 1 to 4, and PTR_ALL 5. PatternTypeExtension
 * encodes PTR_ALL as 0 and NON as -1 instead.
 */
namespace NorroRio.ProjectARC.DB6Series
{
    public enum PatternType
    {
        /// <summary>無し</summary>
        NON = 0,
        /// <summary>プログラムNo.1</summary>
        PTN1,
        /// <summary>プログラムNo.2</summary>
        PTN2,
        /// <summary>プログラムNo.3</summary>
        PTN3,
        /// <summary>プログラムNo.4</summary>
        PTN4,
        /// <summary>プログラムFIXED</summary>
        PTR_ALL,
    }
}
