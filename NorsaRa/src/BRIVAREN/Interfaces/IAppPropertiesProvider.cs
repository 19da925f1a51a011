/*
 * Exposes an AppProperties instance through a single read-only property.
 */
using BRIVAREN.Util;

namespace BRIVAREN.Interfaces
{
    public interface IAppPropertiesProvider
    {
        AppProperties AppProps { get; }
    }
}
