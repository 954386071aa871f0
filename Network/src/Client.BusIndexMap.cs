/*
 * Checks and sends the start of a step for a group of channels, using the per-channel bus index
 * maps, aux CAN sampling maps and adapter maps read through MySql. CheckBusIndexMap only checks:
 * it appends a line to strMsg for each mismatch it finds, and it returns true only when strMsg
 * ends up blank. Sending goes through PretreatmentStartChl, then SendStartBusIndexMap, then
 * SendStartAdapterMap, then a per-device-type SendStart child method. Each stage may split the
 * channel and barcode lists into smaller groups and change the Step before passing it on.
 * GetStartMap flattens channels, parallel channels and aux channels into map entries, and the
 * InitVirtualAuxChl methods reset a channel's virtual aux state. The OnResp handlers decode device
 * replies, pass the result to SendNextCmd and report success or failure to the parent.
 */
using BTSCS;
using Common;
using Common.Resource;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Network
{
    using DBC = Common.DBC;
    public partial class Client : OnLineEx, IClient
    {
        #region 总线序号映射以及临时变量
        /// <summary>
        /// 检查总线序号映射表
        /// </summary>
        /// <returns></returns>
        public bool CheckBusIndexMap(List<Channel> listChl, Step step, bool bBusIndexMap, ref string strMsg)
        {
            // Up to four checks run in order: adapter GUID mismatch, aux CAN sampling count, bus
            // index count (only when bBusIndexMap is true) and overlap between aux and main CAN
            // bus indexes. A failure does not return early. It is appended to strMsg so the caller
            // sees every problem at once. Any text already in strMsg on entry also makes the
            // result false. An exception is logged and gives false.
            try
            {
                if (step.HaveAdapterConfig())
                {
                    // Each adapter map row whose GUID differs from the step's adapter GUID is
                    // listed. For example, with three channels where two map to the step's adapter
                    // and one to another, only the third appears in the message.
                    List<AdapterMapItem> listAdapter = MySql.GetListAdapterMapItem(SvrIP, listChl);
                    int nCountList = listAdapter.Count;
                    List<string> lsChlGUID = new List<string>();
                    for (int i = 0; i < nCountList; ++i)
                    {
                        AdapterMapItem item = listAdapter[i];
                        if (!step.Adapter.GUID.Equals(item.GUID))
                        {
                            lsChlGUID.Add(item.ToString(false));
                        }
                    }
                    if (lsChlGUID.Count > 0)
                    {
                        string strMsgTemp = string.Format(Resource1.StepMapGUID, string.Join(",", lsChlGUID));
                        LogFile.LogErr(strMsgTemp);
                        // Lines are joined with CRLF only when strMsg already holds non-blank
                        // text, so the first message gets no leading line break; every append
                        // below follows the same pattern.
                        if (!string.IsNullOrWhiteSpace(strMsg))
                        {
                            strMsg += "\r\n" + strMsgTemp;
                        }
                        else
                        {
                            strMsg += strMsgTemp;
                        }
                    }
                }

                // The aux checks run only when the step has aux-channel DBCs. listChlAuxMaps stays
                // null otherwise, and the overlap check further down tests for that.
                bool bHasAuxDbc = step.HasAuxChlDBC();
                List<AuxCanIndexMap> listChlAuxMaps = null;
                if (bHasAuxDbc)
                {
                    listChlAuxMaps = MySql.GetAllListAuxCANBusIndexMap(SvrIP, listChl);

                    // Having no aux CAN map rows at all for these channels is itself an error, and
                    // the sampling count check is then skipped.
                    if (listChlAuxMaps.Count <= 0)
                    {
                        string strTemp = Resource.StepExistDbcAux;
                        LogFile.LogErr(strTemp);
                        if (!string.IsNullOrWhiteSpace(strMsg))
                        {
                            strMsg += "\r\n" + strTemp;
                        }
                        else
                        {
                            strMsg += strTemp;
                        }
                    }
                    else
                    {
                        // Only aux DBCs with a read count above zero are counted. Each aux map
                        // must have at least that many CAN sampling indexes. For example, 3 such
                        // DBCs against a map holding 2 sampling indexes report 3, the channel and
                        // 2.
                        List<DBC> listAuxDbc = step.ListDbc.FindAll(p => p.IsAuxChl && p.GetReadCount() > 0);
                        if (listAuxDbc != null && listAuxDbc.Count > 0)
                        {
                            int nCountAuxDbc = listAuxDbc.Count;

                            //辅助通道CAN采样参数数不足
                            foreach (AuxCanIndexMap auxMap in listChlAuxMaps)
                            {
                                if (listAuxDbc.Count > auxMap.ListCanSamplingIndex.Count)
                                {
                                    string strTemp = string.Format(ResourceN.StepCanSampling, nCountAuxDbc, auxMap.devUidUnitChl_ID_ToString(), auxMap.ListCanSamplingIndex.Count);
                                    LogFile.LogErr(strTemp);
                                    if (!string.IsNullOrWhiteSpace(strMsg))
                                    {
                                        strMsg += "\r\n" + strTemp;
                                    }
                                    else
                                    {
                                        strMsg += strTemp;
                                    }
                                }
                            }
                        }
                    }

                }

                // With bus index mapping off, the result depends only on the messages gathered so
                // far, including any the caller passed in.
                if (!bBusIndexMap)
                {
                    if (string.IsNullOrWhiteSpace(strMsg))
                        return true;
                    return false;
                }

                // The CAN and RS485 bus index counts the step uses. When both are zero, no bus
                // index map is loaded and the overlap check is skipped.
                Dictionary<DBC.Type, List<uint>> stepBusIndex = step.GetStepBusIndex();
                int nStepCanBusIndex = step.GetCanBusIndexCount(stepBusIndex);
                int nStepRs485BusIndex = step.GetRs485BusIndexCount(stepBusIndex);
                if (nStepCanBusIndex == 0 && nStepRs485BusIndex == 0) return string.IsNullOrWhiteSpace(strMsg);
                List<BusIndexMap> listChlMaps = MySql.GetListBusIndexMap(SvrIP, listChl);

                if (nStepCanBusIndex > 0)
                {
                    // Every channel whose mapped CAN index list is shorter than the step's CAN
                    // count is named as DevUid-UnitIDDisplay-ChlIDDisplay. For example, a step
                    // using 2 CAN indexes and a channel mapping only 1 puts that channel in the
                    // list.
                    List<BusIndexMap> listChlMapTemp = listChlMaps.FindAll(p => p.ListCanBusIndex.Count < nStepCanBusIndex).ToList();
                    if (listChlMapTemp != null && listChlMapTemp.Count > 0)
                    {
                        string strListChl = string.Join(",", listChlMapTemp.Select(p => string.Format("{0}-{1}-{2}", p.DevUid, p.UnitIDDisplay, p.ChlIDDisplay)).ToList());
                        string strTemp = string.Format(Resource2.ChlBusIndexMapLessStep, strListChl, nStepCanBusIndex);
                        LogFile.LogErr(strTemp);
                        if (!string.IsNullOrWhiteSpace(strMsg))
                        {
                            strMsg += "\r\n" + strTemp;
                        }
                        else
                        {
                            strMsg += strTemp;
                        }
                    }
                }

                if (nStepRs485BusIndex > 0)
                {
                    // Same shortage check as above, for RS485 indexes.
                    List<BusIndexMap> listChlMapTemp = listChlMaps.FindAll(p => p.ListRs485BusIndex.Count < nStepRs485BusIndex).ToList();
                    if (listChlMapTemp != null && listChlMapTemp.Count > 0)
                    {
                        string strListChl = string.Join(",", listChlMapTemp.Select(p => string.Format("{0}-{1}-{2}", p.DevUid, p.UnitIDDisplay, p.ChlIDDisplay)).ToList());
                        string strTemp = string.Format(Resource2.ChlBusIndexMapLessStepRs485, strListChl, nStepRs485BusIndex);
                        LogFile.LogErr(strTemp);
                        if (!string.IsNullOrWhiteSpace(strMsg))
                        {
                            strMsg += "\r\n" + strTemp;
                        }
                        else
                        {
                            strMsg += strTemp;
                        }
                    }
                }

                // This overlap check runs only when mapping is on, the step uses some bus index
                // and there are aux DBCs. Main and aux maps are matched to each channel by DevUid,
                // UnitIDDisplay and ChlID, and a channel lacking either map is skipped.
                if (bHasAuxDbc)
                {
                    foreach (Channel chl in listChl)
                    {
                        BusIndexMap chlMap = null;
                        AuxCanIndexMap chlAuxMap = null;
                        if (listChlMaps != null && listChlMaps.Count > 0)
                        {
                            chlMap = listChlMaps.Find(p => p.DevUid == chl.DevUid && p.UnitIDDisplay == chl.UnitIDDisplay && p.ChlID == chl.ChlID);
                        }
                        if (listChlAuxMaps != null && listChlAuxMaps.Count > 0)
                        {
                            chlAuxMap = listChlAuxMaps.Find(p => p.DevUid == chl.DevUid && p.UnitIDDisplay == chl.UnitIDDisplay && p.ChlID == chl.ChlID);
                        }
                        if (chlMap != null && chlAuxMap != null)
                        {
                            List<int> busIndex = new List<int>();
                            foreach (int nBusIndex in chlAuxMap.ListCanBusIndex)
                            {
                                // Each aux CAN bus index that also appears in the main CAN map is
                                // collected and reported. For example, aux {1,2} and main {2,3}
                                // report 2.
                                if (chlMap.ListCanBusIndex.Contains((byte)nBusIndex))
                                {
                                    busIndex.Add(nBusIndex);
                                }
                            }
                            if (busIndex.Count > 0)
                            {
                                string strTemp = string.Format(Resource2.ChlDbcAuxBusIndexRepeat, chl.devUidUnitChl_ID_ToString(), string.Join(",", busIndex));
                                LogFile.LogErr(strTemp);
                                if (!string.IsNullOrWhiteSpace(strMsg))
                                {
                                    strMsg += "\r\n" + strTemp;
                                }
                                else
                                {
                                    strMsg += strTemp;
                                }
                            }
                        }
                    }
                }

                // True only when no message text exists at all, whichever check produced it.
                if (string.IsNullOrWhiteSpace(strMsg))
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 启动 VICE85发送预处理
        /// </summary>
        /// <returns></returns>
        public void PretreatmentStartChl(DevType.type devType, List<Channel> listChl, Step step, List<BarcodeDefine> listBarcode, List<StepDefine> stepList = null, object parent = null, bool bIsBusIndexMap = false)
        {
            // Captures the step's XML info once, then splits the start request by each channel's
            // aux CAN sampling map before handing it to SendStartBusIndexMap.
            try
            {
                StepStartXmlInfo initInfo = null;
                if (step.HasXmlInfo())
                {
                    // Only device types ordered at or after PACKET_TYPE_SUPERDIMMER get a
                    // StepStartXmlInfo. The step's own XML info is cleared for every type, so
                    // later stages read it only from initInfo.
                    if (devType >= DevType.type.PACKET_TYPE_SUPERDIMMER)
                    {
                        initInfo = new StepStartXmlInfo(step.StepFileName, step.XmlInfo.StepXmlInfo, step.XmlInfo.AdvancedPrtXmlInfo);
                    }
                    step.ClearXmlInfo();
                }
                // Without aux-channel DBCs the whole group goes on unchanged in one call.
                if (!step.HasAuxChlDBC())
                {
                    SendStartBusIndexMap(devType, listChl, step, listBarcode, initInfo, stepList, parent, bIsBusIndexMap);
                    return;
                }
                List<AuxCanIndexMap> listAuxCanMap = MySql.GetAllListAuxCANBusIndexMap(SvrIP, listChl);
                // With no aux CAN map rows, the start is dropped for every channel.
                // EncodeStepFailed is sent using the first channel's device type and ID, so an
                // empty listChl throws here and ends in the catch.
                if (listAuxCanMap.Count <= 0)
                {
                    string strMsgTemp = "未进行辅助通道CAN通讯采样点映射!";
                    LogFile.LogErr(strMsgTemp);
                    SendMsgToParent(NetEvent.type.EncodeStepFailed, (byte)listChl[0].DevType, listChl[0].DevID, 0, strMsgTemp);
                    return;
                }
                LogFile.LogHit(String.Format("通道{0},辅助通道CAN通讯采样点映射不同,分{1}次下发启动信息!", string.Join(",", listChl.Select(p => p.ToString(false)).ToList()), listAuxCanMap.Count));
                int nCountChl = listChl.Count;
                List<Channel> listChlTemp = new List<Channel>();
                List<BarcodeDefine> listBarcodeTemp = new List<BarcodeDefine>();
                // listBarcode is paired with listChl by position. A channel with no barcode at its
                // index is skipped with a log and is not sent at all.
                for (int i = 0; i < nCountChl; ++i)
                {
                    Channel chl = listChl[i];
                    string strDevUidUnitChl = string.Format("{0}-{1}-{2}", chl.DevUid, chl.UnitID, chl.ChlID);
                    if (listBarcode.Count <= i)
                    {
                        LogFile.LogErr(string.Format("未找到通道{0}BarcodeDefine信息", strDevUidUnitChl));
                        continue;
                    }
                    AuxCanIndexMap chlAuxMap = listAuxCanMap.Find(p => p.DevUid == chl.DevUid && p.UnitIDDisplay == chl.UnitIDDisplay && p.ChlID == chl.ChlID);
                    // Channels without an aux map are collected and sent together at the end with
                    // the unmodified step.
                    if (chlAuxMap == null)
                    {
                        listChlTemp.Add(chl);
                        listBarcodeTemp.Add(listBarcode[i]);
                        LogFile.LogErr(string.Format("未找到通道{0}辅助通道CAN接口", strDevUidUnitChl));
                        continue;
                    }
                    // Each mapped channel gets its settings applied to a clone instead of the
                    // shared step: its sampling signal and aux bus index map, then custom
                    // variables recalculated with an empty list.
                    Step stepClone = step.Clone();
                    stepClone.SetSamplingSignal(chlAuxMap);
                    stepClone.SetAuxChlBusIndexMap(chlAuxMap);
                    stepClone.CalcDbcSmbusCustomVar(new List<int>() { }, false);
                    StepStartXmlInfo xmlInfo = null;
                    if (initInfo != null)
                    {
                        // A separate StepStartXmlInfo per channel, built from initInfo's parts
                        // under the original step's file name.
                        xmlInfo = new StepStartXmlInfo(step.StepFileName, initInfo.StepXmlInfo, initInfo.AdvancedPrtXmlInfo, initInfo.Version);
                    }
                    List<Channel> listTemp1 = new List<Channel>() { chl };
                    List<BarcodeDefine> listTemp2 = new List<BarcodeDefine>() { listBarcode[i] };
                    // Each mapped channel is sent alone, so N channels with aux maps lead to N
                    // calls, plus one more for any leftovers.
                    SendStartBusIndexMap(devType, listTemp1, stepClone, listTemp2, xmlInfo, stepList, parent, bIsBusIndexMap);
                }
                if (listChlTemp.Count > 0)
                {
                    SendStartBusIndexMap(devType, listChlTemp, step, listBarcodeTemp, initInfo, stepList, parent, bIsBusIndexMap);
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged, and channels already sent before the exception stay
                // sent.
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 发送计算总线序号映射
        /// </summary>
        /// <param name="devType"></param>
        /// <param name="listChl"></param>
        /// <param name="step"></param>
        /// <param name="listBarcode"></param>
        /// <param name="initXmlInfo"></param>
        /// <param name="stepList"></param>
        /// <param name="parent"></param>
        public void SendStartBusIndexMap(DevType.type devType, List<Channel> listChl, Step step, List<BarcodeDefine> listBarcode, StepStartXmlInfo initXmlInfo, List<StepDefine> stepList = null, object parent = null, bool bIsBusIndexMap = false)
        {
            try
            {
                // When mapping is off, or the step uses no CAN or RS485 index, the whole group
                // goes straight to the adapter stage.
                if (!bIsBusIndexMap)
                {
                    SendStartAdapterMap(devType, listChl, step, listBarcode, initXmlInfo, stepList, parent);
                    return;
                }
                Dictionary<DBC.Type, List<uint>> stepBusIndex = step.GetStepBusIndex();
                int nStepCanBusIndex = step.GetCanBusIndexCount(stepBusIndex);
                int nStepRs485BusIndex = step.GetRs485BusIndexCount(stepBusIndex);
                if (nStepCanBusIndex == 0 && nStepRs485BusIndex == 0)
                {
                    SendStartAdapterMap(devType, listChl, step, listBarcode, initXmlInfo, stepList, parent);
                    return;
                }
                LogFile.LogHit("启用总线序号映射");
                // One start is sent per bus index map row, and each call carries a single channel.
                // The log notes the split when more than one row is returned.
                List<BusIndexMap> listChlMaps = MySql.GetListBusIndexMap(SvrIP, listChl);
                if (listChlMaps != null && listChlMaps.Count > 1)
                {
                    LogFile.LogHit(String.Format("通道{0},启用了总线序号映射,但总线序号映射不同,分{1}次下发启动信息!",
                        string.Join(",", listChl.Select(p => p.ToString(false)).ToList()), listChlMaps.Count));
                }
                foreach (BusIndexMap item in listChlMaps)
                {
                    string strDevUidUnitChl = string.Format("{0}-{1}-{2}", item.DevUid, item.UnitID, item.ChlID);
                    // A row with too few CAN or RS485 indexes is skipped, so that channel gets no
                    // start. These are the same shortages CheckBusIndexMap reports beforehand.
                    if (item.ListCanBusIndex.Count < nStepCanBusIndex)
                    {
                        LogFile.LogErr(string.Format("通道{0},映射的CAN总线序号数小于工步中CAN总线序号数{1}", strDevUidUnitChl, nStepCanBusIndex));
                        continue;
                    }
                    if (item.ListRs485BusIndex.Count < nStepRs485BusIndex)
                    {
                        LogFile.LogErr(string.Format("通道{0},映射的RS485总线序号数小于工步中RS485总线序号数{1}", strDevUidUnitChl, nStepRs485BusIndex));
                        continue;
                    }
                    // The channel is matched by DevUid, UnitID and ChlID. CheckBusIndexMap matches
                    // on UnitIDDisplay instead. The same position nIndex selects the barcode.
                    int nIndex = listChl.FindIndex(p => p.DevUid == item.DevUid && p.UnitID == item.UnitID && p.ChlID == item.ChlID);
                    Channel chl = nIndex >= 0 ? listChl[nIndex] : null;
                    if (chl == null)
                    {
                        LogFile.LogErr(string.Format("{0}{1}", strDevUidUnitChl, Resource.chlNotExit));
                        continue;
                    }
                    List<Channel> listChlTemp = new List<Channel>();
                    listChlTemp.Add(chl);
                    if (listBarcode.Count <= nIndex)
                    {
                        LogFile.LogErr(string.Format("未找到通道{0}BarcodeDefine信息", strDevUidUnitChl));
                        continue;
                    }
                    List<BarcodeDefine> listBarcodeTemp = new List<BarcodeDefine>() { listBarcode[nIndex] };

                    // Unlike PretreatmentStartChl, this loop changes the shared step itself for
                    // each row. The bus index dictionary is read again from the step each time
                    // before SetBusIndexMap applies this row's CAN, RS485 and message channel
                    // lists, and custom variables are recalculated afterwards.
                    stepBusIndex = step.GetStepBusIndex();
                    step.SetBusIndexMap(stepBusIndex, item.ListCanBusIndex, item.ListRs485BusIndex, item.ListMsgChl);

                    step.CalcDbcSmbusCustomVar(new List<int>() { }, false);
                    StepStartXmlInfo xmlInfo = null;
                    if (initXmlInfo != null)
                    {
                        // A separate XML info per channel, carrying initXmlInfo's parts and
                        // version under the step's file name.
                        xmlInfo = new StepStartXmlInfo(step.StepFileName, initXmlInfo.StepXmlInfo, initXmlInfo.AdvancedPrtXmlInfo, initXmlInfo.Version);
                    }
                    SendStartAdapterMap(devType, listChlTemp, step, listBarcodeTemp, xmlInfo, stepList, parent);
                }
            }
            catch (Exception ex)
            {
                LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 发送转换器映射
        /// </summary>
        /// <param name="devType"></param>
        /// <param name="listChl"></param>
        /// <param name="step"></param>
        /// <param name="listBarcode"></param>
        /// <param name="initXmlInfo"></param>
        /// <param name="stepList"></param>
        /// <param name="parent"></param>
        public void SendStartAdapterMap(DevType.type devType, List<Channel> listChl, Step step, List<BarcodeDefine> listBarcode, StepStartXmlInfo initXmlInfo, List<StepDefine> stepList = null, object parent = null)
        {
            try
            {
                // Without adapter config the group is sent directly by device type.
                // PACKET_TYPE_INIT goes to SendStart82Child without XML info. SUPERDIMMER or
                // RESISTOR goes to SendStart83Child and Plus types go to SendStart85Chlid. Any
                // other type sends nothing.
                if (!step.HaveAdapterConfig())
                {
                    if (devType == DevType.type.PACKET_TYPE_INIT)
                    {
                        SendStart82Child(listChl, step, listBarcode, stepList, parent);
                    }
                    else if (devType == DevType.type.PACKET_TYPE_SUPERDIMMER || devType == DevType.type.PACKET_TYPE_RESISTOR)
                    {
                        SendStart83Child(listChl, step, listBarcode, stepList, parent, initXmlInfo);
                    }
                    else if (DevType.IsPlus(devType))
                    {
                        SendStart85Chlid(listChl, step, listBarcode, stepList, parent, initXmlInfo);
                    }
                    return;
                }
                // First adapter ID for the routing: 10001 for Plus types, otherwise one past the
                // step's last used aux ID. For example, a last used ID of 12 gives 13.
                uint startAdapterID = 0;
                if (DevType.IsPlus(devType))
                {
                    startAdapterID = 10001u;
                }
                else
                {
                    startAdapterID = step.GetUseEndAuxID() + 1u;
                }
                // Channels are grouped by the keys returned from GetChlSameAdapterMap, and each
                // group is sent in its own call.
                Dictionary<int, List<AdapterMapItem>> listChlAdapterMap = MySql.GetChlSameAdapterMap(SvrIP, listChl);
                if (listChlAdapterMap != null && listChlAdapterMap.Count > 1)
                {
                    LogFile.LogHit(String.Format("通道{0},外部设备转换器映射信号不同,分{1}次下发启动信息!",
                        string.Join(",", listChl.Select(p => p.ToString(false)).ToList()), listChlAdapterMap.Count));
                }
                foreach (var item in listChlAdapterMap)
                {
                    List<Channel> listChlTemp = new List<Channel>();
                    List<BarcodeDefine> listBarcodeTemp = new List<BarcodeDefine>();
                    int nCountItem = item.Value.Count;
                    for (int i = 0; i < nCountItem; ++i)
                    {
                        AdapterMapItem mapItem = item.Value[i];
                        // Map items are matched back to channels by DevUid, UnitID and ChlID, and
                        // the barcode is taken from the same position. Items with no channel or no
                        // barcode are dropped from the group.
                        int nIndex = listChl.FindIndex(p => p.DevUid == mapItem.DevUid && p.UnitID == mapItem.UnitID && p.ChlID == mapItem.ChlID);
                        if (nIndex == -1)
                        {
                            LogFile.LogErr(string.Format("{0}{1}", mapItem.ToString(false), Resource.chlNotExit));
                            continue;
                        }
                        if (listBarcode.Count <= nIndex)
                        {
                            LogFile.LogErr(string.Format("未找到通道{0}BarcodeDefine信息", mapItem.ToString(false)));
                            continue;
                        }
                        listChlTemp.Add(listChl[nIndex]);
                        listBarcodeTemp.Add(listBarcode[nIndex]);
                    }
                    if (listChlTemp.Count > 0)
                    {
                        // The group's first map item decides the routing for the whole group. If
                        // it has a value, AdapterRtDf is built from startAdapterID and that item;
                        // otherwise an empty AdapterRtDf is set. StepGlobalPrt is created when
                        // absent, and the shared step is overwritten for each group.
                        if (item.Value[0].HasValue())
                        {
                            if (step.StepGlobalPrt == null) step.StepGlobalPrt = new StepGlobalPrt();
                            step.StepGlobalPrt.AdapterRtDf = new AdapterRtDf(startAdapterID, item.Value[0]);
                        }
                        else
                        {
                            if (step.StepGlobalPrt == null) step.StepGlobalPrt = new StepGlobalPrt();
                            step.StepGlobalPrt.AdapterRtDf = new AdapterRtDf();
                        }

                        // The routing is serialized from the step and attached to a clone of
                        // initXmlInfo. Without initXmlInfo a new info is made only when the XML is
                        // not blank; otherwise xmlInfo stays null.
                        string strXml = XmlStep.GetStepAdapterRtDfXmlStr(step);
                        StepStartXmlInfo xmlInfo = null;
                        if (initXmlInfo != null)
                        {
                            xmlInfo = initXmlInfo.Clone();
                            xmlInfo.AdapterMapXmlInfo = strXml;
                        }
                        else if (!string.IsNullOrWhiteSpace(strXml))
                        {
                            xmlInfo = new StepStartXmlInfo();
                            xmlInfo.AdapterMapXmlInfo = strXml;
                        }
                        // Same dispatch by device type as above, now for one group. The INIT path
                        // again receives no XML info.
                        if (devType == DevType.type.PACKET_TYPE_INIT)
                        {
                            SendStart82Child(listChlTemp, step, listBarcodeTemp, stepList, parent);
                        }
                        else if (devType == DevType.type.PACKET_TYPE_SUPERDIMMER || devType == DevType.type.PACKET_TYPE_RESISTOR)
                        {
                            SendStart83Child(listChlTemp, step, listBarcodeTemp, stepList, parent, xmlInfo);
                        }
                        else if (DevType.IsPlus(devType))
                        {
                            SendStart85Chlid(listChlTemp, step, listBarcodeTemp, stepList, parent, xmlInfo);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogErr(ex.ToString());
            }
        }
        #endregion

        #region 下发与映射的处理
        /// <summary>
        /// 获取下发通道映射
        /// </summary>
        /// <param name="listChl"></param>
        /// <returns></returns>
        private List<PacketSendChlMap70.ChlMap> GetStartMap(List<Channel> listChl)
        {
            // For each channel, entries are added in this order: the main channel, its parallel
            // channels, the main channel's aux channels, then the aux channels of each parallel
            // channel. Main and parallel entries carry aux ID 0, and IDs are cast to byte. For
            // example, one parallel channel, two main aux and one parallel aux give 1+1+2+1 = 5
            // entries.
            List<PacketSendChlMap70.ChlMap> result = new List<PacketSendChlMap70.ChlMap>();
            foreach (Channel chl in listChl)
            {
                //主通道
                PacketSendChlMap70.ChlMap map = new PacketSendChlMap70.ChlMap();
                map.UnitIDMap = chl.UnitID;
                map.ChlIDMap = (byte)chl.ChlID;
                map.AuxChlIDMap = 0;
                map.RealChlID = (byte)chl.RealChlID;
                result.Add(map);

                foreach (Channel parallelChl in chl.ParallChls)
                {
                    //并联通道
                    map = new PacketSendChlMap70.ChlMap();
                    map.UnitIDMap = parallelChl.UnitID;
                    map.ChlIDMap = (byte)parallelChl.ChlID;
                    map.AuxChlIDMap = 0;
                    map.RealChlID = (byte)parallelChl.RealChlID;
                    result.Add(map);
                }

                foreach (AuxChl auxChl in chl.ListAuxChl)
                {
                    //辅助通道
                    map = new PacketSendChlMap70.ChlMap();
                    // Aux entries keep the owning channel's unit and channel IDs but take
                    // RealChlID from the aux channel.
                    map.UnitIDMap = chl.UnitID;
                    map.ChlIDMap = (byte)chl.ChlID;
                    map.AuxChlIDMap = (byte)auxChl.AuxID;
                    map.RealChlID = (byte)auxChl.RealChlID;
                    result.Add(map);
                }

                foreach (Channel parallelChl in chl.ParallChls)
                {
                    foreach (AuxChl auxChl in parallelChl.ListAuxChl)
                    {
                        //并联辅助通道
                        map = new PacketSendChlMap70.ChlMap();
                        map.UnitIDMap = parallelChl.UnitID;
                        map.ChlIDMap = (byte)parallelChl.ChlID;
                        map.AuxChlIDMap = (byte)auxChl.AuxID;
                        map.RealChlID = (byte)auxChl.RealChlID;
                        result.Add(map);
                    }
                }
            }
            return result;
        }
        #endregion

        #region 虚拟辅助通道
        /// <summary>
        /// 初始化虚拟辅助通道
        /// </summary>
        public void InitVirtualAuxChl(Channel chl)
        {
            try
            {
                // A null channel is ignored. SMBUS, DBC list, custom variable group and adapter
                // routing are replaced with new empty instances, and both virtual aux lists are
                // cleared in place.
                if (chl != null)
                {
                    chl.Smbus = new SMBUS();
                    chl.ListDbc = new List<DBC>();
                    chl.CusVarGroup = new Grouping();
                    chl.AdapterRt = new AdapterRtDf();
                    chl.ListVirtualAuxChl.Clear();
                    chl.ListCLabVirtualAuxChl.Clear();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 初始化虚拟辅助通道
        /// </summary>
        public void InitListChlVirtualAux(List<Channel> listChl, bool bLook = true)
        {
            try
            {
                foreach (Channel chl in listChl)
                {
                    // With bLook set, the channel found by LookForChl from the passed channel's
                    // keys is reset instead of the passed object. If the lookup yields null,
                    // nothing is reset.
                    if (bLook)
                    {
                        Channel chlTemp = LookForChl(chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);
                        InitVirtualAuxChl(chlTemp);
                    }
                    else
                    {
                        InitVirtualAuxChl(chl);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        #region 事件相应
        /// <summary>
        /// A negative result from Decode means the reply could not be decoded. It is logged and
        /// dropped without calling SendNextCmd. Otherwise SendNextCmd takes the result, and the
        /// parent gets a success or failure event with that command's channel, step and parent.
        /// </summary>
        private void OnRespSendBarcode(List<byte> data)
        {
            PacketSendBarcodeResp br = new PacketSendBarcodeResp();
            if (br.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送条码回应解包失败"));
                return;
            }
            LogDebug(string.Format("发送条码回应，{0}-{1}-{2}，result:{3}", (Common.DevType.type)br.DevType, br.DevID, br.UnitID, (int)br.Result));
            CmdToSvr nextCmd = SendNextCmd((Common.DevType.type)br.DevType, br.DevID, CmdToSvr.CmdType.PACKET_DOWNLOAD_ID_RESP, br.Result);
            if (!ResultSuccess((int)br.Result))
            {
                SendMsgToParent(nextCmd, br, NetEvent.type.failedSendBarcode, br.Result, GetStartChl(nextCmd), GetStartStep(nextCmd), GetStartParent(nextCmd));
                return;
            }
            SendMsgToParent(nextCmd, br, NetEvent.type.successSendBarcode, br.Result, GetStartChl(nextCmd), GetStartStep(nextCmd), GetStartParent(nextCmd));
        }
        private void OnRespSendBarcode760(List<byte> data)
        {
            PacketSendBarcode760Resp br = new PacketSendBarcode760Resp();
            if (br.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送条码回应解包失败"));
                return;
            }
            LogDebug(string.Format("发送条码回应，{0}-{1}-{2}，result:{3}", (Common.DevType.type)br.DevType, br.DevID, br.UnitID, (int)br.Result));
            // This variant accepts either PACKET_DOWNLOAD_ID_RESP or PACKET_DOWNLOAD_760_RESP as
            // the matching response type.
            CmdToSvr nextCmd = SendNextCmd((Common.DevType.type)br.DevType, br.DevID,
                new List<CmdToSvr.CmdType>() { CmdToSvr.CmdType.PACKET_DOWNLOAD_ID_RESP, CmdToSvr.CmdType.PACKET_DOWNLOAD_760_RESP }, br.Result);
            if (!ResultSuccess((int)br.Result))
            {
                SendMsgToParent(nextCmd, br, NetEvent.type.failedSendBarcode, br.Result, GetStartChl(nextCmd), GetStartStep(nextCmd), GetStartParent(nextCmd));
                return;
            }
            SendMsgToParent(nextCmd, br, NetEvent.type.successSendBarcode, br.Result, GetStartChl(nextCmd), GetStartStep(nextCmd), GetStartParent(nextCmd));
        }

        private void OnRespSendMap(List<byte> data)
        {
            PacketSendChlMap70Resp br = new PacketSendChlMap70Resp();
            if (br.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送映射回应解包失败"));
                return;
            }
            LogDebug(string.Format("发送映射回应，{0}-{1}-{2}，result:{3}", (Common.DevType.type)br.DevType, br.DevID, br.UnitID, (int)br.Result));
            // A map reply is matched to either PACKET_DOWNLOAD_ID_RESP or
            // PACKET_CTRL_LOGIN_MAP_RESP.
            List<CmdToSvr.CmdType> listRespID = new List<CmdToSvr.CmdType>() { CmdToSvr.CmdType.PACKET_DOWNLOAD_ID_RESP, CmdToSvr.CmdType.PACKET_CTRL_LOGIN_MAP_RESP};
            CmdToSvr nextCmd = SendNextCmd((Common.DevType.type)br.DevType, br.DevID, listRespID, br.Result);
            if (!ResultSuccess((int)br.Result))
            {
                SendMsgToParent(nextCmd, br, NetEvent.type.failedSendMap, br.Result, GetStartChl(nextCmd), GetStartStep(nextCmd), GetStartParent(nextCmd));
                return;
            }
            SendMsgToParent(nextCmd, br, NetEvent.type.successSendMap, br.Result, GetStartChl(nextCmd), GetStartStep(nextCmd), GetStartParent(nextCmd));
        }

        private void OnRespSendAux(List<byte> data)
        {
            PacketSendBgsAuxResp br = new PacketSendBgsAuxResp();
            if (br.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送辅助信息回应解包失败"));
                return;
            }
            // The aux reply log includes the channel ID in hexadecimal. The handler then follows
            // the same decode, next-command and notify steps as the other handlers.
            LogDebug(string.Format("发送辅助信息回应，{0}-{1}-{2}-0x{3:X}，result:{4}", (Common.DevType.type)br.DevType, br.DevID, br.UnitID, br.ChannelID, (int)br.Result));
            CmdToSvr nextCmd = SendNextCmd((Common.DevType.type)br.DevType, br.DevID, CmdToSvr.CmdType.PACKET_DOWNLOAD_ID_RESP, br.Result);
            if (!ResultSuccess((int)br.Result))
            {
                SendMsgToParent(nextCmd, br, NetEvent.type.failedSendAux, br.Result, GetStartChl(nextCmd), GetStartStep(nextCmd), GetStartParent(nextCmd));
                return;
            }
            SendMsgToParent(nextCmd, br, NetEvent.type.successSendAux, br.Result, GetStartChl(nextCmd), GetStartStep(nextCmd), GetStartParent(nextCmd));
        }
        #endregion
    }
}
