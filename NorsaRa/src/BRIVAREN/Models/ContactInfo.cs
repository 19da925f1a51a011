/*
 * Carries one contact's name fields plus lists of mail addresses and phone numbers. They map to
 * camelCase JSON names so the contact can pass between screens as an intent extra string.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace BRIVAREN.Models
{
    public class ContactInfo
    {
        /// <summary>
        /// Both lists start empty, so a new instance has non-null lists even for fields it never
        /// sets. The one Submit_ fills is an example.
        /// </summary>
        public ContactInfo()
        {
            this.MailAddress = new List<string>();
            this.PhoneNumber = new List<string>();
        }

        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        [JsonProperty(PropertyName = "displayName")]
        public string DisplayName { get; set; }

        [JsonProperty(PropertyName = "familyName")]
        public string FamilyName { get; set; }

        [JsonProperty(PropertyName = "givenName")]
        public string GivenName { get; set; }

        [JsonProperty(PropertyName = "familyNameKana")]
        public string FamilyNameKana { get; set; }

        [JsonProperty(PropertyName = "givenNameKana")]
        public string GivenNameKana { get; set; }

        [JsonProperty(PropertyName = "mailAddress")]
        public List<string> MailAddress { get; set; }

        [JsonProperty(PropertyName = "phoneNumber")]
        public List<string> PhoneNumber { get; set; }
    }
}
