/*
 * Converts the 16-byte blocks of the card's services to and from structs by reading and writing
 * bit fields at fixed offsets through BitReader and BitWriter. FelicaDate packs the 16-bit date
 * that the gate log and the S/F log share. Store methods start from a zeroed array, so every bit
 * they don't set stays 0. Two-byte values are put together by hand from single bytes.
 */
using System;

namespace NorsaRa.Services.Felica
{
    /// <summary>
    /// FeliCaの16バイトのブロックに入る日付（年7bit[2000年起点]・月4bit・日5bit）の読み書き。
    /// すべて0のときは日付なし（null）。
    /// </summary>
    internal static class FelicaDate
    {
        public static DateTime? Read(BitReader reader)
        {
            var year = reader.Read(7);
            var month = reader.Read(4);
            var day = reader.Read(5);
            // Only a zero month or a zero day gives null; the year is not checked.
            if (month == 0 || day == 0)
            {
                return null;
            }
            // A year field of 24, month 4 and day 1 gives 2024-04-01; a month of 13 to 15, or a
            // day past the end of the month, makes the DateTime constructor throw
            // ArgumentOutOfRangeException.
            return new DateTime(2000 + year, month, day);
        }

        public static void Write(BitWriter writer, DateTime? date)
        {
            // A null date writes 0 to all three fields, which Read turns back into null.
            writer.Write(date.HasValue ? date.Value.Year - 2000 : 0, 7);
            writer.Write(date?.Month ?? 0, 4);
            writer.Write(date?.Day ?? 0, 5);
        }
    }

    /// <summary>
    /// 属性情報（サービス 008B）。
    /// 先頭バイトの上位4bitが入場中・ネガ・残額で定期利用可・残額不足の改札通知のフラグ、
    /// バイト11-12が残額（リトルエンディアン）。
    /// </summary>
    public struct SFAccessCheckInfo
    {
        public bool IsInStation { get; set; }

        public bool IsBlacklisted { get; set; }

        public bool IsBalanceAllowedForCommute { get; set; }

        public bool IsLowBalanceGateNotificationEnabled { get; set; }

        /// <summary>
        /// 残額
        /// </summary>
        public int Amount { get; set; }

        /// <returns>16バイトのデータ</returns>
        public byte[] Store()
        {
            var ret = new byte[16];
            var writer = new BitWriter(ret);
            writer.Write(IsInStation ? 1 : 0, 1);
            writer.Write(IsBlacklisted ? 1 : 0, 1);
            writer.Write(IsBalanceAllowedForCommute ? 1 : 0, 1);
            writer.Write(IsLowBalanceGateNotificationEnabled ? 1 : 0, 1);
            // Only the low 16 bits are kept: 1234 (0x04D2) stores 0xD2 in byte 11 and 0x04 in byte
            // 12.
            ret[11] = (byte)(Amount & 0xFF);
            ret[12] = (byte)((Amount >> 8) & 0xFF);
            return ret;
        }

        /// <summary>
        /// data must hold at least 13 bytes for the byte 12 read below.
        /// </summary>
        public static SFAccessCheckInfo Parse(byte[] data)
        {
            var reader = new BitReader(data);
            // Object initializer assignments run in the order written, so the four one-bit reads
            // take the flags in the same order Store writes them.
            return new SFAccessCheckInfo
            {
                IsInStation = reader.Read(1) == 1,
                IsBlacklisted = reader.Read(1) == 1,
                IsBalanceAllowedForCommute = reader.Read(1) == 1,
                IsLowBalanceGateNotificationEnabled = reader.Read(1) == 1,
                Amount = data[11] | (data[12] << 8),
            };
        }
    }

    /// <summary>
    /// 改札入出場ログ（サービス 108F）。
    /// 先頭バイトの上位2bitが入場・新幹線改札、バイト6-7が日付、バイト8-9が時刻（BCDの時・分）。
    /// </summary>
    public struct TicketGateLogInfo
    {
        /// <summary>
        /// 入場（falseは出場）
        /// </summary>
        public bool IsEnter { get; set; }

        public bool IsBulletTrain { get; set; }

        /// <summary>
        /// 入出場日時（記録なしはnull）
        /// </summary>
        public DateTime? DateTime { get; set; }

        /// <returns>16バイトのデータ</returns>
        public byte[] Store()
        {
            var ret = new byte[16];
            var writer = new BitWriter(ret);
            writer.Write(IsEnter ? 1 : 0, 1);
            writer.Write(IsBulletTrain ? 1 : 0, 1);
            // Bit 48 is byte 6; bytes 0 to 5 after the two flags stay zero.
            writer.Seek(6 * 8);
            // Date drops the time of day, which goes separately as BCD into bytes 8 and 9; a null
            // DateTime writes 00:00.
            FelicaDate.Write(writer, DateTime?.Date);
            writer.Write(ToBcd(DateTime?.Hour ?? 0), 8);
            writer.Write(ToBcd(DateTime?.Minute ?? 0), 8);
            return ret;
        }

        public static TicketGateLogInfo Parse(byte[] data)
        {
            var reader = new BitReader(data);
            var isEnter = reader.Read(1) == 1;
            var isBulletTrain = reader.Read(1) == 1;
            reader.Seek(6 * 8);
            var date = FelicaDate.Read(reader);
            var hour = FromBcd(reader.Read(8));
            var minute = FromBcd(reader.Read(8));
            // When the date is null the time bytes are discarded; otherwise the time is added to
            // midnight, so bytes 0x09 and 0x30 with 2024-04-01 give 2024-04-01 09:30.
            return new TicketGateLogInfo
            {
                IsEnter = isEnter,
                IsBulletTrain = isBulletTrain,
                DateTime = date?.AddHours(hour).AddMinutes(minute),
            };
        }

        /// <summary>
        /// Covers 0 to 99: 23 becomes (2 &lt;&lt; 4) | 3 = 0x23.
        /// </summary>
        private static int ToBcd(int value) => ((value / 10) << 4) | (value % 10);

        /// <summary>
        /// 0x23 becomes 2 * 10 + 3 = 23.
        /// </summary>
        private static int FromBcd(int value) => ((value >> 4) * 10) + (value & 0x0F);
    }

    /// <summary>
    /// S/F利用履歴（サービス 090F）の1件。バイト4-5が処理日。
    /// </summary>
    public struct SFLogInfo
    {
        /// <summary>
        /// 処理日（記録なしはnull）
        /// </summary>
        public DateTime? ProcessDate { get; set; }

        public static SFLogInfo Parse(byte[] data)
        {
            var reader = new BitReader(data);
            // Skips bytes 0 to 3 so the date is read from bytes 4 and 5.
            reader.Seek(4 * 8);
            return new SFLogInfo { ProcessDate = FelicaDate.Read(reader) };
        }
    }
}
