using Newtonsoft.Json;

namespace BRIVAREN.WebAPI.SetACCustomer
{
    /// <summary>
    /// Values are fixed integers; reordering or renumbering changes what gets sent.
    /// </summary>
    public enum eSex
    {
        male = 0,

        famale = 1,

        noAnswer = 2,

        // Other names of the values above.
        Man = male,
        Woman = famale,
        Unregistered = noAnswer
    }
}
