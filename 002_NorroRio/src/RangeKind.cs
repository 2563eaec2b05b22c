/*
 * Input range kinds numbered by position, from B at 0 to Pt50ohm at 24. Letter and metal-pair
 * names come first, and the DC ranges take 16 to 19. Paired members such as K1 and K2, or
 * PT100ohm1 and PT100ohm2, are told apart only by their comments.
 */
namespace NorroRio.ProjectARC.DB6Series {
public enum RangeKind {
        B = 0,
        R,
        S,
        N,
        /// <summary>CA</summary>
        K1,
        /// <summary>CRC</summary>
        K2,
        E,
        J,
        T,
        U,
        L,
        WRe5_Wre26,
        W_WRe26,
        /// <summary>白金II</summary>
        Platinel2,
        PtRh40_PtRh20,
        Au_Pt,
        DC20mV,
        DC100mV,
        DC5V,
        DC10V,
        /// <summary>JIS-1989</summary>
        PT100ohm1,
        /// <summary>DIN</summary>
        PT100ohm2,
        /// <summary>JIS-1981</summary>
        JPt100ohm1,
        /// <summary>JISⅡ</summary>
        JPt100ohm2,
        Pt50ohm,
    }
}
