/*
 * Parses one express-ticket block from a server response into flat fields describing up to two
 * ticket faces (suffix 1 and 2), the purchase amount, a discount notice and how the ticket is to
 * be used. FromTargetDataContents reads each field by its element name. Plain strings are copied
 * as text and stay null when absent, numeric codes become nullable enums through EnumOrNull, and
 * the overall condition goes through EnumOrDefault. The usage setting is matched as display text
 * by ParseTicketSelected. isUnreservedSheet is derived on demand from the first face's equipment
 * icon.
 */
using System.Collections.Generic;
using System.Linq;
using BRIVAREN.Helper.Text;

namespace BRIVAREN.Server
{
    public class DCExpressTicketResponseData
    {
        /// <summary>
        /// カード状態フラグ
        /// </summary>
        public Condition ET_Condition = Condition.none;

        /// <summary>
        /// 端末処理通番
        /// </summary>
        public string ET_TicketNumber;

        /// <summary>
        /// 乗車年月日
        /// </summary>
        public string ET_DepartureDate;

        /// <summary>
        /// 購入日
        /// </summary>
        public string ET_PurchaseDate;

        /// <summary>
        /// 乗車駅（穴あけ券面位置）
        /// </summary>
        public string ET_DepStationName1;

        /// <summary>
        /// 降車駅（穴あけ券面位置）
        /// </summary>
        public string ET_ArrStationName1;

        /// <summary>
        /// 指座席表示フラグ
        /// </summary>
        public Reserve? ET_Reserve1;

        /// <summary>
        /// 列車名（穴あけ券面位置）
        /// </summary>
        public string ET_TrainName1;

        /// <summary>
        /// 乗車時刻
        /// </summary>
        public string ET_DepTime1;

        /// <summary>
        /// 降車時刻
        /// </summary>
        public string ET_ArrTime1;

        /// <summary>
        /// 車両種別アイコン（穴あけ券面位置）
        /// </summary>
        public EquipmentIcon? ET_EquipmentIcon1;

        /// <summary>
        /// 喫煙禁煙アイコン（穴あけ券面位置）
        /// </summary>
        public SmokingIcon? ET_SmokingIcon1;

        /// <summary>
        /// 車両種別名（穴あけ券面位置）
        /// </summary>
        public string ET_EquipmentName1;

        /// <summary>
        /// 車輌番号（穴あけ券面位置）
        /// </summary>
        public string ET_VehiclesNumber1;

        /// <summary>
        /// 行番号（穴あけ券面位置）
        /// </summary>
        public string ET_RowNumber1;

        /// <summary>
        /// 列番号（穴あけ券面位置）
        /// </summary>
        public string ET_ColumnNumber1;

        /// <summary>
        /// 乗車駅（不使用券面位置）
        /// </summary>
        public string ET_DepStationName2;

        /// <summary>
        /// 降車駅（不使用券面位置）
        /// </summary>
        public string ET_ArrStationName2;

        /// <summary>
        /// 指座席表示フラグ
        /// </summary>
        public Reserve? ET_Reserve2;

        /// <summary>
        /// 列車名（不使用券面位置）
        /// </summary>
        public string ET_TrainName2;

        /// <summary>
        /// 乗車時刻
        /// </summary>
        public string ET_DepTime2;

        /// <summary>
        /// 降車時刻
        /// </summary>
        public string ET_ArrTime2;

        /// <summary>
        /// 車両種別アイコン（不使用券面位置）
        /// </summary>
        public EquipmentIcon? ET_EquipmentIcon2;

        /// <summary>
        /// 喫煙禁煙アイコン（不使用券面位置）
        /// </summary>
        public SmokingIcon? ET_SmokingIcon2;

        /// <summary>
        /// 車両種別名（不使用券面位置）
        /// </summary>
        public string ET_EquipmentName2;

        /// <summary>
        /// 車輌番号（不使用券面位置）
        /// </summary>
        public string ET_VehiclesNumber2;

        /// <summary>
        /// 行番号（不使用券面位置）
        /// </summary>
        public string ET_RowNumber2;

        /// <summary>
        /// 列番号（不使用券面位置）
        /// </summary>
        public string ET_ColumnNumber2;

        /// <summary>
        /// 金額
        /// </summary>
        public string ET_PurchaseAmount;

        /// <summary>
        /// アイコン（購入後表示）
        /// </summary>
        public DiscountIcon? ET_DiscountIcon;

        /// <summary>
        /// お知らせメッセージ
        /// </summary>
        public string ET_DiscountMessage;

        /// <summary>
        /// 購入後使用設定状態
        /// </summary>
        public TicketSelected? ET_TicketSelected;

        /// <summary>
        /// Overall state of the block; the only enum here parsed with a default (none) instead of
        /// into a nullable, so ET_Condition is never null.
        /// </summary>
        public enum Condition
        {
            /// <summary>
            /// 設定なし
            /// </summary>
            none = 0,
            /// <summary>
            /// 特急券（乗車券類なし）
            /// </summary>
            exist1Train = 1,
            /// <summary>
            /// 特急券（続く乗車券類）
            /// </summary>
            exist2Train = 2,
            /// <summary>
            /// Status = 40
            /// </summary>
            unfinished = 9,
        }

        /// <summary>
        /// Parsed per face with EnumOrNull into the nullable ET_Reserve1 and ET_Reserve2.
        /// </summary>
        public enum Reserve
        {
            /// <summary>
            /// 自由席
            /// </summary>
            nonReserved = 0,
            /// <summary>
            /// 指定席
            /// </summary>
            reserved = 1,
        }

        /// <summary>
        /// Numbering starts at 1 with no 0 member, so a code of 0 has no named value here; face 1's
        /// value also drives isUnreservedSheet.
        /// </summary>
        public enum EquipmentIcon
        {
            /// <summary>
            /// グレー/ノーマルシート　グレー（注）eチケットの場合はxml上も「1」が返却される
            /// </summary>
            normal = 1,

            /// <summary>
            /// グレー/グリーン
            /// </summary>
            green = 2,

            /// <summary>
            /// 黒/グランA/グランドクラス
            /// </summary>
            granClassA = 3,

            /// <summary>
            /// 黒/グランB/グランドクラス
            /// </summary>
            granClassB = 4,
        }

        /// <summary>
        /// Stored per face as nullable values, parsed the same way as the equipment icons.
        /// </summary>
        public enum SmokingIcon
        {
            /// <summary>
            /// 禁煙
            /// </summary>
            noSmoking = 0,

            /// <summary>
            /// 喫煙
            /// </summary>
            smoking = 1,
        }

        /// <summary>
        /// Parsed into the nullable ET_DiscountIcon, which sits beside the free-text
        /// ET_DiscountMessage.
        /// </summary>
        public enum DiscountIcon
        {
            /// <summary>
            /// 表示しない
            /// </summary>
            none = 0,

            /// <summary>
            /// 表示する
            /// </summary>
            exist = 1,
        }

        /// <summary>
        /// Unlike the other enums, ET_TicketSelected is not parsed from a number:
        /// ParseTicketSelected maps fixed display strings to these members.
        /// </summary>
        public enum TicketSelected
        {
            /// <summary>
            /// 使わない
            /// </summary>
            unuse = 0,

            /// <summary>
            /// 使う
            /// </summary>
            use = 1,

            /// <summary>
            /// 新幹線定期券と併用で使う
            /// </summary>
            useWithCommuterPass = 2
        }

        /// <summary>
        /// Returns the member whose display string equals text exactly, using ordinal
        /// case-sensitive comparison, or null when nothing matches. Example: "特急券を使う" gives use,
        /// while "" or a numeric code such as "1" gives null.
        /// </summary>
        static TicketSelected? ParseTicketSelected(string text)
        {
            // Keys are nullable so that FirstOrDefault yields null on no match instead of unuse,
            // which is also 0. The dictionary is rebuilt on every call.
            var TicketSelectedStrings = new Dictionary<TicketSelected?, string> {
                { TicketSelected.unuse, "特急券を使わない" },
                { TicketSelected.use, "特急券を使う" },
                { TicketSelected.useWithCommuterPass, "新幹線定期と併用で使う" }
            };
            // The three strings all differ, so at most one entry can match and the order of
            // entries does not change the result.
            return TicketSelectedStrings.Where(kvp => kvp.Value.Equals(text)).Select(kvp => kvp.Key).FirstOrDefault();
        }
        /// <summary>
        /// True exactly when ET_EquipmentIcon1 is null; it reads neither ET_Reserve1 nor any field
        /// of the second face.
        /// </summary>
        public bool isUnreservedSheet { get { return ET_EquipmentIcon1 == null ? true : false; } }
        /// <summary>
        /// contents is indexed directly and must be non-null; each missing child is tolerated
        /// through ?.Text.
        /// </summary>
        public static DCExpressTicketResponseData FromTargetDataContents(Response.TargetDataContents contents)
        {
            // String fields are copied as they are and stay null when their element is absent.
            // Enum text is coalesced to "" before EnumOrNull or EnumOrDefault, and
            // ET_TicketSelected goes through the text lookup above.
            DCExpressTicketResponseData instance = new DCExpressTicketResponseData()
            {
                ET_Condition = (contents["ET_Condition"]?.Text ?? "").EnumOrDefault(Condition.none),
                ET_TicketNumber = contents["ET_TicketNumber"]?.Text,
                ET_DepartureDate = contents["ET_DepartureDate"]?.Text,
                ET_PurchaseDate = contents["ET_PurchaseDate"]?.Text,
                ET_DepStationName1 = contents["ET_DepStationName1"]?.Text,
                ET_ArrStationName1 = contents["ET_ArrStationName1"]?.Text,
                ET_Reserve1 = (contents["ET_Reserve1"]?.Text ?? "").EnumOrNull<Reserve>(),
                ET_TrainName1 = contents["ET_TrainName1"]?.Text,
                ET_DepTime1 = contents["ET_DepTime1"]?.Text,
                ET_ArrTime1 = contents["ET_ArrTime1"]?.Text,
                ET_EquipmentIcon1 = (contents["ET_EquipmentIcon1"]?.Text ?? "").EnumOrNull<EquipmentIcon>(),
                ET_SmokingIcon1 = (contents["ET_SmokingIcon1"]?.Text ?? "").EnumOrNull<SmokingIcon>(),
                ET_EquipmentName1 = contents["ET_EquipmentName1"]?.Text,
                ET_VehiclesNumber1 = contents["ET_VehiclesNumber1"]?.Text,
                ET_RowNumber1 = contents["ET_RowNumber1"]?.Text,
                ET_ColumnNumber1 = contents["ET_ColumnNumber1"]?.Text,
                ET_DepStationName2 = contents["ET_DepStationName2"]?.Text,
                ET_ArrStationName2 = contents["ET_ArrStationName2"]?.Text,
                ET_Reserve2 = (contents["ET_Reserve2"]?.Text ?? "").EnumOrNull<Reserve>(),
                ET_TrainName2 = contents["ET_TrainName2"]?.Text,
                ET_DepTime2 = contents["ET_DepTime2"]?.Text,
                ET_ArrTime2 = contents["ET_ArrTime2"]?.Text,
                ET_EquipmentIcon2 = (contents["ET_EquipmentIcon2"]?.Text ?? "").EnumOrNull<EquipmentIcon>(),
                ET_SmokingIcon2 = (contents["ET_SmokingIcon2"]?.Text ?? "").EnumOrNull<SmokingIcon>(),
                ET_EquipmentName2 = contents["ET_EquipmentName2"]?.Text,
                ET_VehiclesNumber2 = contents["ET_VehiclesNumber2"]?.Text,
                ET_RowNumber2 = contents["ET_RowNumber2"]?.Text,
                ET_ColumnNumber2 = contents["ET_ColumnNumber2"]?.Text,
                ET_PurchaseAmount = contents["ET_PurchaseAmount"]?.Text,
                ET_DiscountIcon = (contents["ET_DiscountIcon"]?.Text ?? "").EnumOrNull<DiscountIcon>(),
                ET_DiscountMessage = contents["ET_DiscountMessage"]?.Text,
                ET_TicketSelected = ParseTicketSelected(contents["ET_TicketSelected"]?.Text ?? "")
            };
            // Nothing is validated across fields, so for example face 2 values may be present
            // while face 1 values are null.
            return instance;
        }
    }
}
