/*
 * Copies PLC status carried in a ProtocPLCStatus message into the matching PLC model on a Device,
 * with one method per PLC family, and sends formation-result, tray-placement and press-bed
 * open/close commands back to the PLC side. Each Set method reads only its own sub-message and is
 * skipped when that sub-message is absent, except SetPlcStatusMTW, which has no such guard. For
 * Plus device types the send methods go through SendBedCtrl80 or SendResult80. For other types
 * they build a ProtocPLCFormationResult command and pass it to SaveCmd. OnRespFormationResult
 * decodes the server's reply, asks SendNextCmd for the matching command, and reports the jig and
 * PLC type of that command to the parent.
 */
namespace Network
{
    using BTSCS;
    using Common;
    using Google.ProtocolBuffers;
    using Log;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Runtime.CompilerServices;

    public partial class Client : OnLineEx, IClient
    {
        /// <summary>
        /// Updates the mini-cell PLC model in place. All destination lists are written by index
        /// only, never grown, so each must already hold at least 16 entries, and ListStatus at
        /// least 158.
        /// </summary>
        private void SetPlcStatusMiniCell(Device dev, ProtocPLCStatus proto)
        {
            if (proto.HasPLCStatusMiniCell)
            {
                dev.PlcMiniCellStatus.ConnectStatus = (Device.PlcBase.ConnectType) proto.PLCStatusMiniCell.ConnectStatus;
                // Each of the first four pressure lists copies at most 16 (0x10) entries. When the
                // message carries fewer, the remaining slots keep their previous values.
                for (int i = 0; i < Math.Min(0x10, proto.PLCStatusMiniCell.PressureCount); i++)
                {
                    dev.PlcMiniCellStatus.ListPressure[i] = (short) proto.PLCStatusMiniCell.PressureList[i];
                }
                for (int i = 0; i < Math.Min(0x10, proto.PLCStatusMiniCell.PressSetting1Count); i++)
                {
                    dev.PlcMiniCellStatus.ListPressSetting1[i] = (short) proto.PLCStatusMiniCell.PressSetting1List[i];
                }
                for (int i = 0; i < Math.Min(0x10, proto.PLCStatusMiniCell.PressSetting2Count); i++)
                {
                    dev.PlcMiniCellStatus.ListPressSetting2[i] = (short) proto.PLCStatusMiniCell.PressSetting2List[i];
                }
                for (int i = 0; i < Math.Min(0x10, proto.PLCStatusMiniCell.PressSetting3Count); i++)
                {
                    dev.PlcMiniCellStatus.ListPressSetting3[i] = (short) proto.PLCStatusMiniCell.PressSetting3List[i];
                }
                // Status entries 43..58 (0x2b..0x3a) are shifted down to slots 0..15 of
                // ListPressSetting4. For example, with StatusCount 50, entries 43..49 fill slots
                // 0..6 and slots 7..15 are left as they were.
                for (int i = 0x2b; i < Math.Min(0x3b, proto.PLCStatusMiniCell.StatusCount); i++)
                {
                    dev.PlcMiniCellStatus.ListPressSetting4[i - 0x2b] = (short) proto.PLCStatusMiniCell.StatusList[i];
                }
                // Status entries 59..74 (0x3b..0x4a) become slots 0..15 of ListPressSetting5.
                for (int i = 0x3b; i < Math.Min(0x4b, proto.PLCStatusMiniCell.StatusCount); i++)
                {
                    dev.PlcMiniCellStatus.ListPressSetting5[i - 0x3b] = (short) proto.PLCStatusMiniCell.StatusList[i];
                }
                // Status entries 75..90 (0x4b..0x5a) become slots 0..15 of ListPressSetting6.
                for (int i = 0x4b; i < Math.Min(0x5b, proto.PLCStatusMiniCell.StatusCount); i++)
                {
                    dev.PlcMiniCellStatus.ListPressSetting6[i - 0x4b] = (short) proto.PLCStatusMiniCell.StatusList[i];
                }
                // The raw status block is also copied whole, up to 158 (0x9e) entries. The ranges
                // above are therefore copied twice, once into their own lists and once here at
                // their original index. Each value is cast to short, so only its low 16 bits are
                // kept.
                for (int i = 0; i < Math.Min(0x9e, proto.PLCStatusMiniCell.StatusCount); i++)
                {
                    dev.PlcMiniCellStatus.ListStatus[i] = (short) proto.PLCStatusMiniCell.StatusList[i];
                }
            }
        }

        /// <summary>
        /// Merges hot and cool status into the 10PPM model. The device lists grow to match the
        /// message but never shrink, so if the message carries fewer entries than the list, the
        /// trailing entries keep stale values.
        /// </summary>
        private void SetPlcStatus10PPM(Device dev, ProtocPLCStatus proto)
        {
            if (proto.HasPLCStatus10PPM)
            {
                dev.Plc10PPMStatus.ConnectStatus = (Device.PlcBase.ConnectType) proto.PLCStatus10PPM.ConnectStatus;
                for (int i = 0; i < proto.PLCStatus10PPM.HotStatusCount; i++)
                {
                    // If the list is shorter than the message, the value is appended; otherwise it
                    // overwrites slot i. Because i only ever increases by one, each append lands
                    // exactly at index i.
                    if (dev.Plc10PPMStatus.ListHotStatus.Count <= i)
                    {
                        dev.Plc10PPMStatus.ListHotStatus.Add(proto.PLCStatus10PPM.HotStatusList[i]);
                    }
                    else
                    {
                        dev.Plc10PPMStatus.ListHotStatus[i] = proto.PLCStatus10PPM.HotStatusList[i];
                    }
                }
                for (int j = 0; j < proto.PLCStatus10PPM.CoolStatusCount; j++)
                {
                    if (dev.Plc10PPMStatus.ListCoolStatus.Count <= j)
                    {
                        // A new cool item is created only when the list is too short; an existing
                        // item is reused and all seven fields are overwritten below.
                        dev.Plc10PPMStatus.ListCoolStatus.Add(new Device.Plc10PPMCool());
                    }
                    dev.Plc10PPMStatus.ListCoolStatus[j].Status = proto.PLCStatus10PPM.CoolStatusList[j].Status;
                    dev.Plc10PPMStatus.ListCoolStatus[j].TempIn = proto.PLCStatus10PPM.CoolStatusList[j].TempIn;
                    dev.Plc10PPMStatus.ListCoolStatus[j].TempOut1 = proto.PLCStatus10PPM.CoolStatusList[j].TempOut1;
                    dev.Plc10PPMStatus.ListCoolStatus[j].TempOut2 = proto.PLCStatus10PPM.CoolStatusList[j].TempOut2;
                    dev.Plc10PPMStatus.ListCoolStatus[j].Press = proto.PLCStatus10PPM.CoolStatusList[j].Press;
                    dev.Plc10PPMStatus.ListCoolStatus[j].PressSet = proto.PLCStatus10PPM.CoolStatusList[j].PressSet;
                    dev.Plc10PPMStatus.ListCoolStatus[j].ComeFrom = proto.PLCStatus10PPM.CoolStatusList[j].ComeFrom;
                }
            }
        }

        /// <summary>
        /// Merges the M2AU status into the device model. It uses the same grow-but-never-shrink
        /// pattern for hot status, barcodes, cool status with its temperatures, and battery
        /// locations.
        /// </summary>
        private void SetPlcStatusM2AU(Device dev, ProtocPLCStatus proto)
        {
            if (proto.HasPLCStatusM2AU)
            {
                dev.PlcM2AUStatus.ConnectStatus = (Device.PlcBase.ConnectType) proto.PLCStatusM2AU.ConnectStatus;
                for (int i = 0; i < proto.PLCStatusM2AU.HotStatusCount; i++)
                {
                    if (dev.PlcM2AUStatus.ListHotStatus.Count <= i)
                    {
                        dev.PlcM2AUStatus.ListHotStatus.Add(proto.PLCStatusM2AU.HotStatusList[i]);
                    }
                    else
                    {
                        dev.PlcM2AUStatus.ListHotStatus[i] = proto.PLCStatusM2AU.HotStatusList[i];
                    }
                }
                // Barcodes arrive as one group per BarcodeInfo entry. Group j maps to inner list
                // j, which is created empty on first use and then filled or overwritten entry by
                // entry.
                for (int j = 0; j < proto.PLCStatusM2AU.BarcodeInfoCount; j++)
                {
                    if (dev.PlcM2AUStatus.ListBarcode.Count <= j)
                    {
                        dev.PlcM2AUStatus.ListBarcode.Add(new List<string>());
                    }
                    for (int k = 0; k < proto.PLCStatusM2AU.BarcodeInfoList[j].BarcodeCount; k++)
                    {
                        if (dev.PlcM2AUStatus.ListBarcode[j].Count <= k)
                        {
                            dev.PlcM2AUStatus.ListBarcode[j].Add(proto.PLCStatusM2AU.BarcodeInfoList[j].BarcodeList[k]);
                        }
                        else
                        {
                            dev.PlcM2AUStatus.ListBarcode[j][k] = proto.PLCStatusM2AU.BarcodeInfoList[j].BarcodeList[k];
                        }
                    }
                }
                for (int j = 0; j < proto.PLCStatusM2AU.CoolStatusCount; j++)
                {
                    if (dev.PlcM2AUStatus.ListCoolStatus.Count <= j)
                    {
                        dev.PlcM2AUStatus.ListCoolStatus.Add(new Device.PlcM2AUCool());
                    }
                    dev.PlcM2AUStatus.ListCoolStatus[j].Status = proto.PLCStatusM2AU.CoolStatusList[j].Status;
                    dev.PlcM2AUStatus.ListCoolStatus[j].Press = proto.PLCStatusM2AU.CoolStatusList[j].Press;
                    dev.PlcM2AUStatus.ListCoolStatus[j].PressSet = proto.PLCStatusM2AU.CoolStatusList[j].PressSet;
                    dev.PlcM2AUStatus.ListCoolStatus[j].ComeFrom = proto.PLCStatusM2AU.CoolStatusList[j].ComeFrom;
                    // Each cool unit carries its own variable-length temperature list, merged the
                    // same way into that unit's ListTemp.
                    for (int k = 0; k < proto.PLCStatusM2AU.CoolStatusList[j].TempCount; k++)
                    {
                        if (k >= dev.PlcM2AUStatus.ListCoolStatus[j].ListTemp.Count)
                        {
                            dev.PlcM2AUStatus.ListCoolStatus[j].ListTemp.Add(proto.PLCStatusM2AU.CoolStatusList[j].TempList[k]);
                        }
                        else
                        {
                            dev.PlcM2AUStatus.ListCoolStatus[j].ListTemp[k] = proto.PLCStatusM2AU.CoolStatusList[j].TempList[k];
                        }
                    }
                }
                // Battery locations are a flat list, merged by index like the hot status.
                for (int i = 0; i < proto.PLCStatusM2AU.BatteryLocCount; i++)
                {
                    if (dev.PlcM2AUStatus.listBatteryLoc.Count <= i)
                    {
                        dev.PlcM2AUStatus.listBatteryLoc.Add(proto.PLCStatusM2AU.BatteryLocList[i]);
                    }
                    else
                    {
                        dev.PlcM2AUStatus.listBatteryLoc[i] = proto.PLCStatusM2AU.BatteryLocList[i];
                    }
                }
            }
        }

        /// <summary>
        /// Builds the Plus form of the M2AU model from the same PLCStatusM2AU sub-message. Here the
        /// parallel proto lists (hot status, barcode groups, barcode indexes, extra statuses,
        /// battery locations) are folded into one PlcM2AUHeat_Plus item per hot index. Each list is
        /// guarded by its own count, so a shorter list simply leaves the item's matching field
        /// unchanged.
        /// </summary>
        private void SetPlcStatusM2AU_Plus(Device dev, ProtocPLCStatus proto)
        {
            if (proto.HasPLCStatusM2AU)
            {
                dev.PlcM2AUStatus_Plus.ConnectStatus = (Device.PlcBase.ConnectType) proto.PLCStatusM2AU.ConnectStatus;
                // The flag only records whether the message carries a barcode index. The per-item
                // BatterySerialNumber below is filled only where HotBarcodeIndexList reaches index
                // i.
                dev.PlcM2AUStatus_Plus.IsBatterySerialNumber = proto.PLCStatusM2AU.HasBarcodeIndex;
                // HotStatusCount sets how many items are created or updated. Every other list is
                // read at i only when its own count is greater than i.
                for (int i = 0; i < proto.PLCStatusM2AU.HotStatusCount; i++)
                {
                    if (dev.PlcM2AUStatus_Plus.ListHotStatus.Count <= i)
                    {
                        dev.PlcM2AUStatus_Plus.ListHotStatus.Add(new Device.PlcM2AUHeat_Plus());
                    }
                    if (proto.PLCStatusM2AU.HotStatusList.Count > i)
                    {
                        dev.PlcM2AUStatus_Plus.ListHotStatus[i].Status = proto.PLCStatusM2AU.HotStatusList[i];
                    }
                    if (proto.PLCStatusM2AU.BarcodeInfoList.Count > i)
                    {
                        for (int j = 0; j < proto.PLCStatusM2AU.BarcodeInfoList[i].BarcodeCount; j++)
                        {
                            if (dev.PlcM2AUStatus_Plus.ListHotStatus[i].listBarcode.Count <= j)
                            {
                                // Each barcode slot is padded with an empty string before being
                                // overwritten, so the list can grow one step at a time.
                                dev.PlcM2AUStatus_Plus.ListHotStatus[i].listBarcode.Add("");
                            }
                            if (proto.PLCStatusM2AU.BarcodeInfoList[i].BarcodeList.Count > j)
                            {
                                dev.PlcM2AUStatus_Plus.ListHotStatus[i].listBarcode[j] = proto.PLCStatusM2AU.BarcodeInfoList[i].BarcodeList[j];
                            }
                        }
                    }
                    if (proto.PLCStatusM2AU.HotBarcodeIndexList.Count > i)
                    {
                        dev.PlcM2AUStatus_Plus.ListHotStatus[i].BatterySerialNumber = proto.PLCStatusM2AU.HotBarcodeIndexList[i];
                    }
                    // The inner loop reads OtherZwjHotStatusList from index 0 for every qualifying
                    // i, not from an offset tied to i. It stops at the smaller of
                    // OtherZwjHotStatusCount and OtherZwj. For example, with OtherZwj 2 and three
                    // list entries, each qualifying hot item gets entries 0 and 1.
                    if (proto.PLCStatusM2AU.OtherZwjHotStatusList.Count > i)
                    {
                        for (int j = 0; j < proto.PLCStatusM2AU.OtherZwjHotStatusCount; j++)
                        {
                            if (j < proto.PLCStatusM2AU.OtherZwj)
                            {
                                if (dev.PlcM2AUStatus_Plus.ListHotStatus[i].listStatus.Count <= j)
                                {
                                    dev.PlcM2AUStatus_Plus.ListHotStatus[i].listStatus.Add(0);
                                }
                                dev.PlcM2AUStatus_Plus.ListHotStatus[i].listStatus[j] = proto.PLCStatusM2AU.OtherZwjHotStatusList[j];
                            }
                        }
                    }
                    if (proto.PLCStatusM2AU.BatteryLocList.Count > i)
                    {
                        dev.PlcM2AUStatus_Plus.ListHotStatus[i].LocationAddress = proto.PLCStatusM2AU.BatteryLocList[i];
                    }
                }
                // Cool units are merged by index as in SetPlcStatusM2AU, plus a battery serial
                // number when CoolBarcodeIndexList reaches j.
                for (int j = 0; j < proto.PLCStatusM2AU.CoolStatusCount; j++)
                {
                    if (dev.PlcM2AUStatus_Plus.ListCoolStatus.Count <= j)
                    {
                        dev.PlcM2AUStatus_Plus.ListCoolStatus.Add(new Device.PlcM2AUCool_Plus());
                    }
                    dev.PlcM2AUStatus_Plus.ListCoolStatus[j].Status = proto.PLCStatusM2AU.CoolStatusList[j].Status;
                    dev.PlcM2AUStatus_Plus.ListCoolStatus[j].Press = proto.PLCStatusM2AU.CoolStatusList[j].Press;
                    dev.PlcM2AUStatus_Plus.ListCoolStatus[j].PressSet = proto.PLCStatusM2AU.CoolStatusList[j].PressSet;
                    dev.PlcM2AUStatus_Plus.ListCoolStatus[j].ComeFrom = proto.PLCStatusM2AU.CoolStatusList[j].ComeFrom;
                    // The temperatures are written into dev.PlcM2AUStatus.ListCoolStatus[j], so
                    // that list must already hold an entry at index j when this loop runs.
                    for (int k = 0; k < proto.PLCStatusM2AU.CoolStatusList[j].TempCount; k++)
                    {
                        if (k >= dev.PlcM2AUStatus.ListCoolStatus[j].ListTemp.Count)
                        {
                            dev.PlcM2AUStatus.ListCoolStatus[j].ListTemp.Add(proto.PLCStatusM2AU.CoolStatusList[j].TempList[k]);
                        }
                        else
                        {
                            dev.PlcM2AUStatus.ListCoolStatus[j].ListTemp[k] = proto.PLCStatusM2AU.CoolStatusList[j].TempList[k];
                        }
                    }
                    if (proto.PLCStatusM2AU.CoolBarcodeIndexList.Count > j)
                    {
                        dev.PlcM2AUStatus_Plus.ListCoolStatus[j].BatterySerialNumber = proto.PLCStatusM2AU.CoolBarcodeIndexList[j];
                    }
                }
            }
        }

        /// <summary>
        /// Merges 3PT status. The machine-wide GeneralStatus and WholeStatus are copied directly,
        /// and each StatusList entry maps to one PlcLY3PTItem, created when the list is too short.
        /// </summary>
        private void SetPlcStatus3PT(Device dev, ProtocPLCStatus proto)
        {
            if (proto.HasPlcStatus3PT)
            {
                dev.Plc3PT.ConnectStatus = (Device.PlcBase.ConnectType) proto.PlcStatus3PT.ConnectStatus;
                dev.Plc3PT.GeneralStatus = proto.PlcStatus3PT.GeneralStatus;
                dev.Plc3PT.WholeStatus = proto.PlcStatus3PT.WholeStatus;
                for (int i = 0; i < proto.PlcStatus3PT.StatusList.Count; i++)
                {
                    if (dev.Plc3PT.ListStatus.Count <= i)
                    {
                        dev.Plc3PT.ListStatus.Add(new Device.PlcLY3PTItem());
                    }
                    dev.Plc3PT.ListStatus[i].Status = proto.PlcStatus3PT.StatusList[i].Status;
                    // Press feeds AirPressure and EvnTemp feeds EvnTempLeft. All the numeric
                    // fields are cast to short and keep only their low 16 bits.
                    dev.Plc3PT.ListStatus[i].AirPressure = (short) proto.PlcStatus3PT.StatusList[i].Press;
                    dev.Plc3PT.ListStatus[i].EvnTempLeft = (short) proto.PlcStatus3PT.StatusList[i].EvnTemp;
                    dev.Plc3PT.ListStatus[i].CtrlType = proto.PlcStatus3PT.StatusList[i].CtrlType;
                    dev.Plc3PT.ListStatus[i].ErrCode = proto.PlcStatus3PT.StatusList[i].ErrCode;
                    dev.Plc3PT.ListStatus[i].EvnTempRight = (short) proto.PlcStatus3PT.StatusList[i].EvnTempRight;
                    dev.Plc3PT.ListStatus[i].EvnTemp3 = (short) proto.PlcStatus3PT.StatusList[i].EvnTemp3;
                    dev.Plc3PT.ListStatus[i].EvnTemp4 = (short) proto.PlcStatus3PT.StatusList[i].EvnTemp4;
                    dev.Plc3PT.ListStatus[i].EvnTemp5 = (short) proto.PlcStatus3PT.StatusList[i].EvnTemp5;
                    dev.Plc3PT.ListStatus[i].EvnTemp6 = (short) proto.PlcStatus3PT.StatusList[i].EvnTemp6;
                    dev.Plc3PT.ListStatus[i].EvnTemp7 = (short) proto.PlcStatus3PT.StatusList[i].EvnTemp7;
                    dev.Plc3PT.ListStatus[i].EvnTemp8 = (short) proto.PlcStatus3PT.StatusList[i].EvnTemp8;
                }
            }
        }

        /// <summary>
        /// Copies TFE status field by field; there are no lists to grow. Index 0, 1 and 2 of every
        /// per-bed array stand for the upper, middle and lower bed, so BedSttus, Smoke, HighVacuum
        /// and LowVacuum need three slots each.
        /// </summary>
        private void SetPlcStatusTFE(Device dev, ProtocPLCStatus proto)
        {
            if (proto.HasPLCStatusTFE)
            {
                Common.Device.PlcTFE plcTFE = dev.PlcStatusTFE;
                global::PLCStatusTFEInfo plcTFEInfo = proto.PLCStatusTFE;
                plcTFE.ConnectStatus = (Common.Device.PlcBase.ConnectType)plcTFEInfo.ConnectStatus;
                // Each raw integer is cast to its enum type as is. A value with no named member is
                // stored unchanged as an unnamed enum value.
                plcTFE.BedSttus[0] = (Common.Device.PlcTFE.BedStatusType)plcTFEInfo.StatusUpper;
                plcTFE.BedSttus[1] = (Common.Device.PlcTFE.BedStatusType)plcTFEInfo.StatusMiddle;
                plcTFE.BedSttus[2] = (Common.Device.PlcTFE.BedStatusType)plcTFEInfo.StatusLower;
                plcTFE.Auto = (Common.Device.PlcTFE.AutoType)plcTFEInfo.Auto;
                plcTFE.SafeDoor = (Common.Device.PlcTFE.SafeDoorType)plcTFEInfo.Door;
                // SmokeAny holds the combined smoke reading, while Smoke[] holds one reading per
                // bed.
                plcTFE.SmokeAny = (Common.Device.PlcTFE.SmokeType)plcTFEInfo.Smoke;
                plcTFE.Smoke[0] = (Common.Device.PlcTFE.SmokeType) plcTFEInfo.SmokeUpper;
                plcTFE.Smoke[1] = (Common.Device.PlcTFE.SmokeType) plcTFEInfo.SmokeMiddle;
                plcTFE.Smoke[2] = (Common.Device.PlcTFE.SmokeType) plcTFEInfo.SmokeLower;
                // TrayStatus and Pressure are [bed, tray] grids of 3 by 4. Tray N sits in column
                // N-1, so Tray3Middle goes to [1, 2].
                plcTFE.TrayStatus[0, 0] = (Common.Device.PlcTFE.TrayStatusType) plcTFEInfo.Tray1Upper;
                plcTFE.TrayStatus[0, 1] = (Common.Device.PlcTFE.TrayStatusType) plcTFEInfo.Tray2Upper;
                plcTFE.TrayStatus[0, 2] = (Common.Device.PlcTFE.TrayStatusType) plcTFEInfo.Tray3Upper;
                plcTFE.TrayStatus[0, 3] = (Common.Device.PlcTFE.TrayStatusType) plcTFEInfo.Tray4Upper;
                plcTFE.TrayStatus[1, 0] = (Common.Device.PlcTFE.TrayStatusType) plcTFEInfo.Tray1Middle;
                plcTFE.TrayStatus[1, 1] = (Common.Device.PlcTFE.TrayStatusType) plcTFEInfo.Tray2Middle;
                plcTFE.TrayStatus[1, 2] = (Common.Device.PlcTFE.TrayStatusType) plcTFEInfo.Tray3Middle;
                plcTFE.TrayStatus[1, 3] = (Common.Device.PlcTFE.TrayStatusType) plcTFEInfo.Tray4Middle;
                plcTFE.TrayStatus[2, 0] = (Common.Device.PlcTFE.TrayStatusType) plcTFEInfo.Tray1Lower;
                plcTFE.TrayStatus[2, 1] = (Common.Device.PlcTFE.TrayStatusType) plcTFEInfo.Tray2Lower;
                plcTFE.TrayStatus[2, 2] = (Common.Device.PlcTFE.TrayStatusType) plcTFEInfo.Tray3Lower;
                plcTFE.TrayStatus[2, 3] = (Common.Device.PlcTFE.TrayStatusType) plcTFEInfo.Tray4Lower;
                plcTFE.Pressure[0, 0] = plcTFEInfo.Pressure1Upper;
                plcTFE.Pressure[0, 1] = plcTFEInfo.Pressure2Upper;
                plcTFE.Pressure[0, 2] = plcTFEInfo.Pressure3Upper;
                plcTFE.Pressure[0, 3] = plcTFEInfo.Pressure4Upper;
                plcTFE.Pressure[1, 0] = plcTFEInfo.Pressure1Middle;
                plcTFE.Pressure[1, 1] = plcTFEInfo.Pressure2Middle;
                plcTFE.Pressure[1, 2] = plcTFEInfo.Pressure3Middle;
                plcTFE.Pressure[1, 3] = plcTFEInfo.Pressure4Middle;
                plcTFE.Pressure[2, 0] = plcTFEInfo.Pressure1Lower;
                plcTFE.Pressure[2, 1] = plcTFEInfo.Pressure2Lower;
                plcTFE.Pressure[2, 2] = plcTFEInfo.Pressure3Lower;
                plcTFE.Pressure[2, 3] = plcTFEInfo.Pressure4Lower;
                plcTFE.TempAlarm = plcTFEInfo.TempAlarm;
                plcTFE.HighVacuum[0] = plcTFEInfo.HighVaccummUpper;
                plcTFE.HighVacuum[1] = plcTFEInfo.HighVaccummMiddle;
                plcTFE.HighVacuum[2] = plcTFEInfo.HighVaccummLower;
                plcTFE.LowVacuum[0] = plcTFEInfo.LowVacuumUpper;
                plcTFE.LowVacuum[1] = plcTFEInfo.LowVacuumMiddle;
                plcTFE.LowVacuum[2] = plcTFEInfo.LowVacuumLower;
                
            }
        }

        /// <summary>
        /// Merges JN status. Six separate proto lists (status, location, auto, tray, rotate,
        /// process) each supply one field of the JNDcrItem at the same index. Each loop grows the
        /// list on its own, so the lists may differ in length; an item beyond a shorter list keeps
        /// its old value for that field.
        /// </summary>
        private void SetPlcStatusJN(Device dev, ProtocPLCStatus proto)
        {
            if (proto.HasPlcStatusJN)
            {
                // The connect status is taken from the top-level message, not from the PlcStatusJN
                // sub-message.
                dev.PlcJN.ConnectStatus = (Device.PlcBase.ConnectType) proto.ConnectStatus;
                for (int i = 0; i < proto.PlcStatusJN.StatusCount; i++)
                {
                    if (dev.PlcJN.ListStatus.Count <= i)
                    {
                        dev.PlcJN.ListStatus.Add(new Device.JNDcrItem());
                    }
                    dev.PlcJN.ListStatus[i].Status = proto.PlcStatusJN.GetStatus(i);
                }
                for (int i = 0; i < proto.PlcStatusJN.LocationCount; i++)
                {
                    if (dev.PlcJN.ListStatus.Count <= i)
                    {
                        dev.PlcJN.ListStatus.Add(new Device.JNDcrItem());
                    }
                    dev.PlcJN.ListStatus[i].CurrTestChlPosition = proto.PlcStatusJN.GetLocation(i);
                }
                for (int i = 0; i < proto.PlcStatusJN.AutoCount; i++)
                {
                    if (dev.PlcJN.ListStatus.Count <= i)
                    {
                        dev.PlcJN.ListStatus.Add(new Device.JNDcrItem());
                    }
                    dev.PlcJN.ListStatus[i].nAutoType = proto.PlcStatusJN.GetAuto(i);
                }
                for (int i = 0; i < proto.PlcStatusJN.TrayStatusCount; i++)
                {
                    if (dev.PlcJN.ListStatus.Count <= i)
                    {
                        dev.PlcJN.ListStatus.Add(new Device.JNDcrItem());
                    }
                    dev.PlcJN.ListStatus[i].nTrayStatuType = proto.PlcStatusJN.GetTrayStatus(i);
                }
                for (int i = 0; i < proto.PlcStatusJN.RotateStatusCount; i++)
                {
                    if (dev.PlcJN.ListStatus.Count <= i)
                    {
                        dev.PlcJN.ListStatus.Add(new Device.JNDcrItem());
                    }
                    dev.PlcJN.ListStatus[i].nRollerLineStatus = proto.PlcStatusJN.GetRotateStatus(i);
                }
                for (int i = 0; i < proto.PlcStatusJN.ProcessStatusCount; i++)
                {
                    if (dev.PlcJN.ListStatus.Count <= i)
                    {
                        dev.PlcJN.ListStatus.Add(new Device.JNDcrItem());
                    }
                    dev.PlcJN.ListStatus[i].nProcessStatus = proto.PlcStatusJN.GetProcessStatus(i);
                }
            }
        }

        /// <summary>
        /// Updates the shorting-machine status only when the message carries a connect status.
        /// </summary>
        private void SetPlcStatusShortingM(Device dev, ProtocPLCStatus proto)
        {
            if (proto.HasConnectStatus)
            {
                // The bytes of the first two PLCStatus432 entries are joined in order, and the
                // first eight bytes are read as one 64-bit value. With 4-byte entries on a
                // little-endian machine, entry 0 becomes the low half and entry 1 the high half.
                // With fewer than two entries, Status keeps its previous value while the connect
                // status is still updated.
                if (proto.PLCStatus432Count >= 2)
                {
                    List<byte> listIFmStatus = new List<byte>();
                    byte[] bIFmStatus1 = BitConverter.GetBytes(proto.PLCStatus432List[0]);
                    byte[] bIFmStatus2 = BitConverter.GetBytes(proto.PLCStatus432List[1]);
                    listIFmStatus.AddRange(bIFmStatus1);
                    listIFmStatus.AddRange(bIFmStatus2);
                    dev.PlcStatus_shortingM.Status = BitConverter.ToUInt64(listIFmStatus.ToArray(), 0);
                }
                dev.PlcStatus_shortingM.ConnectStatus = (Device.PlcBase.ConnectType) proto.ConnectStatus;
            }
        }

        /// <summary>
        /// Stores up to 16 MTW status lists in a dictionary keyed by their position in the message.
        /// Each list is a fresh copy made by ToList. Keys beyond the current message count are
        /// never removed, so they keep old lists.
        /// </summary>
        private void SetPlcStatusMTW(Device dev, ProtocPLCStatus proto)
        {
            for (int i = 0; i < Math.Min(16, proto.PlcStatusMTWCount); i++)
            {
                if (!dev.PlcStatusMTWs.PlcStatuss.ContainsKey(i))
                    dev.PlcStatusMTWs.PlcStatuss.Add(i, proto.PlcStatusMTWList[i].StatusList.ToList());
                else
                    dev.PlcStatusMTWs.PlcStatuss[i] = proto.PlcStatusMTWList[i].StatusList.ToList();
            }

            // This runs even when the message has no MTW entries, so the connect status always
            // comes from the top-level field.
            dev.PlcStatusMTWs.ConnectStatus = (Device.PlcBase.ConnectType)proto.ConnectStatus;
        }

        /// <summary>
        /// Sends a formation result or control code for one jig. For Plus devices, btPlcType values
        /// 0xfb, 0xfa and 0xf9 are treated as control codes (formation end, one-result end,
        /// reserve-channel query), and any other value sends the results as a formation result. For
        /// other devices a ProtocPLCFormationResult is built, and how btResults is encoded depends
        /// on btPlcType.
        /// </summary>
        public void SendFormationResult(Common.DevType.type devType, ushort sDevID, byte btFixID, byte btPlcType, bool bAllNG, int[] btResults)
        {
            if (Common.DevType.IsPlus(devType))
            {
                if (btPlcType == 0xfb)
                {
                    this.SendBedCtrl80(devType, sDevID, btFixID, false, BTSPLUS.TPlcCtrlType.TFE_FORMATION_END);
                }
                else if (btPlcType == 0xfa)
                {
                    this.SendBedCtrl80(devType, sDevID, btFixID, bAllNG, BTSPLUS.TPlcCtrlType.TFE_ONE_RESULT_END, btResults);
                }
                else if (btPlcType == 0xf9)
                {
                    this.SendBedCtrl80(devType, sDevID, btFixID, false, BTSPLUS.TPlcCtrlType.TFE_GET_RESERVE_CHANNEL);
                }
                else
                {
                    this.SendResult80(devType, sDevID, btFixID, bAllNG, btResults, BTSPLUS.TPlcResultType.FORMATION_RESULT);
                }
            }
            else
            {
                CmdSendFormResult temp = new CmdSendFormResult(this);
                // The command's default proto is turned into a builder, filled, built and stored
                // back into the command before queuing.
                ProtocPLCFormationResult.Builder dataBuilder = ((ProtocPLCFormationResult) temp.Cmd.Proto).ToBuilder();
                dataBuilder.DevType = (int) devType;
                dataBuilder.DevID = sDevID;
                dataBuilder.PLCDeviceType = btPlcType;
                dataBuilder.ZWJInteralJigID = btFixID;
                dataBuilder.AllNg = bAllNG ? 1 : 0;
                // PLC types below 5 always send exactly 100 words. Each result sits in the upper
                // 16 bits, missing entries are sent as 0, and results past 100 are dropped. For
                // example, results {3, 1} give 0x00030000, 0x00010000 and then 98 zeros.
                if (btPlcType < 5)
                {
                    for (int i = 0; i < 100; i++)
                    {
                        if (i >= btResults.Count<int>())
                        {
                            dataBuilder.AddFormationResult(0);
                        }
                        else
                        {
                            uint result = (uint) (btResults[i] << 0x10);
                            dataBuilder.AddFormationResult((int) result);
                        }
                    }
                }
                else if (btPlcType < 10)
                {
                    // PLC types 5..9 pack two 16-bit results per 32-bit word. The count is cast to
                    // a byte, so more than 255 results wrap.
                    byte btAllChlNg = (byte) (bAllNG ? 1 : 0);
                    byte btChlCount = (byte) btResults.Count<int>();
                    uint[] buf = new uint[100];
                    // Word 0 holds the all-NG flag and channel count built by MakeUint16, and
                    // result 0 fills its upper half through the loop below.
                    buf[0] = ValueValidate.MakeUint16(btAllChlNg, btChlCount);
                    for (int i = 0; i < btResults.Count<int>(); i++)
                    {
                        // Result i goes to word (i+1)/2, in the upper half when i+1 is odd and the
                        // lower half when it is even. For example, results {7, 8, 9} give buf[0]
                        // upper = 7, buf[1] = 8 | (9 << 16). The loop stops once the word index
                        // reaches 100, so at most 199 results are sent.
                        int offset = (i + 1) / 2;
                        int flag = (i + 1) % 2;
                        if (offset >= 100)
                        {
                            break;
                        }
                        if (flag == 0)
                        {
                            buf[offset] |= (uint) btResults[i];
                        }
                        else
                        {
                            buf[offset] |= (uint) (btResults[i] << 0x10);
                        }
                    }
                    for (int i = 0; i < 100; i++)
                    {
                        dataBuilder.AddFormationResult((int) buf[i]);
                    }
                }
                else if (btPlcType != 0xfb)
                {
                    // For 0xfb only the header fields go out. For 250 (0xfa) the first result
                    // replaces AllNg, so btResults must then hold at least one entry. For 0xf9
                    // AllNg is cleared.
                    if (btPlcType == 250)
                    {
                        dataBuilder.AllNg = btResults[0];
                    }
                    else if (btPlcType == 0xf9)
                    {
                        dataBuilder.AllNg = 0;
                    }
                    else
                    {
                        // Any other type at 10 or above sends one raw byte per result, keeping
                        // only the low 8 bits of each value.
                        byte[] bufEx = new byte[btResults.Count<int>()];
                        for (int i = 0; i < btResults.Count<int>(); i++)
                        {
                            bufEx[i] = (byte) btResults[i];
                        }
                        dataBuilder.FormationResultEx = ByteString.CopyFrom(bufEx);
                    }
                }
                temp.Cmd.Proto = dataBuilder.Build();
                // The command goes to SaveCmd rather than straight to SendCmd. Its reply is
                // matched in OnRespFormationResult through SendNextCmd with
                // CmdType.FormationResult.
                SaveCmd(devType, sDevID, temp);
            }
            base.LogHit("发送化成结果");
        }

        /// <summary>
        /// Reports whether tray placement is finished on a jig. Plus devices send it as the
        /// TFE_IN_PROCESS bed control. Other devices reuse the formation-result packet with no
        /// result words, and the finish flag travels in AllNg as 1 or 0.
        /// </summary>
        public void SendPutTrayStatus(Common.DevType.type devType, ushort sDevID, byte btFixID, byte btPlcType, bool bFinish)
        {
            if (Common.DevType.IsPlus(devType))
            {
                this.SendBedCtrl80(devType, sDevID, btFixID, bFinish, BTSPLUS.TPlcCtrlType.TFE_IN_PROCESS);
            }
            else
            {
                CmdSendFormResult temp = new CmdSendFormResult(this);
                ProtocPLCFormationResult.Builder dataBuilder = ((ProtocPLCFormationResult) temp.Cmd.Proto).ToBuilder();
                dataBuilder.DevType = (int) devType;
                dataBuilder.DevID = sDevID;
                dataBuilder.PLCDeviceType = btPlcType;
                dataBuilder.ZWJInteralJigID = btFixID;
                dataBuilder.AllNg = bFinish ? 1 : 0;
                temp.Cmd.Proto = dataBuilder.Build();
                SaveCmd(devType, sDevID, temp);
            }
            base.LogHit($"设备{sDevID}, 夹具{btFixID}发送放货完成状态");
        }

        /// <summary>
        /// Handles the server's reply to a stored formation-result command. A packet that fails to
        /// decode is only logged, and then no next command is requested and nothing is reported.
        /// </summary>
        private void OnRespFormationResult(List<byte> data)
        {
            PacketProtoResp tepmPacket = new PacketProtoResp(0, null);
            // The response packet is given the ProtocPLCFormationResultResp parser by combining it
            // with whatever ParseProto already held, so Decode can read the body.
            tepmPacket.ParseProto = (PacketProtoResp.DelegateParse) Delegate.Combine(tepmPacket.ParseProto, new PacketProtoResp.DelegateParse(ProtocPLCFormationResultResp.ParseFrom));
            if (tepmPacket.Decode(data.ToArray()) < 0)
            {
                base.LogErr($"化成结果回应解包失败");
            }
            else
            {
                base.LogDebug($"化成结果回应，{(DevType.type) tepmPacket.DevType}-{tepmPacket.DevID}-{tepmPacket.UnitID}，result:{tepmPacket.Result}");
                // SendNextCmd receives the reply's device and result and returns a command. Only a
                // CmdSendFormResult leads to a notification. That command comes from
                // SendFormationResult or SendPutTrayStatus, and the parent cannot tell these two
                // apart except by the PLC type carried in the proto.
                CmdToSvr cmd = this.SendNextCmd((DevType.type) tepmPacket.DevType, tepmPacket.DevID, CmdToSvr.CmdType.FormationResult, tepmPacket.Result);
                if (cmd is CmdSendFormResult)
                {
                    ProtocPLCFormationResult proto = (ProtocPLCFormationResult) ((CmdSendFormResult) cmd).Cmd.Proto;
                    // The jig ID and PLC type are read from the returned command's proto, not from
                    // the reply, so the parent learns which jig the result belongs to.
                    base.SendMsgToParent(cmd, tepmPacket, NetEvent.type.FormationResult, tepmPacket.Result, proto.ZWJInteralJigID, proto.PLCDeviceType, null, null);
                }
            }
        }

        /// <summary>
        /// Opens or closes the press bed on one floor. Plus devices use bed control with ctrl type
        /// Null and the open flag. Other devices send PacketBonCtrl74 directly through SendCmd
        /// instead of SaveCmd.
        /// </summary>
        public void SendBedOpenClose(Common.DevType.type devType, ushort sDevID, byte btFloorID, bool bOpen)
        {
            if (Common.DevType.IsPlus(devType))
            {
                this.SendBedCtrl80(devType, sDevID, btFloorID, bOpen, BTSPLUS.TPlcCtrlType.Null);
            }
            else
            {
                PacketBonCtrl74 temp = new PacketBonCtrl74();
                temp.DevType = (byte) devType;
                temp.DevID = sDevID;
                // The floor number goes in the high nibble and bit 0 means open. For example,
                // floor 2 open gives 0x21 and floor 2 closed gives 0x20. Floors above 15 lose
                // their high bits in the byte cast.
                temp.LayerNumCtrl = (byte) (btFloorID << 4);
                if (bOpen)
                {
                    temp.LayerNumCtrl = (byte) (temp.LayerNumCtrl | 1);
                }
                this.SendCmd(temp);
            }
            base.LogHit($"设备{sDevID}, 层号{btFloorID}发送压床打开:{(bOpen ? "打开" : "闭合")}");
        }
    }
}
