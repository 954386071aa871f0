using System;
using System.Collections.Generic;
using System.Dynamic;
using Common;

namespace DravoTor
{
    /// <summary>
    /// Stands in for the export engine (DataProcess*.cs) until its files come into the build: it holds
    /// only the one member that the files already built call (ExportEnum.6.cs), as DataProcess.11.cs
    /// writes it. Delete this file when DataProcess.11.cs is built.
    /// </summary>
    public partial class DataProcess
    {
        public static bool GetDynamicClass(Dictionary<string, object> dicClass, out object obj)
        {
            obj = null;
            try
            {
                obj = new ExpandoObject();
                var dic = (ICollection<KeyValuePair<string, object>>)obj;
                foreach (var item in dicClass)
                {
                    dic.Add(new KeyValuePair<string, object>(item.Key, item.Value));
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }
    }
}
