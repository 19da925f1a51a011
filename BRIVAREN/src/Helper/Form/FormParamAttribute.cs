using System;

namespace BRIVAREN.Helper.Form
{
    /// <summary>
    /// Marks a field or property as one form parameter: Name is the key sent, Default the value
    /// sent when the member is null or empty (see FormParamSerializer).
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class FormParamAttribute : Attribute
    {
        public string Name { get; set; }
        public string Default { get; set; }
    }
}
