/*
 * Stores railway commuter pass task data in Realm, one record per Idm key, as a raw JSON string.
 * It is turned into a list of Step2ResponseRailwayCommuterPassTask objects only when read.
 */
using Newtonsoft.Json;
using Realms;
using System.Collections.Generic;
using System;

namespace BRIVAREN.Models
{
    public class RailwayCommuterPassTask : RealmObject
    {
        [PrimaryKey]
        public string Idm { get; set; }

        public string Json { get; set; }

        public List<IO.Swagger.Model.Step2ResponseRailwayCommuterPassTask> GetDeserializedRailwayCommuterPassTask()
        {
            try
            {
                var deserialized = JsonConvert.DeserializeObject<List<IO.Swagger.Model.Step2ResponseRailwayCommuterPassTask>>(this.Json);
                return deserialized;
            }
            catch (Exception)
            {
                // Any parse failure yields an empty list instead of an exception.
                return new List<IO.Swagger.Model.Step2ResponseRailwayCommuterPassTask>();
            }
        }
    }
}
