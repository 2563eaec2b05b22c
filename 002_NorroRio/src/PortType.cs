/*
 * Port choice: Engineer at zero and infrared port at one.
 */
namespace NorroRio.ProjectARC.DB6Series
{
    public enum PortType
    {
        /// <summary>エンジニア用</summary>
        Engineer = 0,
        /// <summary>赤外線ポート</summary>
        Infrared
    };
}
