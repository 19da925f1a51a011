/*
 * Lets code read the shared response header of any response type.
 */
namespace BRIVAREN.WebAPI
{
    /// <summary>
    /// レスポンスデータ型
    /// </summary>
    public interface IWebAPIResponse
    {
      
         WebAPIResponseHeader Header { get; set; }

    }
}
