/*
 * Immutable action holding a configuration name and a GetConfigurationType, both fixed at
 * construction. It reads nothing from storage itself.
 */
using System;

namespace LordeLor
{
    /// <summary>
    /// ローカルストレージに保存されているコンフィグを取得する
    /// 
    /// configタグに相当する
    /// </summary>
    class GetConfigurationAction : IMesiaAction
    {
        public GetConfigurationAction(string name, GetConfigurationType type)
        {
            Name = name;
            Type = type;
        }

        public string Name { get; }
        public GetConfigurationType Type { get; }

    }
}
