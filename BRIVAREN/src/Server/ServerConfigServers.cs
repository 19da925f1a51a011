/*
 * Two enums give post servers and web servers the same members, _22H and _24H.
 */
namespace BRIVAREN.Server
{
    /// <summary>
    /// ServerConfigの利用するserver種別 
    /// </summary>
    public enum PostServerType
    {
        _22H,

        _24H,
    }

    public enum WebServer
    {
        _22H,
        _24H
    }
}
