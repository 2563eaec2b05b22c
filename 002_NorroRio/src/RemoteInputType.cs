namespace NorroRio.ProjectARC.DB6Series
{
    /// <summary>
    /// Non is 0; the three _Input2 signals are 4 to 6, and Input2 alone is 7.
    /// </summary>
    public enum RemoteInputType
    {
        /// <summary>無し</summary>
        Non = 0,
        /// <summary>4～20mA</summary>
        Signal4_20mA,
        /// <summary>0～1V</summary>
        Signal0_1V,
        /// <summary>0～10V</summary>
        Signal0_10V,
        /// <summary>4～20mA PV</summary>
        Signal4_20mA_Input2,
        /// <summary>0～1V PV</summary>
        Signal0_1V_Input2,
        /// <summary>0～10V PV</summary>
        Signal0_10V_Input2,
        /// <summary>PV</summary>
        Input2,
    }
}
