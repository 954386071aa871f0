/*
 * Resolves channels, auxiliary channels, combined-device mappings and gateway devices from the
 * client's cached collections (_listChl, _dicChlInDev, _dicCombMap, _dicDev, _dicAdapterZwj). It
 * also turns channel lists into per-device groups and 64-bit channel masks for unit commands. For
 * a COMB device the channel list is rebuilt from its CombMap entries, and each entry is resolved
 * through LookForChl to a real channel or to an offline placeholder. The Get...Chl helpers take
 * one unit's channels and set bit ChlID-1 for each channel that passes a WorkType check and, for
 * some, online checks. The packet handlers decode fixture-bed and PLC status frames and copy their
 * fields into the matching Device. The 81 and PLC handlers then forward the packet to the parent
 * as NetEvent RecPlcData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Google.ProtocolBuffers;
using Common;
using BTSCS;
using Log;

namespace Network
{
    public partial class Client : OnLineEx, IClient
    {
        #region 查找
        // 查找单元内所有通道
        public List<Channel> LookForChls(DevType.type devType, ushort sDevID, byte btUnitID)
        {
            // The list starts empty, so every failure path still returns a usable list, possibly
            // partial, rather than null.
            List<Channel> listRetChannel = new List<Channel>();

            try
            {
                // A COMB device has no channels of its own here. Its channels are assembled from
                // the CombMap entries stored for sDevID, and each entry names a real device, unit
                // and channel.
                if (devType == DevType.type.COMB)
                {
                    // btUnitID 0 selects every combined unit. Any other value keeps only the
                    // entries whose CombUnitID matches, so 2 keeps the mappings of combined unit
                    // 2.
                    foreach (CombMap map in (from table in LookForCombMap(sDevID)
                                             where (btUnitID == 0 ? true : (table.CombUnitID == btUnitID))
                                             select table).ToList())
                    {
                        // The combined unit and channel numbers are written onto the channel
                        // LookForChl returned, so the caller sees it under its combined numbering.
                        Channel ch = LookForChl((DevType.type)map.DevType, map.RealDevID, map.RealUnitID, map.RealChlID);
                        if (ch != null)
                        {
                            ch.CombUnitID = map.CombUnitID;
                            ch.CombChlID = map.CombChlID;
                        }
                        else
                        {
                            // When the real channel is not found, an offline placeholder built
                            // from the mapping keeps the slot, so the result has one entry per
                            // selected mapping.
                            ch = GetNullRealChl(map);
                        }
                        listRetChannel.Add(ch);
                    }
                }
                else
                {
                    // Other device types are looked up in _dicChlInDev by the uid that MakeDevUid
                    // builds from type and ID. An unknown uid leaves the list empty.
                    uint uiDevUid = ValueValidate.MakeDevUid((byte)devType, sDevID);
                    if (_dicChlInDev.ContainsKey(uiDevUid))
                    {
                        // This uses the same unit filter as the COMB branch, here on UnitID, so 0
                        // returns all channels of the device.
                        listRetChannel = (from table in _dicChlInDev[uiDevUid]
                                          where (btUnitID == 0 ? true : (table.UnitID == btUnitID))
                                          select table).ToList();
                    }
                }
            }
            catch (InvalidOperationException) { }
            catch (Exception e)
            {
                LogErr(string.Format("查找单元内所有通道异常:{0}", e.ToString()));
            }
            // Reached on success and after either catch. InvalidOperationException is swallowed
            // without logging, while any other exception is logged. In the COMB branch the
            // channels added before the failure are kept.
            return listRetChannel;
        }
        // 查找下位机
        public List<Channel> LookForChlsByXwjID(DevType.type devType, ushort sDevID, int nXwjID)
        {
            List<Channel> listRetTable = new List<Channel>();

            try
            {
                // Each XwjID covers eight consecutive real channel IDs, from (nXwjID-1)*8
                // inclusive to nXwjID*8 exclusive: nXwjID 1 selects RealChlID 0 to 7, nXwjID 3
                // selects 16 to 23. Entries whose ChlType equals the int.MaxValue value are left
                // out, as in the other _listChl scans here.
                listRetTable = (from table in _listChl
                                where
                                 table.DevType == devType &&
                                 table.DevID == sDevID &&
                                 table.RealChlID >= (nXwjID - 1) * 8 &&
                                 table.RealChlID < nXwjID * 8 &&
                                 table.ChlType != (ChlType.type)int.MaxValue
                                select table).ToList();
            }
            catch (InvalidOperationException) { }
            catch (Exception e)
            {
                LogErr(string.Format("查找下位机异常:{0}", e.ToString()));
            }

            return listRetTable;
        }
        // 查找下位机
        public List<Channel> LookForChlsByAuxXwjID(DevType.type devType, ushort sDevID, int nXwjID)
        {
            List<Channel> listRetTable = new List<Channel>();
            try
            {
                // Starts from the channels returned by the two-argument LookForChls overload and
                // uses the same eight-per-XwjID range as LookForChlsByXwjID. The difference is
                // that it tests the RealChlID of each auxiliary channel instead of the main
                // channel.
                List<Channel> listChl = LookForChls(devType, sDevID);
                foreach (var chl in listChl)
                {
                    foreach (var auxChl in chl.ListAuxChl)
                    {
                        if (auxChl.RealChlID >= (nXwjID - 1) * 8 && auxChl.RealChlID < nXwjID * 8)
                        {
                            // A channel is added as soon as any one of its auxiliary channels
                            // falls in the range. The break stops further aux checks, so the
                            // channel is never added twice.
                            listRetTable.Add(chl);
                            break;
                        }
                    }
                }
            }
            catch (InvalidOperationException) { }
            catch (Exception e)
            {
                LogErr(string.Format("查找辅助通道下位机异常:{0}", e.ToString()));
            }

            return listRetTable;
        }
        // 查找选中的通道 
        public List<Channel> LookForSelectedChl()
        {
            List<Channel> listRetTable = new List<Channel>();

            try
            {
                // Selection is read from each cached channel's IsSelect flag. The result is a new
                // list, so adding to or removing from it does not change _listChl.
                listRetTable = (from table in _listChl
                                where
                                 table.IsSelect == true &&
                                 table.ChlType != (ChlType.type)int.MaxValue
                                select table).ToList();
            }
            catch (InvalidOperationException) { }
            catch (Exception e)
            {
                LogErr(string.Format("查找选中通道异常:{0}", e.ToString()));
            }

            return listRetTable;
        }
        // 查找鼠标所在通道 
        public Channel LookForMouseInChl()
        {
            try
            {
                // If several channels report IsMouseIn, only the first in _listChl order is
                // returned. When none match, the method falls through to null.
                List<Channel> listTable = (from table in _listChl
                                           where
                                            table.IsMouseIn == true &&
                                            table.ChlType != (ChlType.type)int.MaxValue
                                           select table).ToList();
                if (listTable.Count > 0)
                {
                    return listTable[0];
                }
            }
            catch (InvalidOperationException) { }
            catch (Exception e)
            {
                LogErr(string.Format("查找鼠标所在通道异常:{0}", e.ToString()));
            }
            return null;
        }
        // 查找
        public AuxChl LookForAuxChl(DevType.type devType, ushort sDevID, byte btUnitID, int nChlID, int nAuxID, ChlType.type chlType = default(ChlType.type), uint nTypeID = 0)
        {
            try
            {
                // The owning channel is resolved first. Without it there is no aux dictionary to
                // search, so null is returned.
                Channel ch = LookForChl(devType, sDevID, btUnitID, nChlID);
                if (ch == null)
                {
                    return null;
                }
                if (DevType.IsPlus(devType))
                {
                    // Plus devices key their aux channels by aux ID, channel type and type ID
                    // joined with hyphens, using chlType's string form, so nAuxID 3 with nTypeID 5
                    // gives "3-<chlType>-5". Calls that rely on the default chlType and nTypeID
                    // therefore only match entries stored under those same default values.
                    string sKey = string.Format("{0}-{1}-{2}", nAuxID, chlType, nTypeID);
                    if (ch.DicAuxChlPlus.ContainsKey(sKey))
                    {
                        return ch.DicAuxChlPlus[sKey];
                    }
                }
                else
                {
                    // Non-Plus devices key aux channels by aux ID alone, so chlType and nTypeID
                    // play no part on this path.
                    if (ch.DicAuxChl.ContainsKey(nAuxID))
                    {
                        return ch.DicAuxChl[nAuxID];
                    }
                }
            }
            catch (InvalidOperationException) { }
            catch (Exception e)
            {
                LogErr(string.Format("查找辅助通道异常:{0}", e.ToString()));
            }

            // A missing key on either path, or a swallowed exception, ends here with null.
            return null;
        }
        // 查找 
        public VirtualAuxChl LookForVirtualAuxChl(DevType.type devType, ushort sDevID, byte btUnitID, int nChlID, int nAuxID)
        {
            try
            {
                Channel chl = LookForChl(devType, sDevID, btUnitID, nChlID);
                if (chl == null)
                {
                    return null;
                }
                // If several entries share the requested AuxID, only the first is returned.
                List<VirtualAuxChl> listTable = (from table in chl.ListVirtualAuxChl
                                                 where table.AuxID == nAuxID
                                                 select table).ToList();
                if (listTable.Count > 0)
                {
                    return listTable[0];
                }
                // On a miss, the channel is flagged with bRequery and a new virtual aux entry
                // carrying the full address is appended. The next call for the same AuxID then
                // finds and returns this object instead of creating another.
                chl.bRequery = true;
                VirtualAuxChl auxChl = new VirtualAuxChl();
                auxChl.AuxID = nAuxID;
                auxChl.DevType = devType;
                auxChl.DevID = sDevID;
                auxChl.UnitID = btUnitID;
                auxChl.ChlID = nChlID;
                chl.ListVirtualAuxChl.Add(auxChl);
                return auxChl;
            }
            catch (InvalidOperationException) { }
            catch (Exception e)
            {
                LogErr(string.Format("LookForVirtualAuxChl() Exception:{0}", e.ToString()));
            }
            return null;
        }

        // 查找 
        public CLabVirtualAuxChl LookForCLabVirtualAuxChl(DevType.type devType, ushort sDevID, byte btUnitID, int nChlID, int nAuxID)
        {
            try
            {
                Channel chl = LookForChl(devType, sDevID, btUnitID, nChlID);
                if (chl == null)
                {
                    return null;
                }
                // This follows the same find-or-create flow as LookForVirtualAuxChl, but against
                // the channel's ListCLabVirtualAuxChl.
                List<CLabVirtualAuxChl> listTable = (from table in chl.ListCLabVirtualAuxChl
                                                 where table.AuxID == nAuxID
                                                 select table).ToList();
                if (listTable.Count > 0)
                {
                    return listTable[0];
                }
                // bRequery is set only when an entry had to be created, not when an existing one
                // was found.
                chl.bRequery = true;
                CLabVirtualAuxChl auxChl = new CLabVirtualAuxChl();
                auxChl.AuxID = nAuxID;
                auxChl.DevType = devType;
                auxChl.DevID = sDevID;
                auxChl.UnitID = btUnitID;
                auxChl.ChlID = nChlID;
                chl.ListCLabVirtualAuxChl.Add(auxChl);
                return auxChl;
            }
            catch (InvalidOperationException) { }
            catch (Exception e)
            {
                LogErr(string.Format("LookForCLabVirtualAuxChl() Exception:{0}", e.ToString()));
            }
            return null;
        }


        #endregion
        #region 拆分
        // 声明 
        private List<List<Channel>> SplitByDevType(List<Channel> listChl)
        {

            List<List<Channel>> listChlGroupByDevType = new List<List<Channel>>();
            try
            {
                // GroupBy keeps the order in which each DevType first appears in listChl, and
                // channels inside a group keep their original order.
                var querygroup = from table in listChl
                                 group table by table.DevType into newtable
                                 select newtable;
                foreach (var row in querygroup)
                {
                    listChlGroupByDevType.Add(row.ToList<Channel>());
                }
            }
            catch (Exception e)
            {
                LogErr(string.Format("拆分设备类型异常:{0}", e.ToString()));
            }
            return listChlGroupByDevType;
        }
        // 声明 
        private List<List<Channel>> SplitByDev(List<Channel> listChl)
        {
            // Grouping by type before DevID keeps two devices that share a DevID but differ in
            // type in separate groups. Each inner list therefore holds the channels of one device.
            List<List<Channel>> listChlGroupByDevType = SplitByDevType(listChl);
            List<List<Channel>> listChlGroupByDev = new List<List<Channel>>();
            try
            {
                foreach (List<Channel> curListChl in listChlGroupByDevType)
                {
                    var querygroup = from table in curListChl
                                     group table by table.DevID into newtable
                                     select newtable;
                    foreach (var row in querygroup)
                    {
                        listChlGroupByDev.Add(row.ToList<Channel>());
                    }
                }
            }
            catch (Exception e)
            {
                LogErr(string.Format("拆分设备号异常:{0}", e.ToString()));
            }
            return listChlGroupByDev;
        }
        // 声明 
        private List<List<Channel>> SplitByUnit(List<Channel> listChl)
        {
            List<List<Channel>> listChlGroupByUnit = new List<List<Channel>>();
            try
            {
                // Groups by UnitID only, without regard to device type or ID, so channels from
                // different devices that share a UnitID land in the same group.
                var querygroup = from table in listChl
                                 group table by table.UnitID into newtable
                                 select newtable;
                foreach (var row in querygroup)
                {
                    listChlGroupByUnit.Add(row.ToList<Channel>());
                }
            }
            catch (Exception e)
            {
                LogErr(string.Format("拆分单元号异常:{0}", e.ToString()));
            }
            return listChlGroupByUnit;
        }
        #endregion
        #region 单元数据
        // 声明 
        private ulong GetStopChl(List<Channel> listChl, bool bAllowStopWhenPause)
        {
            // Each qualifying channel sets bit ChlID-1 of the mask, so ChlIDs 1 to 64 each get
            // their own bit; ChlIDs 1 and 3 give 0b101, which is 5. bAllowStopWhenPause goes
            // straight to WorkType.AllowStop together with each channel's WorkTypee. Online state
            // is not checked for stop.
            ulong ulongShift = 1;
            ulong uiStopChl = 0;

            try
            {
                foreach (Channel chl in (from table in listChl
                                         where WorkType.AllowStop(table.WorkTypee, bAllowStopWhenPause)
                                         select table))
                {
                    uiStopChl |= ulongShift << (chl.ChlID - 1);
                }
            }
            catch (Exception e)
            {
                LogErr(string.Format("获取停止通道异常:{0}", e.ToString()));
            }
            return uiStopChl;
        }
        // 声明 
        private ulong GetJumpChl(List<Channel> listChl)
        {
            ulong ulongShift = 1;
            ulong uiJumpChl = 0;
            try
            {
                // Unlike the stop mask, a channel must also be online, have IsAuxOnline true and
                // have IsCaling false, on top of WorkType.AllowJump accepting its work type.
                foreach (Channel chl in (from table in listChl
                                         where WorkType.AllowJump(table.WorkTypee) && table.IsOnline == true && table.IsAuxOnline == true && table.IsCaling == false
                                         select table))
                {
                    uiJumpChl |= ulongShift << (chl.ChlID - 1);
                }
            }
            catch (Exception e)
            {
                LogErr(string.Format("获取跳转通道异常:{0}", e.ToString()));
            }
            return uiJumpChl;
        }
        // 声明 
        private ulong GetContinueChl(List<Channel> listChl)
        {
            ulong ulongShift = 1;
            ulong uiContinueChl = 0;

            try
            {
                // Same filter as the jump mask, with WorkType.AllowContinue deciding by work type.
                foreach (Channel chl in (from table in listChl
                                         where WorkType.AllowContinue(table.WorkTypee) && table.IsOnline == true && table.IsAuxOnline == true && table.IsCaling == false
                                         select table))
                {
                    uiContinueChl |= ulongShift << (chl.ChlID - 1);
                }
            }
            catch (Exception e)
            {
                LogErr(string.Format("获取接续通道异常:{0}", e.ToString()));
            }
            return uiContinueChl;
        }
        // 声明 
        private ulong GetResetChlStatusChl(List<Channel> listChl, bool bAllow)
        {
            ulong ulongShift = 1;
            ulong uiResetChl = 0;
            try
            {
                // Online state is not checked. Only WorkType.AllowResetStatusChlStep, given the
                // channel's work type and bAllow, decides whether a bit is set.
                foreach (Channel chl in (from table in listChl
                                         where WorkType.AllowResetStatusChlStep(table.WorkTypee, bAllow)
                                         select table))
                {
                    uiResetChl |= ulongShift << (chl.ChlID - 1);
                }
            }
            catch (Exception e)
            {
                LogErr(string.Format("获取重置工步通道异常:{0}", e.ToString()));
            }
            return uiResetChl;
        }
        // 声明 
        private ulong GetStartChl(List<Channel> listChl, bool bCheckWorkType = true)
        {
            ulong ulongShift = 1;
            ulong uiStartChl = 0;

            try
            {
                // With bCheckWorkType false, every channel in the list gets its bit, skipping the
                // work-type, online and IsCaling checks; ChlIDs 2 and 4 give 0b1010, which is 10.
                if (bCheckWorkType)
                {
                    foreach (Channel chl in (from table in listChl
                                             where WorkType.AllowStart(table.WorkTypee) && table.IsOnline == true && table.IsAuxOnline == true && table.IsCaling == false
                                             select table))
                    {
                        uiStartChl |= ulongShift << (chl.ChlID - 1);
                    }
                }
                else
                {
                    foreach (Channel ch in listChl)
                    {
                        uiStartChl |= ulongShift << (ch.ChlID - 1);
                    }
                }
            }
            catch (Exception e)
            {
                LogErr(string.Format("获取启动通道异常:{0}", e.ToString()));
            }

            return uiStartChl;
        }
        // 声明 
        private ulong GetModifyChl(List<Channel> listChl)
        {
            ulong ulongShift = 1;
            ulong uiModifyChl = 0;

            try
            {
                // Every channel in the list gets its bit, with no filtering at all.
                foreach (Channel ch in listChl)
                {
                    uiModifyChl |= ulongShift << (ch.ChlID - 1);
                }
            }
            catch (Exception e)
            {
                LogErr(string.Format("获取迁移通道异常:{0}", e.ToString()));
            }

            return uiModifyChl;
        }
        // 声明 
        private ulong GetLightChl(List<Channel> listChl, bool bLight, bool bCompareOld)
        {
            ulong ulongShift = 1;
            ulong uiCurLightChl = 0;
            ulong uiOldLightChl = 0;
            try
            {
                // An empty list returns 0 at once, which also keeps the listChl[0] lookup further
                // down from running on an empty list.
                if (listChl.Count == 0)
                {
                    return 0;
                }
                // Online channels that WorkType.AllowLight accepts form the current mask. As a
                // side effect, each of them has IsLighted set to bLight.
                List<Channel> listCurLightChl = (from table in listChl
                                                 where WorkType.AllowLight(table.WorkTypee) && table.IsOnline == true
                                                 select table).ToList();
                foreach (Channel chl in listCurLightChl)
                {
                    uiCurLightChl |= ulongShift << (chl.ChlID - 1);
                    if (bLight)
                    {
                        chl.IsLighted = true;
                    }
                    else
                    {
                        chl.IsLighted = false;
                    }
                }
                if (bCompareOld)
                {
                    // The previous state is read from all channels in the unit of the first list
                    // entry, so listChl is treated as one unit's channels. Any channel there with
                    // IsLighted true sets its bit in the old mask.
                    foreach (Channel ch in LookForChls(listChl[0].DevType, listChl[0].DevID, listChl[0].UnitID))
                    {
                        if (ch.IsLighted)
                        {
                            uiOldLightChl |= ulongShift << (ch.ChlID - 1);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogErr(string.Format("获取点灯通道异常:{0}", e.ToString()));
            }

            // With a current mask of 0b0011 and an old mask of 0b0110, lighting returns the union
            // 0b0111, and unlighting returns old minus current, 0b0100. Without bCompareOld only
            // the current mask is returned. These returns also run after a caught exception, using
            // whatever masks were built by then.
            if (bCompareOld)
            {
                if (bLight)
                {
                    return uiCurLightChl | uiOldLightChl;
                }
                else
                {
                    return (~uiCurLightChl) & uiOldLightChl;
                }
            }
            else
            {
                return uiCurLightChl;
            }
        }
        // 声明 
        private void AddCombID(int nDevID)
        {
            try
            {
                // An empty mapping list is created only when none exists, so a mapping already
                // loaded for nDevID is left untouched.
                if (!_dicCombMap.ContainsKey(nDevID))
                {
                    _dicCombMap[nDevID] = new List<CombMap>();
                }
            }
            catch (Exception e)
            {
                LogErr(string.Format("添加超级映射异常:{0}", e.ToString()));
            }
        }
        // 查找
        public List<CombMap> LookForCombMap(int nDevID)
        {
            try
            {
                // A hit returns the stored list itself, so changes to it change _dicCombMap. A
                // miss returns a new empty list that is not stored.
                if (_dicCombMap.ContainsKey(nDevID))
                {
                    return _dicCombMap[nDevID];
                }
            }
            catch (Exception e)
            {
                LogErr(string.Format("查找超级映射异常:{0}", e.ToString()));
            }
            return new List<CombMap>();
        }
        // 声明 
        private void SetCombMap(int nDevID, List<CombMap> listCombMap)
        {
            try
            {
                // Replaces any existing mapping list for nDevID with the given list object.
                _dicCombMap[nDevID] = listCombMap;
            }
            catch (Exception e)
            {
                LogErr(string.Format("设置超级映射异常:{0}", e.ToString()));
            }
        }
        // 查找 
        public List<int> LookForCombDevIDByRealDevID(byte btDevType, ushort sDevID)
        {
            List<int> listCombDevID = new List<int>();
            try
            {
                // Scans every combined device and keeps the IDs whose mapping references the given
                // real device, so one real device can yield several combined IDs.
                foreach (var keyValue in _dicCombMap)
                {
                    if (IsCombMapContains(keyValue.Key, btDevType, sDevID))
                    {
                        listCombDevID.Add(keyValue.Key);
                    }
                }
            }
            catch (Exception e)
            {
                LogErr(string.Format("LookForCombDevIDByRealDevID:{0}", e.ToString()));
            }
            return listCombDevID;
        }
        //获取超级通道包含实际单位
        public bool IsCombMapContains(int nCombDevID, byte btRealDevType, int nRealDevID)
        {
            // True if at least one mapping entry names this real device type and ID. An unknown
            // nCombDevID yields an empty list and therefore false.
            if ((from table in LookForCombMap(nCombDevID)
                 where table.DevType == btRealDevType && table.RealDevID == nRealDevID
                 select table).Count() > 0)
            {
                return true;
            }
            return false;
        }
        // 声明
        private Channel GetNullRealChl(CombMap combMap)
        {
            // The placeholder carries the mapping's real address and combined numbering, with
            // IsOnline false, and takes SvrIP from this client.
            return new Channel
            {
                SvrIP = SvrIP,
                DevType = (DevType.type)combMap.DevType,
                DevID = (ushort)combMap.RealDevID,
                UnitID = combMap.RealUnitID,
                ChlID = combMap.RealChlID,
                IsOnline = false,
                CombUnitID = combMap.CombUnitID,
                CombChlID = combMap.CombChlID,
            };
        }
        #endregion
        #region 集合
        // 查找特定IP集合中设备 
        public static Device LookForAdapterZwj(Dictionary<string, Client> dicClient, string strZwj)
        {
            try
            {
                // Static helper over several clients. It returns the first device found, in the
                // dictionary's enumeration order, and null for a null or empty dictionary. It logs
                // through LogFile because there is no instance to call LogErr on.
                if (dicClient == null || dicClient.Count <= 0)
                {
                    return null;
                }

                foreach (var enumItem in dicClient)
                {
                    Device curDev = enumItem.Value.LookForAdapterZwj(strZwj);
                    if (curDev != null)
                    {
                        return curDev;
                    }
                }
                return null;
            }
            catch (Exception e)
            {
                LogFile.LogErr(string.Format("查找设备异常:{0}", e.ToString()));
            }
            return null;
        }
        #endregion
        /// <summary>
        /// Instance lookup that the static overload calls for each client. A null _dicAdapterZwj or
        /// an unknown key gives null.
        /// </summary>
        public Device LookForAdapterZwj(string strZwj)
        {
            try
            {
                if (_dicAdapterZwj != null && _dicAdapterZwj.ContainsKey(strZwj))
                {
                    return _dicAdapterZwj[strZwj];
                }
                return null;
            }
            catch (Exception e)
            {
                LogErr(string.Format("查找设备异常:{0}", e.ToString()));
                return null;
            }
        }

        public List<Device> LookForAllConnectZwj(string strZwjIP)
        {
            // Collects online devices whose AdapterType is ZWJ and whose AdapterZwjIp equals
            // strZwjIP. If an exception occurs during the scan, it is logged and the devices
            // gathered so far are returned.
            List<Device> listDev = new List<Device>();
            try
            {
                if (_dicDev == null)
                {
                    return listDev;
                }

                foreach (var enumItem in _dicDev)
                {
                    if (enumItem.Value.IsOnline && enumItem.Value.AdapterType == DevType.AdapterTypes.ZWJ && enumItem.Value.AdapterZwjIp.Equals(strZwjIP))
                    {
                        listDev.Add(enumItem.Value);
                    }
                }
                return listDev;
            }
            catch (Exception ex)
            {
                LogErr(ex.ToString());
                return listDev;
            }
        }
        #region 针床
        private void OnBonStatus78(List<byte> data)
        {
            PacketBonStatus78 packet = new PacketBonStatus78();
            // A negative result from Decode means the frame could not be parsed, so it is logged
            // and dropped.
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("BTS78针床数据解包失败"));
                return;
            }
            // The device is found by the type and ID carried in the packet, and an unknown device
            // is ignored. Unlike the 81 and PLC handlers, this one does not forward the packet to
            // the parent.
            Device dev = LookForDev((DevType.type)packet.DevType, packet.DevID);
            if (dev != null)
            {
                dev.SetPlcStatus200Ah(packet.BonStatus,
                    packet.Pressure1, packet.Pressure2, packet.Pressure3,
                    packet.Pressure4, packet.Pressure5, packet.Pressure6, packet.Param);
            }
        }

        private void OnBonStatus81(List<byte> data)
        {
            PacketProtoResp packet = new PacketProtoResp(0, null);
            // ParseProto is attached before Decode so the payload can be parsed as
            // ProtocBonStatus81, which is why Proto can be cast to that type afterwards.
            packet.ParseProto += ProtocBonStatus81.ParseFrom;
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("压床数据解包失败"));
                return;
            }
            ProtocBonStatus81 proto = (ProtocBonStatus81)packet.Proto;
            Device dev = LookForDev((DevType.type)packet.DevType, packet.DevID);
            if (dev != null)
            {
                // BonType 0 is mapped to BAT_PLATFORM, and any other value is cast directly to
                // Device.PlcType.
                if (proto.BonType == 0)
                {
                    dev.PlcTypee = Device.PlcType.BAT_PLATFORM;
                }
                else
                {
                    dev.PlcTypee = (Device.PlcType)proto.BonType;
                }
                dev.PlcStatusN2.Status = (ulong)proto.BonStatus;
                // The four positive pressures fill CtrlType, and the four negative pressures fill
                // Press after a cast to short. Both arrays, like FireTemp, must hold at least four
                // entries.
                dev.PlcStatusN2.CtrlType[0] = proto.PositivePressure1;
                dev.PlcStatusN2.CtrlType[1] = proto.PositivePressure2;
                dev.PlcStatusN2.CtrlType[2] = proto.PositivePressure3;
                dev.PlcStatusN2.CtrlType[3] = proto.PositivePressure4;
                dev.PlcStatusN2.Press[0] = (short)proto.NegativePressure1;
                dev.PlcStatusN2.Press[1] = (short)proto.NegativePressure2;
                dev.PlcStatusN2.Press[2] = (short)proto.NegativePressure3;
                dev.PlcStatusN2.Press[3] = (short)proto.NegativePressure4;
                dev.PlcStatusN2.FireTemp[0] = proto.FireAlarmTemp1;
                dev.PlcStatusN2.FireTemp[1] = proto.FireAlarmTemp2;
                dev.PlcStatusN2.FireTemp[2] = proto.FireAlarmTemp3;
                dev.PlcStatusN2.FireTemp[3] = proto.FireAlarmTemp4;
            }
            // The packet is forwarded to the parent as RecPlcData even when no device matched.
            this.SendMsgToParent(null, packet, NetEvent.type.RecPlcData, null, null, null, null, null);
        }
        #endregion
        #region PLC
        private void OnPlcStatus(List<byte> data)
        {
            // Clients of version VER_4098 ignore PLC status frames entirely: nothing is decoded,
            // stored or forwarded.
            if (this.Version == Common.Version.ClientVersion.VER_4098)
            {
                return;
            }
            PacketProtoResp packetProto = new PacketProtoResp(0, null);
            packetProto.ParseProto += ProtocPLCStatus.ParseFrom;
            if (packetProto.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("PLC数据解包失败"));
                return;
            }
            ProtocPLCStatus proto = (ProtocPLCStatus)packetProto.Proto;
            Device dev = LookForDev((DevType.type)packetProto.DevType, packetProto.DevID);
            if (dev != null)
            {
                #region PLC状态
                // Every setter runs on every frame, regardless of the PLC type just set, so each
                // of the Device's PLC blocks is refreshed from the same proto.
                dev.PlcTypee = (Device.PlcType)proto.PLCDeviceType;
                SetPlcStatus112(dev, proto);
                SetPlcStatusMiniCell(dev, proto);
                SetPlcStatus10PPM(dev, proto);
                SetPlcStatusM2AU(dev, proto);
                SetPlcStatusM2AU_Plus(dev, proto);
                SetPlcStatus3PT(dev, proto);
                SetPlcStatusTFE(dev, proto);
                SetPlcStatusJN(dev, proto);
                SetPlcStatusShortingM(dev, proto);
                SetPlcStatusMTW(dev, proto);
                // PLCStatus432List is copied into a new array, and ConnectStatus is cast to
                // ConnectType.
                dev.PlcTSC432.PlcStatuss = proto.PLCStatus432List.ToArray();
                dev.PlcTSC432.ConnectStatus = (Device.PlcBase.ConnectType)proto.ConnectStatus;
                #endregion
            }
            // Forwarded to the parent as RecPlcData whether or not the device was found.
            this.SendMsgToParent(null, packetProto, NetEvent.type.RecPlcData, null, null, null, null, null);
        }

        private void SetPlcStatus112(Device dev, ProtocPLCStatus proto)
        {
            //112 PLC状态
            for (int i = 0; i < Math.Min(16, proto.PLCStatusCount); i++)
            {
                // Math.Min caps the copy at 16 entries and at the count received, so a shorter
                // list leaves the remaining slots with their previous values. With 10 entries,
                // only slots 0 to 9 are updated.
                dev.PlcStatuss.PlcStatuss[i] = (ushort)proto.PLCStatusList[i];
            }
            for (int i = 0; i < Math.Min(16, proto.BarcodeComeFromCount); i++)
            {
                // Barcode source indexes follow the same 16-entry cap and keep older values beyond
                // the received count.
                dev.PlcStatuss.BarcodeIndex[i] = (ushort)proto.BarcodeComeFromList[i];
            }
            // The remaining fields are single values narrowed to ushort. From Param1 onward, the
            // proto's generic Param1 to Param11 are mapped in order onto named status fields.
            dev.PlcStatuss.FixtureShield = (ushort)proto.FixtureScreen;
            dev.PlcStatuss.FixtureTemp = (ushort)proto.FixtureTemp;
            dev.PlcStatuss.PressureChange = (ushort)proto.PressureChange;
            dev.PlcStatuss.StepFinish = (ushort)proto.StepFinish;
            dev.PlcStatuss.Material2 = (ushort)proto.WithOrWithoutBattery2;
            dev.PlcStatuss.Move1_2 = (ushort)proto.Move12;
            dev.PlcStatuss.IcOrAg = (ushort)proto.IcOrAg;
            dev.PlcStatuss.Move2_2 = (ushort)proto.Move22;
            dev.PlcStatuss.AllNg = (ushort)proto.AllNG;
            dev.PlcStatuss.BarcodeInvalid = (ushort)proto.BarcodeValid;
            dev.PlcStatuss.PreFinish = (ushort)proto.CapFinish;
            dev.PlcStatuss.PreChl5VErr = (ushort)proto.Chl5VErr;
            dev.PlcStatuss.PrePressErr = (ushort)proto.PressureErr;
            dev.PlcStatuss.PreTempHeatingSwitch = (ushort)proto.TempHeatingSwitch;
            dev.PlcStatuss.Polarity = (ushort)proto.Polarity;
            //32 PLC状态
            dev.PlcStatuss.Auto = (ushort)proto.Param1;
            dev.PlcStatuss.CheckStart = (ushort)proto.Param2;
            dev.PlcStatuss.CheckResult = (ushort)proto.Param3;
            dev.PlcStatuss.CheckRuning = (ushort)proto.Param4;
            dev.PlcStatuss.BarcodeBind = (ushort)proto.Param5;
            dev.PlcStatuss.EmeStop = (ushort)proto.Param6;
            dev.PlcStatuss.ReqPause = (ushort)proto.Param7;
            dev.PlcStatuss.BindFinish = (ushort)proto.Param8;
            dev.PlcStatuss.PolarityErr = (ushort)proto.Param9;
            dev.PlcStatuss.PauseFinish = (ushort)proto.Param10;
            dev.PlcStatuss.OnOffTest = (ushort)proto.Param11;
        }
        #endregion
    }
}
