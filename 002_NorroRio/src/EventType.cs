/*
 * Lists the event assignments with explicit values 0 to 39. First come upper and lower alarms for
 * PV, DV, ADV, SV, MV and CT, then two timers and a failure alarm, then state and
 * program-operation members.
 */
namespace NorroRio.ProjectARC.DB6Series
{
    /// <summary>
    /// The values are explicit, and EventTypeExtention.GetCode repeats each number by hand.
    /// Changing a value here breaks that agreement.
    /// </summary>
    public enum EventType : int
    {
        /// <summary>無効</summary>
        NON = 0,
        /// <summary>PV上限警報</summary>
        PV_H = 1,
        /// <summary>PV下限警報</summary>
        PV_L = 2,/// <summary>DV上限警報</summary>
        DV_H = 3,
        /// <summary>DV下限警報</summary>
        DV_L = 4,/// <summary>ADV上限警報</summary>
        ADV_H = 5,
        /// <summary>ADV下限警報</summary>
        ADV_L = 6,/// <summary>SV上限警報</summary>
        SV_H = 7,
        /// <summary>SV下限警報</summary>
        SV_L = 8,/// <summary>MV1上限警報</summary>
        MV_H = 9,
        /// <summary>MV1下限警報</summary>
        MV_L = 10,/// <summary>CT上限警報</summary>
        CT_H = 11,
        /// <summary>CT下限警報</summary>
        CT_L = 12,/// <summary>タイマ1警報</summary>
        TIMER1 = 13,
        /// <summary>タイマ2警報</summary>
        TIMER2 = 14,
        /// <summary>断線・ヒータ異常</summary>
        FAIL = 15,
        /// <summary>定値RUN</summary>
        CRUN = 16,
        /// <summary>プリセット出力ステート</summary>
        PRSTM = 17,
        /// <summary>リモート入力ステート</summary>
        REM = 18,
        /// <summary>SV UPステート</summary>
        SVUP = 19,
        /// <summary>SV DOWNステート</summary>
        SVDW = 20,
        /// <summary>動作ステップ切替</summary>
        STEP = 21,
        /// <summary>
        /// STEP1 through STEP12, values 22 to 33, have no comments of their own. GetDisplayName
        /// formats each with its step number, so STEP5 (26) shows step 5.
        /// </summary>
        STEP1 = 22,
        STEP2 = 23,
        STEP3 = 24,
        STEP4 = 25,
        STEP5 = 26,
        STEP6 = 27,
        STEP7 = 28,
        STEP8 = 29,
        STEP9 = 30,
        STEP10 = 31,
        STEP11 = 32,
        STEP12 = 33,
        /// <summary>動作状態RUN</summary>
        PRUN = 34,
        /// <summary>動作状態 STOP</summary>
        STOP = 35,
        /// <summary>動作状態 ADVANCE</summary>
        ADV = 36,
        /// <summary>動作状態RESET</summary>
        RESET = 37,
        /// <summary>動作状態 END</summary>
        END = 38,
        /// <summary>動作状態SV一定</summary>
        CONST = 39,
    }
}
