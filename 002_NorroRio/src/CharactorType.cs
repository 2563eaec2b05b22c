namespace NorroRio.ProjectARC.DB6Series {
/// <summary>
/// Values run 0 to 9 in declaration order; inserting a member renumbers every later one, so order
/// is significant.
/// </summary>
public enum CharactorType {
        /// <summary>7ビット EVEN 1ストップ</summary>
        C_7E1 = 0,
        /// <summary>7ビット EVEN 2ストップ</summary>
        C_7E2,
        /// <summary>7ビット ODD 1ストップ</summary>
        C_7O1,
        /// <summary>7ビット ODD 2ストップ</summary>
        C_7O2,
        /// <summary>8ビット NON 1ストップ</summary>
        C_8N1,
        /// <summary>8ビット NON 2ストップ</summary>
        C_8N2,
        /// <summary>8ビット EVEN 1ストップ</summary>
        C_8E1,
        /// <summary>8ビット EVEN 2ストップ</summary>
        C_8E2,
        /// <summary>8ビット ODD 1ストップ</summary>
        C_8O1,
        /// <summary>8ビット ODD 2ストップ</summary>
        C_8O2,
    }
}
