using System.IO;
using Android.App;
using BRIVAREN.Interfaces;
using BRIVAREN.Util;

namespace NorsaRa.Platform
{
    /// <summary>
    /// アプリケーションのプロパティプロバイダ。
    /// 埋め込みの設定（AppProperties.json）に、アプリのファイル領域の AppProperties.json があれば上書きする。
    /// </summary>
    public class AppPropertiesProvider : IAppPropertiesProvider
    {
        public const string FileName = "AppProperties.json";

        public AppProperties AppProps { get; }

        public AppPropertiesProvider()
        {
            // The device values (model, OS and build versions) fill the user agent.
            AppProps = new AppProperties(new VersionInfoService());
            AppProps.Load(Path.Combine(Application.Context.FilesDir.AbsolutePath, FileName));
        }
    }
}
