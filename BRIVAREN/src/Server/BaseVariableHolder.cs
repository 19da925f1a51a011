/*
 * Stores one settable string value behind the IBaseVariableHolder interface.
 */
namespace BRIVAREN.Server
{
    public class BaseVariableHolder: IBaseVariableHolder
    {
        public string BaseVariable { get; set; }
    }
}
