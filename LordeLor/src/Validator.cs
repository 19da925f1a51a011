/*
 * Checks user-supplied text, throwing a program error when a check fails: file names and phone
 * numbers against allowed characters, and any text against a Shift_JIS round trip.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace LordeLor
{
    public static class Validator
    {
        public static void ValidateFileName(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                throw new MesiaArgumentError(_4_ArgumentError._4_2_4_FormatFileName);
            }

            // Only ASCII letters, digits, underscore, hyphen and dot pass; "a b.txt" fails on its
            // space.
            if (Regex.IsMatch(fileName, "[^a-zA-Z0-9_\\-\\.]"))
            {
                throw new MesiaArgumentError(_4_ArgumentError._4_2_4_FormatFileName);
            }
        }

        public static void ValidatePhoneNumber(string phoneNumber)
        {
            // Allows only digits, "#", "*", ",", "/" and "-"; the next check also rejects two
            // commas in a row, as in "12,,3".
            if (Regex.IsMatch(phoneNumber, @"[^0-9#*,/\-]"))
            {
                throw new MesiaArgumentError(_4_ArgumentError._4_2_ArgumentFormat);
            }
            if (!(phoneNumber.IndexOf(",,") == -1))
            {
                throw new MesiaArgumentError(_4_ArgumentError._4_2_ArgumentFormat);
            }
        }

        public static void ValidateShiftJisConverting(string input)
        {
            var valid = false;
            try
            {
                // Shift_JISに変換したものを元に戻し、入力と同じかチェックする
                var change2 = FromSJIS(GetShiftJisEncoding().GetBytes(input));

                // Characters with no Shift_JIS mapping are replaced by the encoder's fallback, so
                // the decoded text differs and the check fails.
                valid = string.Compare(input, change2) == 0;
            }
            catch (Exception)
            {
            }

            // Any exception during conversion also leaves valid false, so it ends in the same
            // input error.
            if (!valid)
            {
                throw new MesiaInputError(_9_InputError._9_1_Encoding);
            }
        }

        /**
         * System.Text.GetEncoding()で"shift_jis"を取得できないことがあるため、
         * Android環境ではこのようにする
         */
        static Encoding GetShiftJisEncoding()
        {
            Encoding encoding;
            try
            {
                encoding = Encoding.GetEncoding(932);
            }
            catch (System.Exception e) when (e is System.ArgumentException || e is System.NotSupportedException)
            {
                Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
                encoding = Encoding.GetEncoding(932);
            }

            return encoding;
        }

        static string FromSJIS(byte[] sjis)
        {

            // Decodes the bytes with the same code page used for encoding.
            using (var reader = new StreamReader(new MemoryStream(sjis), GetShiftJisEncoding()))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
