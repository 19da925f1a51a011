/*
 * Holds the file name, selection mode and variable list for a save. Only the names in WithParams
 * matter, choosing which variables are included or excluded.
 */
using System.Collections.Generic;

namespace LordeLor
{
    class SaveAction : IMesiaAction
    {
        public SaveAction(string fileName, SaveType type, IEnumerable<WithParam> withParams)
        {
            FileName = fileName;
            Type = type;
            WithParams = withParams;
        }

        public string FileName { get; }

        public SaveType Type { get; }

        public IEnumerable<WithParam> WithParams { get; }
    }
}
