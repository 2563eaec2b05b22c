/*
 * Describes what each ModelSizeType supports: a one-character code, a display name, and the
 * choices allowed for control outputs, communication, transmission output, remote input and event
 * output. Every method switches on the size; Size_3 gets a fixed, shorter list, while Size_5 and
 * Size_7 share one branch. The list methods are iterators, so nothing runs, and no
 * InvalidEnumArgumentException is thrown, until the caller first enumerates the result, and each
 * new enumeration reruns the switch. For the larger sizes, the communication, transmission and
 * remote lists come from Enum.GetValues, so new enum members appear there with no change here.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Diagnostics.CodeAnalysis;

namespace NorroRio.ProjectARC.DB6Series
{
    /// <summary>
    /// モデルサイズを列挙型です。
    /// </summary>
    public static class ModelSizeTypeExtension
    {
        /// <summary>
        /// モデルサイズのコードを取得します。
        /// </summary>
        /// <returns>モデルサイズのコードを返します。</returns>
        public static String GetCode(this ModelSizeType sizeType)
        {
            // The code is the size digit as text, for example Size_5 gives "5". Unlike the other
            // extension classes, this GetCode returns String, not short.
            switch (sizeType)
            {
                case ModelSizeType.Size_3: return "3";
                case ModelSizeType.Size_5: return "5";
                case ModelSizeType.Size_7: return "7";
                default: throw new System.ComponentModel.InvalidEnumArgumentException("sizeType", (int)sizeType, sizeType.GetType());
            }
        }

        /// <summary>
        /// モデルサイズの表示名を取得します。
        /// </summary>
        /// <returns>モデルサイズの表示名を返します。</returns>
        public static String GetDisplayName(this ModelSizeType sizeType)
        {
            switch (sizeType)
            {
                // The mapping is Size_3 to ModelSizeType_48x48, Size_5 to ModelSizeType_48x96, and
                // Size_7 to ModelSizeType_96x96.
                case ModelSizeType.Size_3: return Properties.Resources.ModelSizeType_48x48;
                case ModelSizeType.Size_5: return Properties.Resources.ModelSizeType_48x96;
                case ModelSizeType.Size_7: return Properties.Resources.ModelSizeType_96x96;
                default: throw new System.ComponentModel.InvalidEnumArgumentException("sizeType", (int)sizeType, sizeType.GetType());
            }
        }

        /// <summary>
        /// 使用可能な出力タイプを取得します。
        /// </summary>
        /// <returns>使用可能な出力タイプを返します。</returns>
        public static IEnumerable<AdjustmentOutputType> GetUsableOutputTypes(this ModelSizeType type, OutputKind kind)
        {
            // The result depends on both size and output. OutputNo1 never offers Non, while
            // OutputNo2 lists Non first, so Non is a choice only for the second output. Any other
            // OutputKind throws, but only once enumeration starts.
            switch (type)
            {
                case ModelSizeType.Size_3:
                    if (kind == OutputKind.OutputNo1)
                    {
                        yield return AdjustmentOutputType.OnOffPulse;
                        yield return AdjustmentOutputType.AC;
                        yield return AdjustmentOutputType.SSR;
                        yield return AdjustmentOutputType.DC;
                    }
                    else if (kind == OutputKind.OutputNo2)
                    {
                        yield return AdjustmentOutputType.Non;
                        yield return AdjustmentOutputType.OnOffPulse;
                        yield return AdjustmentOutputType.AC;
                        yield return AdjustmentOutputType.SSR;
                        yield return AdjustmentOutputType.DC;
                    }
                    else { throw new System.ComponentModel.InvalidEnumArgumentException("kind", (int)kind, kind.GetType()); }
                    // A break inside an iterator's switch ends the sequence here, after the last
                    // yield.
                    break;
                case ModelSizeType.Size_5:
                case ModelSizeType.Size_7:
                    // Size_5 and Size_7 add OnOffServo to OutputNo1, giving five entries instead
                    // of four. OutputNo2 yields the same five entries as for Size_3.
                    if (kind == OutputKind.OutputNo1)
                    {
                        yield return AdjustmentOutputType.OnOffPulse;
                        yield return AdjustmentOutputType.OnOffServo;
                        yield return AdjustmentOutputType.AC;
                        yield return AdjustmentOutputType.SSR;
                        yield return AdjustmentOutputType.DC;
                    }
                    else if (kind == OutputKind.OutputNo2)
                    {
                        yield return AdjustmentOutputType.Non;
                        yield return AdjustmentOutputType.OnOffPulse;
                        yield return AdjustmentOutputType.AC;
                        yield return AdjustmentOutputType.SSR;
                        yield return AdjustmentOutputType.DC;
                    }
                    else { throw new System.ComponentModel.InvalidEnumArgumentException("kind", (int)kind, kind.GetType()); }
                    break;
                // An unknown size throws on the first MoveNext, not when the method is called.
                default: throw new System.ComponentModel.InvalidEnumArgumentException("type", (int)type, type.GetType());
            }
        }

        /// <summary>
        /// 使用可能な通信タイプを取得します。
        /// </summary>
        /// <returns>使用可能な通信タイプを返します。</returns>
        public static IEnumerable<CommInterfaceType> GetUsableCommTypes(this ModelSizeType type)
        {
            switch (type)
            {
                case ModelSizeType.Size_3:
                    // Size_3 allows only these four members, in this order, and the yield break
                    // below stops before the Enum.GetValues loop.
                    yield return CommInterfaceType.Non;
                    yield return CommInterfaceType.Serial485_Input5;
                    yield return CommInterfaceType.DI15;
                    yield return CommInterfaceType.EV59;
                    yield break;
                case ModelSizeType.Size_5:
                case ModelSizeType.Size_7:
                    // This break leaves the switch, not the iterator, so control falls through to
                    // the loop that yields every member.
                    break;
                default: throw new System.ComponentModel.InvalidEnumArgumentException("type", (int)type, type.GetType());
            }

            // Enum.GetValues returns the members sorted by their underlying value, so the order
            // follows the numbers in CommInterfaceType rather than their declaration order, and
            // Non is included.
            foreach (var value in Enum.GetValues(typeof(CommInterfaceType)))
            {
                var current = (CommInterfaceType)value;
                yield return current;
            }
        }

        /// <summary>
        /// 使用可能な転送出力タイプを取得します。
        /// </summary>
        /// <returns>使用可能な転送出力タイプを返します。</returns>
        public static IEnumerable<TransmissionOutputType> GetUsableTransTypes(this ModelSizeType type)
        {
            switch (type)
            {
                case ModelSizeType.Size_3:
                    // Size_3 gets a one-item list with Non as the sole choice, and the loop below
                    // is skipped.
                    yield return TransmissionOutputType.Non;
                    yield break;
                case ModelSizeType.Size_5:
                case ModelSizeType.Size_7:
                    break;
                default: throw new System.ComponentModel.InvalidEnumArgumentException("type", (int)type, type.GetType());
            }

            // For Size_5 and Size_7, every TransmissionOutputType member is returned in ascending
            // value order, Non included.
            foreach (var value in Enum.GetValues(typeof(TransmissionOutputType)))
            {
                var current = (TransmissionOutputType)value;
                yield return current;
            }
        }

        /// <summary>
        /// 使用可能なリモート入力タイプを取得します。
        /// </summary>
        /// <returns>使用可能なリモート入力タイプを返します。</returns>
        public static IEnumerable<RemoteInputType> GetUsableRemoteTypes(this ModelSizeType type)
        {
            switch (type)
            {
                // This has the same shape as GetUsableTransTypes: Size_3 yields only Non, while
                // the larger sizes fall through to every RemoteInputType member.
                case ModelSizeType.Size_3:
                    yield return RemoteInputType.Non;
                    yield break;
                case ModelSizeType.Size_5:
                case ModelSizeType.Size_7:
                    break;
                default: throw new System.ComponentModel.InvalidEnumArgumentException("type", (int)type, type.GetType());
            }

            foreach (var value in Enum.GetValues(typeof(RemoteInputType)))
            {
                var current = (RemoteInputType)value;
                yield return current;
            }
        }

        /// <summary>
        /// 使用可能なイベントタイプを取得します。
        /// </summary>
        /// <returns>使用可能なイベントタイプを返します。</returns>
        public static IEnumerable<EventOutputType> GetUsableEventTypes(this ModelSizeType type)
        {
            // Unlike the other list methods, both branches here are fixed lists with no
            // Enum.GetValues loop, so a new EventOutputType member stays unavailable until it is
            // added to a branch.
            switch (type)
            {
                case ModelSizeType.Size_3:
                    yield return EventOutputType.Non;
                    yield return EventOutputType.Output2;
                    break;
                case ModelSizeType.Size_5:
                case ModelSizeType.Size_7:
                    yield return EventOutputType.Non;
                    yield return EventOutputType.Output2;
                    // All is offered only for Size_5 and Size_7.
                    yield return EventOutputType.All;
                    break;
                default: throw new System.ComponentModel.InvalidEnumArgumentException("type", (int)type, type.GetType());
            }
        }
    } 
}
