/*
 * Serializable settings pair: a server address string, empty by default, and a port that defaults
 * to 9002.
 */
using DravoTor.ApiTypes;
using System;

namespace DravoTor.CommonModule
{
    [Serializable]
    public class ReportApiConfig
    {
        public string ServerIpAddrStr { get; set; } = string.Empty;
        public int ServerPort { get; set; } = 9002;
    }
}
