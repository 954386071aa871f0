using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A test channel of a device on a BTS server.
    /// </summary>
    public class Channel : ChlBase
    {
        /// <summary>
        /// The BTS server the channel belongs to; its database holds the channel's tests.
        /// </summary>
        public string SvrIP { get; set; } = string.Empty;

        /// <summary>
        /// 测试编号, 0 = not known (the readers then take the current test).
        /// </summary>
        public uint TestID { get; set; }

        /// <summary>
        /// 充电电流量程
        /// </summary>
        public float ChgCurrRange { get; set; }

        /// <summary>
        /// 放电电流量程
        /// </summary>
        public float DchgCurrRange { get; set; }

        /// <summary>
        /// 电压量程
        /// </summary>
        public uint VoltRange { get; set; }

        public List<AuxChl> ListAuxChl { get; set; } = new List<AuxChl>();

        /// <summary>
        /// 并联通道
        /// </summary>
        public List<Channel> ParallChls { get; set; } = new List<Channel>();

        /// <summary>
        /// MACs of the communication boxes bound to the channel (ChlBoxMacBind.box_mac).
        /// </summary>
        public List<string> ListMac { get; set; } = new List<string>();

        /// <summary>
        /// IPs of those boxes, one per MAC (ChlBoxMacBind.box_ip).
        /// </summary>
        public List<string> ListBoxIP { get; set; } = new List<string>();

        public List<int> ListCan { get; set; } = new List<int>();

        public List<int> ListRs485 { get; set; } = new List<int>();

        /// <summary>
        /// The channel's number on its device as the device counts (real_chl_id).
        /// </summary>
        public int RealChlID { get; set; }

        /// <summary>
        /// The unit number as the user sees it and as 9-series packets carry it: the unit itself.
        /// </summary>
        public byte UnitIDDisplay
        {
            get { return UnitID; }
        }

        /// <summary>
        /// The lower machine of a 9-series device the channel belongs to.
        /// </summary>
        public ZwjItem Zwj { get; set; }

        /// <summary>
        /// 电池条码
        /// </summary>
        public string Barcode { get; set; } = string.Empty;
    }
}
