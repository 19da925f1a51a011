/*
 * Holds one history row as strings, plus Valid, IsError and ErrorMessage fields; lacking
 * JsonProperty attributes, Json.NET would map it by property names.
 */
namespace BRIVAREN.Models {
    public class SFHistoryItem {
        public bool Valid { get; set; }
        public string ErrorMessage { get; set; }
        public string IrDate { get; set; }
        public string IrKind1 { get; set; }
        public string IrKind2 { get; set; }
        public string IrStation1 { get; set; }
        public string IrStation2 { get; set; }
        public string IrBalance { get; set; }
        public string IrDifference { get; set; }
        public bool IsError { get; set; }
    }
}
