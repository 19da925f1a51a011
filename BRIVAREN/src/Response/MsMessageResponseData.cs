/*
 * Builds a screen-message response object from a TargetDataContents node by reading each CM_ field
 * by name, using an empty string when the node or its text is missing. Message IDs and message
 * texts are read as two separate child lists and then paired by position into Message entries.
 */
using BRIVAREN.Helper.Text;
using System.Collections.Generic;
using System.Linq;

namespace BRIVAREN.Response {
    public class MsMessageResponseData {
        public string CM_ScreenID { get; set; }
        public string CM_Title { get; set; }
        public string CM_ButtonName { get; set; }
        /// <summary>
        /// 遷移先画面区分(0:自画面、1:他画面、2:メイン画面、9:画面終了)
        /// </summary>
        public NextScreenType CM_NextScreenType { get; set; }
        /// <summary>
        /// The list starts empty, so it is never null; the constructor replaces it only when both
        /// the ID list and the text list are found.
        /// </summary>
        public List<Message> CM_MessageList { get; } = new List<Message>();
        public string CM_NextScreenID { get; set; }
        public class Message {
            public string CM_MessageID { get; set; }
            public string CM_Message { get; set; }
        }

        public enum NextScreenType {
            Self = 0,
            Other = 1,
            Main = 2,
            Quit = 9,
            /// <summary>
            /// This alias has the same value, 2, as Main, so both names compare equal.
            /// </summary>
            MAIN_SCREEN = Main,
        }


        public MsMessageResponseData(TargetDataContents targetDataContents) {
            var msgListContents = targetDataContents["CM_MessageList"];
            var messageIDList = msgListContents?.ChildContentsList("CM_MessageID");
            var messageList = msgListContents?.ChildContentsList("CM_Message");
            if (messageIDList != null && messageList != null) {
                // Zip pairs the n-th ID with the n-th text and stops at the shorter list, so 3 IDs
                // and 2 texts give 2 messages.
                this.CM_MessageList = messageIDList.Zip(messageList, (messageID, message) => new Message() {
                    CM_MessageID = messageID.Text ?? "",
                    CM_Message = message.Text ?? "",
                }).ToList();
            }

            this.CM_ScreenID = targetDataContents["CM_ScreenID"]?.Text ?? "";

            var nextScreenTypeCode = targetDataContents["CM_NextScreenType"]?.Text ?? "";
            // Self is passed to EnumOrDefault as the default value, and a missing node reaches it
            // as an empty code.
            this.CM_NextScreenType = TextUtil.EnumOrDefault(nextScreenTypeCode, NextScreenType.Self);
            
            this.CM_Title = targetDataContents["CM_Title"]?.Text ?? "";
            this.CM_ButtonName = targetDataContents["CM_ButtonName"]?.Text ?? "";
            this.CM_NextScreenID = targetDataContents["CM_NextScreenID"]?.Text ?? "";
        }
    }
}
