/*
 * Describes each RangeKind input range three ways: a display name, a short range code and a Range
 * object with decimal places. All 25 members appear in the same order in every switch: sixteen
 * entries from B to Au_Pt, four DC entries, and five entries whose names contain ohm. A member
 * added to the enum has to be added to each switch, or that method throws
 * InvalidEnumArgumentException for it.
 */
using System;
using System.ComponentModel;
using DB6Properties = NorroRio.ProjectARC.DB6Series.Properties.Resources;

namespace NorroRio.ProjectARC.DB6Series
{
    public static class RangeKindExtentions
    {
        /// <summary>
        /// レンジ名を返します
        /// </summary>
        public static string GetDisplayName(this RangeKind rangeKind)
        {
            // Most names are fixed literals such as "K1" or "20mV"; six members read their name
            // from the DB6 resource table instead, so only those can change with localization.
            switch (rangeKind)
            {
                case RangeKind.B:
                    return @"B";
                case RangeKind.R:
                    return @"R";
                case RangeKind.S:
                    return @"S";
                case RangeKind.N:
                    return @"N";
                case RangeKind.K1:
                    return @"K1";
                case RangeKind.K2:
                    return @"K2";
                case RangeKind.E:
                    return @"E";
                case RangeKind.J:
                    return @"J";
                case RangeKind.T:
                    return @"T";
                case RangeKind.U:
                    return @"U";
                case RangeKind.L:
                    return @"L";
                // The literal written for WRe5_Wre26 is "WRe5-WRe26", with a hyphen and capital R,
                // not the member name itself.
                case RangeKind.WRe5_Wre26:
                    return @"WRe5-WRe26";
                case RangeKind.W_WRe26:
                    return @"W-WRe26";
                case RangeKind.Platinel2:
                    return DB6Properties.RangeKind_Platinel2;
                case RangeKind.PtRh40_PtRh20:
                    return @"PtRh40-PtRh20";
                case RangeKind.Au_Pt:
                    return @"Au-Pt";
                case RangeKind.DC20mV:
                    return @"20mV";
                case RangeKind.DC100mV:
                    return @"100mV";
                case RangeKind.DC5V:
                    return @"5V";
                case RangeKind.DC10V:
                    return @"10V";
                // The two PT100 variants and the two JPt100 variants get separate resource
                // entries, so each variant can be labeled differently.
                case RangeKind.PT100ohm1:
                    return DB6Properties.RangeKind_Pt100_1;
                case RangeKind.PT100ohm2:
                    return DB6Properties.RangeKind_Pt100_2;
                case RangeKind.JPt100ohm1:
                    return DB6Properties.RangeKind_JPt100_1;
                case RangeKind.JPt100ohm2:
                    return DB6Properties.RangeKind_JPt100_2;
                case RangeKind.Pt50ohm:
                    return DB6Properties.RangeKind_Pt50;
                default:
                    throw new InvalidEnumArgumentException(
                        "rangeKind",
                        (int)rangeKind,
                        rangeKind.GetType());
            }
        }

        /// <summary>
        /// レンジコードを返します
        /// </summary>
        public static short GetCode(this RangeKind rangeKind)
        {
            // Codes climb by one from B at 1 to DC10V at 20, then continue from 22 for PT100ohm1
            // through 26 for Pt50ohm; no member returns 0 or 21.
            switch (rangeKind)
            {
                case RangeKind.B:
                    return 1;
                case RangeKind.R:
                    return 2;
                case RangeKind.S:
                    return 3;
                case RangeKind.N:
                    return 4;
                case RangeKind.K1:
                    return 5;
                case RangeKind.K2:
                    return 6;
                case RangeKind.E:
                    return 7;
                case RangeKind.J:
                    return 8;
                case RangeKind.T:
                    return 9;
                case RangeKind.U:
                    return 10;
                case RangeKind.L:
                    return 11;
                case RangeKind.WRe5_Wre26:
                    return 12;
                case RangeKind.W_WRe26:
                    return 13;
                case RangeKind.Platinel2:
                    return 14;
                case RangeKind.PtRh40_PtRh20:
                    return 15;
                case RangeKind.Au_Pt:
                    return 16;
                case RangeKind.DC20mV:
                    return 17;
                case RangeKind.DC100mV:
                    return 18;
                case RangeKind.DC5V:
                    return 19;
                case RangeKind.DC10V:
                    return 20;
                case RangeKind.PT100ohm1:
                    return 22;
                case RangeKind.PT100ohm2:
                    return 23;
                case RangeKind.JPt100ohm1:
                    return 24;
                case RangeKind.JPt100ohm2:
                    return 25;
                case RangeKind.Pt50ohm:
                    return 26;
                default:
                    throw new InvalidEnumArgumentException(
                        "rangeKind",
                        (int)rangeKind,
                        rangeKind.GetType());
            }
        }

        /// <summary>
        /// Builds a fresh Range on each call, so a caller that changes DecimalPlaces or other
        /// members of the result does not affect later calls. The first two arguments differ per
        /// member, for example -200 and 1370 for K1. The last three are 1, 1, 0 for every entry
        /// except the four DC ones, which use 0, 4, 0.
        /// </summary>
        public static Range GetRange(this RangeKind rangeKind)
        {
            switch (rangeKind)
            {
                //TC
                case RangeKind.B:
                    // Every entry from B to Au_Pt shares the arguments 1, 1, 0 and one decimal
                    // place; only the first two numbers change. DecimalPlaces is set by the object
                    // initializer after the constructor has run, so it overrides any value the
                    // constructor gave it.
                    return new Range(0, 1820, 1, 1, 0)
                    {
                        DecimalPlaces = 1,
                    };
                // R and S are built with identical arguments, as are T and U, E and L, and
                // WRe5_Wre26 and W_WRe26. Their Range objects match in content but are still
                // separate instances.
                case RangeKind.R:
                    return new Range(0, 1760, 1, 1, 0)
                    {
                        DecimalPlaces = 1,
                    };
                case RangeKind.S:
                    return new Range(0, 1760, 1, 1, 0)
                    {
                        DecimalPlaces = 1,
                    };
                case RangeKind.N:
                    return new Range(0, 1130, 1, 1, 0)
                    {
                        DecimalPlaces = 1,
                    };
                // K1 reaches 1370, the highest end value among the entries that start at -200.
                case RangeKind.K1:
                    return new Range(-200, 1370, 1, 1, 0)
                    {
                        DecimalPlaces = 1,
                    };
                // K2 stops at 500 where K1 reaches 1370; both start at -200.
                case RangeKind.K2:
                    return new Range(-200, 500, 1, 1, 0)
                    {
                        DecimalPlaces = 1,
                    };
                case RangeKind.E:
                    return new Range(-200, 900, 1, 1, 0)
                    {
                        DecimalPlaces = 1,
                    };
                case RangeKind.J:
                    return new Range(-200, 1200, 1, 1, 0)
                    {
                        DecimalPlaces = 1,
                    };
                case RangeKind.T:
                    return new Range(-200, 400, 1, 1, 0)
                    {
                        DecimalPlaces = 1,
                    };
                case RangeKind.U:
                    return new Range(-200, 400, 1, 1, 0)
                    {
                        DecimalPlaces = 1,
                    };
                case RangeKind.L:
                    return new Range(-200, 900, 1, 1, 0)
                    {
                        DecimalPlaces = 1,
                    };
                case RangeKind.WRe5_Wre26:
                    return new Range(0, 2310, 1, 1, 0)
                    {
                        DecimalPlaces = 1,
                    };
                case RangeKind.W_WRe26:
                    return new Range(0, 2310, 1, 1, 0)
                    {
                        DecimalPlaces = 1,
                    };
                case RangeKind.Platinel2:
                    return new Range(0, 1390, 1, 1, 0)
                    {
                        DecimalPlaces = 1,
                    };
                case RangeKind.PtRh40_PtRh20:
                    return new Range(0, 1880, 1, 1, 0)
                    {
                        DecimalPlaces = 1,
                    };
                case RangeKind.Au_Pt:
                    return new Range(0, 1000, 1, 1, 0)
                    {
                        DecimalPlaces = 1,
                    };
                // The four DC entries switch the last three arguments to 0, 4, 0 and set their own
                // decimal places: 2 for DC20mV, 1 for DC100mV and 3 for both DC5V and DC10V.
                case RangeKind.DC20mV:
                    return new Range(-20, 20,
                                0, 4, 0)
                    {
                        DecimalPlaces = 2,
                    };
                // The end values match the number in each name: DC100mV passes -100 and 100, and
                // DC5V passes -5 and 5.
                case RangeKind.DC100mV:
                    return new Range(-100, 100,
                                0, 4, 0)
                    {
                        DecimalPlaces = 1,
                    };
                // DC5V and DC10V differ only in their end values; both keep three decimal places.
                case RangeKind.DC5V:
                    return new Range(-5, 5,
                                0, 4, 0)
                    {
                        DecimalPlaces = 3,
                    };
                case RangeKind.DC10V:
                    return new Range(-10, 10,
                                0, 4, 0)
                    {
                        DecimalPlaces = 3,
                    };
                //RT
                case RangeKind.PT100ohm1:
                    // The five entries under RT return to 1, 1, 0 with one decimal place.
                    // PT100ohm2 and JPt100ohm2 share -200 and 200, and JPt100ohm1 and Pt50ohm
                    // share -200 and 649.
                    return new Range(-200, 850, 1, 1, 0)
                    {
                        DecimalPlaces = 1
                    };
                case RangeKind.PT100ohm2:
                    return new Range(-200, 200, 1, 1, 0)
                    {
                        DecimalPlaces = 1
                    };
                case RangeKind.JPt100ohm1:
                    return new Range(-200, 649, 1, 1, 0)
                    {
                        DecimalPlaces = 1
                    };
                case RangeKind.JPt100ohm2:
                    return new Range(-200, 200, 1, 1, 0)
                    {
                        DecimalPlaces = 1
                    };
                case RangeKind.Pt50ohm:
                    return new Range(-200, 649, 1, 1, 0)
                    {
                        DecimalPlaces = 1
                    };
                // An undefined value, such as an int cast to RangeKind, reaches here and throws
                // InvalidEnumArgumentException carrying the parameter name, the numeric value and
                // the enum type.
                default:
                    throw new InvalidEnumArgumentException(
                        "rangeKind",
                         ((int)rangeKind),
                        rangeKind.GetType());
            }
        }
    }
}
