/*
 * Stores bus commuter pass task data in Realm, one record per Idm key, as a raw JSON string. It is
 * turned into a list of Step2ResponseBusCommuterPassTask objects only when read.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Realms;

namespace BRIVAREN.Models
{
    public class BusCommuterPassTask : RealmObject
    {
        [PrimaryKey]
        public string Idm { get; set; }

        public string Json { get; set; }

        public List<IO.Swagger.Model.Step2ResponseBusCommuterPassTask> GetDeserializedBusCommuterPassTask()
        {
            try
            {
                var deserialized = JsonConvert.DeserializeObject<List<IO.Swagger.Model.Step2ResponseBusCommuterPassTask>>(this.Json);
                return deserialized;
            }
            catch (Exception)
            {
                // Any parse failure yields an empty list instead of an exception.
                return new List<IO.Swagger.Model.Step2ResponseBusCommuterPassTask>();
            }
        }
    }
}
