using BRIVAREN.Response;
using System;
using System.Threading.Tasks;

namespace BRIVAREN.Interfaces
{
    /// <summary>
    /// MesiaXML到着時のイベントインターフェース。
    /// </summary>
    public interface IOnMesiaXMLAction
    {
        /// <summary>
        /// MesiaXML到着時の処理を動作させる。
        /// </summary>
        /// <param name="mesiaXML"></param>
        /// <param name="onDataContensFunc">
        ///     ロジック仕様①
        ///     phpサーバからのレスポンスがDataContents形式で返却して来た場合に、
        ///     そのデータを利用して画面制御等を行うのであれば、コールバックメソッドにロジックを記述して下さい。
        ///     そして、そのコールバックメソッド中で「return false;」を行うことで、after動作でのDataContentsに対する
        ///     MESIAClientにおける共通動作をスキップすることができます。
        ///
        ///     ロジック仕様②
        ///     更にコールバックメソッドにおいて、「return true」を返却した場合には、
        ///     after動作でのDataContentsに対する共通動作をスキップしませんのでデータコンテンツで指定された画面動作が
        ///     動作する事と成ります。
        /// </param>
        /// <returns></returns>
        Task OnMesiaXMLAsync(MesiaXML mesiaXML, Func<TargetDataContents, bool> onDataContensFunc);

        /// <summary>
        /// 引数にはメソッド定義で使用可能な引数一覧から任意のデータを入力する。
        /// </summary>
        /// <param name="onDataContensFunc"></param>
        void InitAndroidMesiaClientEventSource(Func<TargetDataContents, bool> onDataContensFunc = null);
    }
}
