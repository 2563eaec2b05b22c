// DB600 調節計 (デバイス) の代わりとなるスタブです。調節計のレジスタ・メモリを持ち、Modbus の要求に応答します。
using System;
using System.Collections.Generic;
using System.Text;

namespace NorroRio.DB600Simulator
{
    /// <summary>
    /// クラス：DB600 のレジスタ・メモリ (コイル・入力リレー・入力レジスタ・保持レジスタ) です。
    /// </summary>
    public class DeviceMemory
    {
        /// <summary>
        /// 各領域のサイズ (リファレンス番号 x0001～x9999)
        /// </summary>
        public const int Size = 9999;

        /// <summary>
        /// 形式コードの先頭リファレンス番号
        /// </summary>
        public const int ModelCodeReference = 49551;

        /// <summary>
        /// 形式コードのレジスタ数 (1レジスタに2文字)
        /// </summary>
        public const int ModelCodeCount = 7;

        /// <summary>
        /// 例外コード：不正なファンクション
        /// </summary>
        public const byte IllegalFunction = 0x01;

        /// <summary>
        /// 例外コード：不正なアドレス
        /// </summary>
        public const byte IllegalDataAddress = 0x02;

        /// <summary>
        /// 例外コード：不正なデータ
        /// </summary>
        public const byte IllegalDataValue = 0x03;

        /// <summary>
        /// パターン No. (49003) の保持レジスタの位置
        /// </summary>
        private const int PatternOffset = 49003 - 40001;

        /// <summary>
        /// ステップ No. (49004) の保持レジスタの位置
        /// </summary>
        private const int StepOffset = 49004 - 40001;

        /// <summary>
        /// ステップの設定 (49005～49010) の保持レジスタの位置
        /// </summary>
        private const int StepSettingOffset = 49005 - 40001;

        /// <summary>
        /// パターンの設定 (49040～49045) の保持レジスタの位置
        /// </summary>
        private const int PatternSettingOffset = 49040 - 40001;

        /// <summary>
        /// パターン・ステップの設定のレジスタ数
        /// </summary>
        private const int BankSize = 6;

        /// <summary>
        /// パターンごと・パターンとステップごとの設定 (キー: "P{パターン No.}"、"P{パターン No.}S{ステップ No.}")
        /// </summary>
        private readonly Dictionary<string, short[]> banks = new Dictionary<string, short[]>();

        /// <summary>
        /// コイル (0xxxx)
        /// </summary>
        private readonly bool[] coils = new bool[Size];

        /// <summary>
        /// 入力リレー (1xxxx)
        /// </summary>
        private readonly bool[] discreteInputs = new bool[Size];

        /// <summary>
        /// 入力レジスタ (3xxxx)
        /// </summary>
        private readonly short[] inputRegisters = new short[Size];

        /// <summary>
        /// 保持レジスタ (4xxxx)
        /// </summary>
        private readonly short[] holdingRegisters = new short[Size];

        /// <summary>
        /// 形式コードを書き込んだメモリを作成する。
        /// </summary>
        /// <param name="modelCode">形式コード(14文字まで)</param>
        public DeviceMemory(string modelCode)
        {
            this.SetModelCode(modelCode);
        }

        /// <summary>
        /// 形式コードを 49551～49557 に ASCII で書き込む。1レジスタに2文字、上位バイトが先。14文字に満たない分は空白。
        /// </summary>
        /// <param name="modelCode">形式コード(14文字まで)</param>
        public void SetModelCode(string modelCode)
        {
            if (modelCode.Length > ModelCodeCount * 2)
            {
                throw new ArgumentException("model code is longer than 14 characters", "modelCode");
            }

            var bytes = Encoding.ASCII.GetBytes(modelCode.PadRight(ModelCodeCount * 2));
            for (int i = 0; i < ModelCodeCount; i++)
            {
                this.Set(ModelCodeReference + i, (short)((bytes[2 * i] << 8) | bytes[2 * i + 1]));
            }
        }

        /// <summary>
        /// リファレンス番号で指定した場所に値を書き込む。コイル・入力リレーは 0 以外で ON。
        /// </summary>
        /// <param name="reference">リファレンス番号 (1～9999, 10001～19999, 30001～39999, 40001～49999)</param>
        /// <param name="value">値</param>
        public void Set(int reference, short value)
        {
            int offset = reference % 10000 - 1;
            if (reference < 1 || reference > 49999 || offset < 0)
            {
                throw new ArgumentOutOfRangeException("reference", reference, "no such reference number");
            }

            switch (reference / 10000)
            {
                case 0:
                    this.coils[offset] = value != 0;
                    break;
                case 1:
                    this.discreteInputs[offset] = value != 0;
                    break;
                case 3:
                    this.inputRegisters[offset] = value;
                    break;
                case 4:
                    this.SetHoldingRegister(offset, value);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("reference", reference, "no such reference number");
            }
        }

        /// <summary>
        /// 要求を処理して応答を返す。
        /// </summary>
        /// <param name="request">要求(スレーブ, ファンクション, データ。チェックサムなし)</param>
        /// <returns>応答(スレーブ, ファンクション, データ。チェックサムなし)</returns>
        public byte[] Process(byte[] request)
        {
            switch (request[1])
            {
                case 0x01:
                    return this.ReadBits(request, this.coils);
                case 0x02:
                    return this.ReadBits(request, this.discreteInputs);
                case 0x03:
                    return this.ReadRegisters(request, this.holdingRegisters);
                case 0x04:
                    return this.ReadRegisters(request, this.inputRegisters);
                case 0x05:
                    return this.WriteCoil(request);
                case 0x06:
                    return this.WriteRegister(request);
                case 0x0F:
                    return this.WriteCoils(request);
                case 0x10:
                    return this.WriteRegisters(request);
                default:
                    return CreateException(request, IllegalFunction);
            }
        }

        /// <summary>
        /// 0x01 / 0x02：ビットを読み込む。
        /// </summary>
        private byte[] ReadBits(byte[] request, bool[] bits)
        {
            if (request.Length < 6)
            {
                return CreateException(request, IllegalDataValue);
            }

            int address = GetWord(request, 2);
            int count = GetWord(request, 4);
            if (count < 1 || count > 2000)
            {
                return CreateException(request, IllegalDataValue);
            }
            if (address + count > Size)
            {
                return CreateException(request, IllegalDataAddress);
            }

            int byteCount = (count + 7) / 8;
            var reply = new byte[3 + byteCount];
            reply[0] = request[0];
            reply[1] = request[1];
            reply[2] = (byte)byteCount;
            for (int i = 0; i < count; i++)
            {
                if (bits[address + i])
                {
                    reply[3 + i / 8] |= (byte)(1 << (i % 8));
                }
            }

            return reply;
        }

        /// <summary>
        /// 0x03 / 0x04：レジスタを読み込む。
        /// </summary>
        private byte[] ReadRegisters(byte[] request, short[] registers)
        {
            if (request.Length < 6)
            {
                return CreateException(request, IllegalDataValue);
            }

            int address = GetWord(request, 2);
            int count = GetWord(request, 4);
            if (count < 1 || count > 125)
            {
                return CreateException(request, IllegalDataValue);
            }
            if (address + count > Size)
            {
                return CreateException(request, IllegalDataAddress);
            }

            var reply = new byte[3 + 2 * count];
            reply[0] = request[0];
            reply[1] = request[1];
            reply[2] = (byte)(2 * count);
            for (int i = 0; i < count; i++)
            {
                reply[3 + 2 * i] = (byte)(registers[address + i] >> 8);
                reply[4 + 2 * i] = (byte)registers[address + i];
            }

            return reply;
        }

        /// <summary>
        /// 0x05：コイルを1点書き込む (FF00 = ON, 0000 = OFF)。
        /// </summary>
        private byte[] WriteCoil(byte[] request)
        {
            if (request.Length < 6)
            {
                return CreateException(request, IllegalDataValue);
            }

            int address = GetWord(request, 2);
            int value = GetWord(request, 4);
            if (value != 0xFF00 && value != 0x0000)
            {
                return CreateException(request, IllegalDataValue);
            }
            if (address >= Size)
            {
                return CreateException(request, IllegalDataAddress);
            }

            this.coils[address] = value == 0xFF00;

            return CopyHead(request, 6);
        }

        /// <summary>
        /// 0x06：保持レジスタを1点書き込む。
        /// </summary>
        private byte[] WriteRegister(byte[] request)
        {
            if (request.Length < 6)
            {
                return CreateException(request, IllegalDataValue);
            }

            int address = GetWord(request, 2);
            if (address >= Size)
            {
                return CreateException(request, IllegalDataAddress);
            }

            this.SetHoldingRegister(address, (short)GetWord(request, 4));

            return CopyHead(request, 6);
        }

        /// <summary>
        /// 0x0F：コイルを複数書き込む。
        /// </summary>
        private byte[] WriteCoils(byte[] request)
        {
            if (request.Length < 7)
            {
                return CreateException(request, IllegalDataValue);
            }

            int address = GetWord(request, 2);
            int count = GetWord(request, 4);
            int byteCount = request[6];
            if (count < 1 || count > 1968 || byteCount != (count + 7) / 8 || request.Length < 7 + byteCount)
            {
                return CreateException(request, IllegalDataValue);
            }
            if (address + count > Size)
            {
                return CreateException(request, IllegalDataAddress);
            }

            for (int i = 0; i < count; i++)
            {
                this.coils[address + i] = (request[7 + i / 8] & (1 << (i % 8))) != 0;
            }

            return CopyHead(request, 6);
        }

        /// <summary>
        /// 0x10：保持レジスタを複数書き込む。
        /// </summary>
        private byte[] WriteRegisters(byte[] request)
        {
            if (request.Length < 7)
            {
                return CreateException(request, IllegalDataValue);
            }

            int address = GetWord(request, 2);
            int count = GetWord(request, 4);
            int byteCount = request[6];
            if (count < 1 || count > 123 || byteCount != 2 * count || request.Length < 7 + byteCount)
            {
                return CreateException(request, IllegalDataValue);
            }
            if (address + count > Size)
            {
                return CreateException(request, IllegalDataAddress);
            }

            for (int i = 0; i < count; i++)
            {
                this.SetHoldingRegister(address + i, (short)GetWord(request, 7 + 2 * i));
            }

            return CopyHead(request, 6);
        }

        /// <summary>
        /// 保持レジスタを書き込む。パターン No.・ステップ No. が変わると、パターン・ステップの設定をそのパターン・ステップのものに入れ替える。
        /// </summary>
        private void SetHoldingRegister(int offset, short value)
        {
            bool isSelect = offset == PatternOffset || offset == StepOffset;
            if (isSelect)
            {
                this.Bank(false);
            }

            this.holdingRegisters[offset] = value;

            if (isSelect)
            {
                this.Bank(true);
            }
        }

        /// <summary>
        /// いまのパターン No.・ステップ No. の設定をしまう (load: 出す)。
        /// </summary>
        private void Bank(bool load)
        {
            string pattern = "P" + this.holdingRegisters[PatternOffset];
            this.Bank(pattern, PatternSettingOffset, load);
            this.Bank(pattern + "S" + this.holdingRegisters[StepOffset], StepSettingOffset, load);
        }

        /// <summary>
        /// キーの設定を保持レジスタの位置からしまう (load: 位置に出す)。はじめての設定は 0。
        /// </summary>
        private void Bank(string key, int offset, bool load)
        {
            short[] bank;
            if (!this.banks.TryGetValue(key, out bank))
            {
                bank = this.banks[key] = new short[BankSize];
            }

            if (load)
            {
                Array.Copy(bank, 0, this.holdingRegisters, offset, BankSize);
            }
            else
            {
                Array.Copy(this.holdingRegisters, offset, bank, 0, BankSize);
            }
        }

        /// <summary>
        /// 例外応答 (ファンクション | 0x80, 例外コード) を作成する。
        /// </summary>
        private static byte[] CreateException(byte[] request, byte exceptionCode)
        {
            return new byte[] { request[0], (byte)(request[1] | 0x80), exceptionCode };
        }

        /// <summary>
        /// 上位バイトが先の2バイトを読む。
        /// </summary>
        private static int GetWord(byte[] data, int index)
        {
            return (data[index] << 8) | data[index + 1];
        }

        /// <summary>
        /// 先頭の指定バイト数をコピーする。
        /// </summary>
        private static byte[] CopyHead(byte[] data, int length)
        {
            var head = new byte[length];
            Array.Copy(data, head, length);
            return head;
        }
    }
}
