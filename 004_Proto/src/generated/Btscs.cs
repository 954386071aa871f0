// Generated from Btscs.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Btscs {
  
    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_BTSCS_StartChlInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.StartChlInfo, global::BTSCS.StartChlInfo.Builder> internal__static_BTSCS_StartChlInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ConfirmChl__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ConfirmChl, global::BTSCS.ConfirmChl.Builder> internal__static_BTSCS_ConfirmChl__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_LightenUnitChl__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.LightenUnitChl, global::BTSCS.LightenUnitChl.Builder> internal__static_BTSCS_LightenUnitChl__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_TZwjLastDfTime__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.TZwjLastDfTime, global::BTSCS.TZwjLastDfTime.Builder> internal__static_BTSCS_TZwjLastDfTime__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ThermostatMap__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ThermostatMap, global::BTSCS.ThermostatMap.Builder> internal__static_BTSCS_ThermostatMap__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_OtherDevMap__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.OtherDevMap, global::BTSCS.OtherDevMap.Builder> internal__static_BTSCS_OtherDevMap__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProXwjInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProXwjInfo, global::BTSCS.ProXwjInfo.Builder> internal__static_BTSCS_ProXwjInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_TemperatureStatus__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.TemperatureStatus, global::BTSCS.TemperatureStatus.Builder> internal__static_BTSCS_TemperatureStatus__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_RTData82__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.RTData82, global::BTSCS.RTData82.Builder> internal__static_BTSCS_RTData82__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_RTData83__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.RTData83, global::BTSCS.RTData83.Builder> internal__static_BTSCS_RTData83__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocDeleteSelectVirtualDevID__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocDeleteSelectVirtualDevID, global::BTSCS.ProtocDeleteSelectVirtualDevID.Builder> internal__static_BTSCS_ProtocDeleteSelectVirtualDevID__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocDeleteSelectVirtualDevIDResp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocDeleteSelectVirtualDevIDResp, global::BTSCS.ProtocDeleteSelectVirtualDevIDResp.Builder> internal__static_BTSCS_ProtocDeleteSelectVirtualDevIDResp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSetMapToDBEx__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetMapToDBEx, global::BTSCS.ProtocSetMapToDBEx.Builder> internal__static_BTSCS_ProtocSetMapToDBEx__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSetMapToDBEx_ChlMap__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetMapToDBEx.Types.ChlMap, global::BTSCS.ProtocSetMapToDBEx.Types.ChlMap.Builder> internal__static_BTSCS_ProtocSetMapToDBEx_ChlMap__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSetMapToDBExResp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetMapToDBExResp, global::BTSCS.ProtocSetMapToDBExResp.Builder> internal__static_BTSCS_ProtocSetMapToDBExResp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocJump83__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocJump83, global::BTSCS.ProtocJump83.Builder> internal__static_BTSCS_ProtocJump83__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocJump83Resp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocJump83Resp, global::BTSCS.ProtocJump83Resp.Builder> internal__static_BTSCS_ProtocJump83Resp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSendChlCtrl__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSendChlCtrl, global::BTSCS.ProtocSendChlCtrl.Builder> internal__static_BTSCS_ProtocSendChlCtrl__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSendChlCtrlResp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSendChlCtrlResp, global::BTSCS.ProtocSendChlCtrlResp.Builder> internal__static_BTSCS_ProtocSendChlCtrlResp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSetGrobalProtect82__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetGrobalProtect82, global::BTSCS.ProtocSetGrobalProtect82.Builder> internal__static_BTSCS_ProtocSetGrobalProtect82__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSetGrobalProtect82Resp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetGrobalProtect82Resp, global::BTSCS.ProtocSetGrobalProtect82Resp.Builder> internal__static_BTSCS_ProtocSetGrobalProtect82Resp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocReserveStop82__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocReserveStop82, global::BTSCS.ProtocReserveStop82.Builder> internal__static_BTSCS_ProtocReserveStop82__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocReserveStop82Resp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocReserveStop82Resp, global::BTSCS.ProtocReserveStop82Resp.Builder> internal__static_BTSCS_ProtocReserveStop82Resp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocGetReserveStop82__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocGetReserveStop82, global::BTSCS.ProtocGetReserveStop82.Builder> internal__static_BTSCS_ProtocGetReserveStop82__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocGetReserveStop82Resp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocGetReserveStop82Resp, global::BTSCS.ProtocGetReserveStop82Resp.Builder> internal__static_BTSCS_ProtocGetReserveStop82Resp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocGetDevInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocGetDevInfo, global::BTSCS.ProtocGetDevInfo.Builder> internal__static_BTSCS_ProtocGetDevInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocGetDevInfoResp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocGetDevInfoResp, global::BTSCS.ProtocGetDevInfoResp.Builder> internal__static_BTSCS_ProtocGetDevInfoResp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSetDevInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetDevInfo, global::BTSCS.ProtocSetDevInfo.Builder> internal__static_BTSCS_ProtocSetDevInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSetDevInfoResp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetDevInfoResp, global::BTSCS.ProtocSetDevInfoResp.Builder> internal__static_BTSCS_ProtocSetDevInfoResp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocFlushDf__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocFlushDf, global::BTSCS.ProtocFlushDf.Builder> internal__static_BTSCS_ProtocFlushDf__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocFlushDfResp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocFlushDfResp, global::BTSCS.ProtocFlushDfResp.Builder> internal__static_BTSCS_ProtocFlushDfResp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocLighten81__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocLighten81, global::BTSCS.ProtocLighten81.Builder> internal__static_BTSCS_ProtocLighten81__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocLighten81Resp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocLighten81Resp, global::BTSCS.ProtocLighten81Resp.Builder> internal__static_BTSCS_ProtocLighten81Resp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocXwjVerEx__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocXwjVerEx, global::BTSCS.ProtocXwjVerEx.Builder> internal__static_BTSCS_ProtocXwjVerEx__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocXwjVerExResp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocXwjVerExResp, global::BTSCS.ProtocXwjVerExResp.Builder> internal__static_BTSCS_ProtocXwjVerExResp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSetTempMap__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetTempMap, global::BTSCS.ProtocSetTempMap.Builder> internal__static_BTSCS_ProtocSetTempMap__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSetTempMapResp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetTempMapResp, global::BTSCS.ProtocSetTempMapResp.Builder> internal__static_BTSCS_ProtocSetTempMapResp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocGetTempMap__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocGetTempMap, global::BTSCS.ProtocGetTempMap.Builder> internal__static_BTSCS_ProtocGetTempMap__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocGetTempMapResp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocGetTempMapResp, global::BTSCS.ProtocGetTempMapResp.Builder> internal__static_BTSCS_ProtocGetTempMapResp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocTFTPFile__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocTFTPFile, global::BTSCS.ProtocTFTPFile.Builder> internal__static_BTSCS_ProtocTFTPFile__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocTFTPFileResp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocTFTPFileResp, global::BTSCS.ProtocTFTPFileResp.Builder> internal__static_BTSCS_ProtocTFTPFileResp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSendDBCResp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSendDBCResp, global::BTSCS.ProtocSendDBCResp.Builder> internal__static_BTSCS_ProtocSendDBCResp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSetDBCResp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetDBCResp, global::BTSCS.ProtocSetDBCResp.Builder> internal__static_BTSCS_ProtocSetDBCResp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocLastRecDf__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocLastRecDf, global::BTSCS.ProtocLastRecDf.Builder> internal__static_BTSCS_ProtocLastRecDf__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocLastRecDfResp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocLastRecDfResp, global::BTSCS.ProtocLastRecDfResp.Builder> internal__static_BTSCS_ProtocLastRecDfResp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSetOtherDevCtrl__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetOtherDevCtrl, global::BTSCS.ProtocSetOtherDevCtrl.Builder> internal__static_BTSCS_ProtocSetOtherDevCtrl__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSetOtherDevCtrlResp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetOtherDevCtrlResp, global::BTSCS.ProtocSetOtherDevCtrlResp.Builder> internal__static_BTSCS_ProtocSetOtherDevCtrlResp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocCali__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocCali, global::BTSCS.ProtocCali.Builder> internal__static_BTSCS_ProtocCali__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocCaliResp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocCaliResp, global::BTSCS.ProtocCaliResp.Builder> internal__static_BTSCS_ProtocCaliResp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocHisContinueMapResp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocHisContinueMapResp, global::BTSCS.ProtocHisContinueMapResp.Builder> internal__static_BTSCS_ProtocHisContinueMapResp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocModify83Resp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocModify83Resp, global::BTSCS.ProtocModify83Resp.Builder> internal__static_BTSCS_ProtocModify83Resp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSetStep81Resp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetStep81Resp, global::BTSCS.ProtocSetStep81Resp.Builder> internal__static_BTSCS_ProtocSetStep81Resp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSetStep82Resp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetStep82Resp, global::BTSCS.ProtocSetStep82Resp.Builder> internal__static_BTSCS_ProtocSetStep82Resp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSetStepGlobalResp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetStepGlobalResp, global::BTSCS.ProtocSetStepGlobalResp.Builder> internal__static_BTSCS_ProtocSetStepGlobalResp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocStart83Resp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocStart83Resp, global::BTSCS.ProtocStart83Resp.Builder> internal__static_BTSCS_ProtocStart83Resp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocStartConfirmResp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocStartConfirmResp, global::BTSCS.ProtocStartConfirmResp.Builder> internal__static_BTSCS_ProtocStartConfirmResp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSendRTData82Resp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSendRTData82Resp, global::BTSCS.ProtocSendRTData82Resp.Builder> internal__static_BTSCS_ProtocSendRTData82Resp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocPLCFormationResult__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocPLCFormationResult, global::BTSCS.ProtocPLCFormationResult.Builder> internal__static_BTSCS_ProtocPLCFormationResult__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocPLCFormationResultResp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocPLCFormationResultResp, global::BTSCS.ProtocPLCFormationResultResp.Builder> internal__static_BTSCS_ProtocPLCFormationResultResp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocBonCtrl81__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocBonCtrl81, global::BTSCS.ProtocBonCtrl81.Builder> internal__static_BTSCS_ProtocBonCtrl81__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocBonCtrl81Resp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocBonCtrl81Resp, global::BTSCS.ProtocBonCtrl81Resp.Builder> internal__static_BTSCS_ProtocBonCtrl81Resp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocBonStatus81__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocBonStatus81, global::BTSCS.ProtocBonStatus81.Builder> internal__static_BTSCS_ProtocBonStatus81__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocZwjTotalRT__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocZwjTotalRT, global::BTSCS.ProtocZwjTotalRT.Builder> internal__static_BTSCS_ProtocZwjTotalRT__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocZwjTotalRT_CpuInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocZwjTotalRT.Types.CpuInfo, global::BTSCS.ProtocZwjTotalRT.Types.CpuInfo.Builder> internal__static_BTSCS_ProtocZwjTotalRT_CpuInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocZwjTotalRT_SpaceInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocZwjTotalRT.Types.SpaceInfo, global::BTSCS.ProtocZwjTotalRT.Types.SpaceInfo.Builder> internal__static_BTSCS_ProtocZwjTotalRT_SpaceInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocPLCStatus__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocPLCStatus, global::BTSCS.ProtocPLCStatus.Builder> internal__static_BTSCS_ProtocPLCStatus__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocPLCStatus_CoolStatus__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocPLCStatus.Types.CoolStatus, global::BTSCS.ProtocPLCStatus.Types.CoolStatus.Builder> internal__static_BTSCS_ProtocPLCStatus_CoolStatus__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocPLCStatus_Status10PPM__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocPLCStatus.Types.Status10PPM, global::BTSCS.ProtocPLCStatus.Types.Status10PPM.Builder> internal__static_BTSCS_ProtocPLCStatus_Status10PPM__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocPLCStatus_BarcodeInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocPLCStatus.Types.BarcodeInfo, global::BTSCS.ProtocPLCStatus.Types.BarcodeInfo.Builder> internal__static_BTSCS_ProtocPLCStatus_BarcodeInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocPLCStatus_StatusM2AU__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocPLCStatus.Types.StatusM2AU, global::BTSCS.ProtocPLCStatus.Types.StatusM2AU.Builder> internal__static_BTSCS_ProtocPLCStatus_StatusM2AU__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocPLCStatus_StatusMiniCell__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocPLCStatus.Types.StatusMiniCell, global::BTSCS.ProtocPLCStatus.Types.StatusMiniCell.Builder> internal__static_BTSCS_ProtocPLCStatus_StatusMiniCell__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocPLCStatus_Status3PTItem__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocPLCStatus.Types.Status3PTItem, global::BTSCS.ProtocPLCStatus.Types.Status3PTItem.Builder> internal__static_BTSCS_ProtocPLCStatus_Status3PTItem__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocPLCStatus_Status3PT__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocPLCStatus.Types.Status3PT, global::BTSCS.ProtocPLCStatus.Types.Status3PT.Builder> internal__static_BTSCS_ProtocPLCStatus_Status3PT__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocPLCStatus_StatusJN__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocPLCStatus.Types.StatusJN, global::BTSCS.ProtocPLCStatus.Types.StatusJN.Builder> internal__static_BTSCS_ProtocPLCStatus_StatusJN__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocPLCStatus_StatusMTW__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocPLCStatus.Types.StatusMTW, global::BTSCS.ProtocPLCStatus.Types.StatusMTW.Builder> internal__static_BTSCS_ProtocPLCStatus_StatusMTW__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    static Btscs() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CgtCdHNjcy5wcm90bxIFQlRTQ1MaEUJ0c2NzR2xvYmFsLnByb3RvIlQKDFN0",
            "YXJ0Q2hsSW5mbxIWCgZVbml0SUQYASABKAVSBlVuaXRJRBIUCgVDaGxJRBgC",
            "IAEoBVIFQ2hsSUQSFgoGVGVzdElEGAMgASgNUgZUZXN0SUQiOgoKQ29uZmly",
            "bUNobBIWCgZVbml0SUQYASABKAVSBlVuaXRJRBIUCgVDaGxJRBgCIAEoBVIF",
            "Q2hsSUQiWAoOTGlnaHRlblVuaXRDaGwSFgoGVW5pdElEGAEgASgFUgZVbml0",
            "SUQSFAoFQ2hsSUQYAiABKARSBUNobElEEhgKB0xpZ2h0ZW4YAyABKARSB0xp",
            "Z2h0ZW4iVAoOVFp3akxhc3REZlRpbWUSGAoHRGV2VHlwZRgBIAEoBVIHRGV2",
            "VHlwZRIUCgVEZXZJRBgCIAEoBVIFRGV2SUQSEgoEVGltZRgDIAEoBFIEVGlt",
            "ZSJ7Cg1UaGVybW9zdGF0TWFwEiIKDFRoZXJtb3N0YXRJRBgBIAEoBVIMVGhl",
            "cm1vc3RhdElEEhgKB0Zsb29ySUQYAiABKAVSB0Zsb29ySUQSFgoGVW5pdElE",
            "GAMgASgFUgZVbml0SUQSFAoFQ2hsSUQYBCABKAVSBUNobElEIqEBCgtPdGhl",
            "ckRldk1hcBIWCgZVbml0SUQYASABKAVSBlVuaXRJRBIUCgVDaGxJRBgCIAEo",
            "BVIFQ2hsSUQSIgoMVGhlcm1vc3RhdElEGAMgASgFUgxUaGVybW9zdGF0SUQS",
            "GAoHRmxvb3JJRBgEIAEoBVIHRmxvb3JJRBImCg5UaGVybW9zdGF0VHlwZRgF",
            "IAEoBVIOVGhlcm1vc3RhdFR5cGUiDAoKUHJvWHdqSW5mbyJZChFUZW1wZXJh",
            "dHVyZVN0YXR1cxISCgRUeXBlGAEgASgFUgRUeXBlEhYKBlN0YXR1cxgCIAEo",
            "BVIGU3RhdHVzEhgKB0VyckNvZGUYAyABKAVSB0VyckNvZGUi3gUKCFJURGF0",
            "YTgyEhQKBUNobElEGAEgASgNUgVDaGxJRBIaCghBdXhDaGxJRBgCIAEoDVII",
            "QXV4Q2hsSUQSGgoIRGF0YUZsYWcYAyABKA1SCERhdGFGbGFnEhQKBUN5Y2xl",
            "GAQgASgNUgVDeWNsZRIWCgZTdGVwSUQYBSABKA1SBlN0ZXBJRBIaCghTdGVw",
            "VHlwZRgGIAEoDVIIU3RlcFR5cGUSGgoIV29ya1R5cGUYByABKA1SCFdvcmtU",
            "eXBlEhoKCFRlc3RUaW1lGAggASgNUghUZXN0VGltZRISCgRWb2x0GAkgASgC",
            "UgRWb2x0EhIKBEN1cnIYCiABKAJSBEN1cnISDgoCSVIYCyABKA1SAklSEhIK",
            "BFRlbXAYDCABKAVSBFRlbXASEgoEQ0NhcBgNIAEoAlIEQ0NhcBIUCgVEQ0Nh",
            "cBgOIAEoAlIFRENDYXASEgoEQ0VuZxgPIAEoBFIEQ0VuZxIUCgVEQ0VuZxgQ",
            "IAEoBFIFRENFbmcSIgoMQ3VyU3RlcFJhbmdlGBEgASgNUgxDdXJTdGVwUmFu",
            "Z2USGAoHUHJ0Q29kZRgSIAEoDVIHUHJ0Q29kZRIWCgZUZXN0SUQYEyABKA1S",
            "BlRlc3RJRBIcCglUb3RhbFRpbWUYFCABKA1SCVRvdGFsVGltZRIUCgVTZXFJ",
            "RBgVIAEoBFIFU2VxSUQSIAoLRGZTZXFJREN1cnIYFiABKARSC0RmU2VxSURD",
            "dXJyEigKD1Jlc2VydmVTdG9wU3RlcBgXIAEoDVIPUmVzZXJ2ZVN0b3BTdGVw",
            "EioKEFJlc2VydmVTdG9wQ3ljbGUYGCABKA1SEFJlc2VydmVTdG9wQ3ljbGUS",
            "KAoPUmVzZXJ2ZVN0b3BUeXBlGBkgASgNUg9SZXNlcnZlU3RvcFR5cGUSGgoI",
            "VG90YWxDYXAYGiABKAFSCFRvdGFsQ2FwEhoKCFRvdGFsRW5nGBsgASgBUghU",
            "b3RhbEVuZyLeBQoIUlREYXRhODMSFAoFQ2hsSUQYASABKA1SBUNobElEEhoK",
            "CEF1eENobElEGAIgASgNUghBdXhDaGxJRBIaCghEYXRhRmxhZxgDIAEoDVII",
            "RGF0YUZsYWcSFAoFQ3ljbGUYBCABKA1SBUN5Y2xlEhYKBlN0ZXBJRBgFIAEo",
            "DVIGU3RlcElEEhoKCFN0ZXBUeXBlGAYgASgNUghTdGVwVHlwZRIaCghXb3Jr",
            "VHlwZRgHIAEoDVIIV29ya1R5cGUSGgoIVGVzdFRpbWUYCCABKA1SCFRlc3RU",
            "aW1lEhIKBFZvbHQYCSABKAFSBFZvbHQSEgoEQ3VychgKIAEoAVIEQ3VychIO",
            "CgJJUhgLIAEoDVICSVISEgoEVGVtcBgMIAEoBVIEVGVtcBISCgRDQ2FwGA0g",
            "ASgBUgRDQ2FwEhQKBURDQ2FwGA4gASgBUgVEQ0NhcBISCgRDRW5nGA8gASgB",
            "UgRDRW5nEhQKBURDRW5nGBAgASgBUgVEQ0VuZxIiCgxDdXJTdGVwUmFuZ2UY",
            "ESABKA1SDEN1clN0ZXBSYW5nZRIYCgdQcnRDb2RlGBIgASgNUgdQcnRDb2Rl",
            "EhYKBlRlc3RJRBgTIAEoDVIGVGVzdElEEhwKCVRvdGFsVGltZRgUIAEoDVIJ",
            "VG90YWxUaW1lEhQKBVNlcUlEGBUgASgEUgVTZXFJRBIgCgtEZlNlcUlEQ3Vy",
            "chgWIAEoBFILRGZTZXFJREN1cnISKAoPUmVzZXJ2ZVN0b3BTdGVwGBcgASgN",
            "Ug9SZXNlcnZlU3RvcFN0ZXASKgoQUmVzZXJ2ZVN0b3BDeWNsZRgYIAEoDVIQ",
            "UmVzZXJ2ZVN0b3BDeWNsZRIoCg9SZXNlcnZlU3RvcFR5cGUYGSABKA1SD1Jl",
            "c2VydmVTdG9wVHlwZRIaCghUb3RhbENhcBgaIAEoAVIIVG90YWxDYXASGgoI",
            "VG90YWxFbmcYGyABKAFSCFRvdGFsRW5nImwKHlByb3RvY0RlbGV0ZVNlbGVj",
            "dFZpcnR1YWxEZXZJRBIYCgdEZXZUeXBlGAEgASgFUgdEZXZUeXBlEhQKBURl",
            "dklEGAIgASgFUgVEZXZJRBIaCghEZXZDb3VudBgDIAEoBVIIRGV2Q291bnQi",
            "JAoiUHJvdG9jRGVsZXRlU2VsZWN0VmlydHVhbERldklEUmVzcCKQAQoSUHJv",
            "dG9jU2V0TWFwVG9EQkV4EhgKB0RldlR5cGUYASABKAVSB0RldlR5cGUSFAoF",
            "RGV2SUQYAiABKAVSBURldklEEkAKCkNobE1hcEluZm8YAyADKAsyIC5CVFND",
            "Uy5Qcm90b2NTZXRNYXBUb0RCRXguQ2hsTWFwUgpDaGxNYXBJbmZvGggKBkNo",
            "bE1hcCIYChZQcm90b2NTZXRNYXBUb0RCRXhSZXNwIogBCgxQcm90b2NKdW1w",
            "ODMSGAoHRGV2VHlwZRgBIAEoBVIHRGV2VHlwZRIUCgVEZXZJRBgCIAEoBVIF",
            "RGV2SUQSFgoGVW5pdElEGAMgASgFUgZVbml0SUQSGAoHQ2hhbm5lbBgEIAEo",
            "A1IHQ2hhbm5lbBIWCgZTdGVwSUQYBSABKAVSBlN0ZXBJRCIsChBQcm90b2NK",
            "dW1wODNSZXNwEhgKB0NoYW5uZWwYASABKANSB0NoYW5uZWwijQEKEVByb3Rv",
            "Y1NlbmRDaGxDdHJsEhgKB0RldlR5cGUYASABKAVSB0RldlR5cGUSFAoFRGV2",
            "SUQYAiABKAVSBURldklEEhYKBlVuaXRJRBgDIAEoBVIGVW5pdElEEhQKBUNo",
            "bElEGAQgASgFUgVDaGxJRBIaCghDdHJsVHlwZRgFIAEoBVIIQ3RybFR5cGUi",
            "FwoVUHJvdG9jU2VuZENobEN0cmxSZXNwImQKGFByb3RvY1NldEdyb2JhbFBy",
            "b3RlY3Q4MhIYCgdEZXZUeXBlGAEgASgFUgdEZXZUeXBlEhQKBURldklEGAIg",
            "ASgFUgVEZXZJRBIYCgdEYXRhQnVmGAMgASgMUgdEYXRhQnVmIh4KHFByb3Rv",
            "Y1NldEdyb2JhbFByb3RlY3Q4MlJlc3AipQIKE1Byb3RvY1Jlc2VydmVTdG9w",
            "ODISGAoHRGV2VHlwZRgBIAEoBVIHRGV2VHlwZRIUCgVEZXZJRBgCIAEoBVIF",
            "RGV2SUQSEgoER3VpZBgDIAEoDFIER3VpZBIoCgdVbml0Q2hsGAQgAygLMg4u",
            "VW5pdENobDY0SW5mb1IHVW5pdENobBIcCglVbml0Q291bnQYBSABKAVSCVVu",
            "aXRDb3VudBIsChFSZXNlcnZlU3RvcE9wVHlwZRgGIAEoBVIRUmVzZXJ2ZVN0",
            "b3BPcFR5cGUSLAoRUmVzZXJ2ZVN0b3BCdWZMZW4YByABKAVSEVJlc2VydmVT",
            "dG9wQnVmTGVuEiYKDlJlc2VydmVTdG9wQnVmGAggASgMUg5SZXNlcnZlU3Rv",
            "cEJ1ZiIZChdQcm90b2NSZXNlcnZlU3RvcDgyUmVzcCKSAQoWUHJvdG9jR2V0",
            "UmVzZXJ2ZVN0b3A4MhIYCgdEZXZUeXBlGAEgASgFUgdEZXZUeXBlEhQKBURl",
            "dklEGAIgASgFUgVEZXZJRBIWCgZVbml0SUQYAyABKAVSBlVuaXRJRBIcCglD",
            "aGFubmVsSUQYBCABKAVSCUNoYW5uZWxJRBISCgRHdWlkGAUgASgMUgRHdWlk",
            "IhwKGlByb3RvY0dldFJlc2VydmVTdG9wODJSZXNwIkIKEFByb3RvY0dldERl",
            "dkluZm8SGAoHRGV2VHlwZRgBIAEoBVIHRGV2VHlwZRIUCgVEZXZJRBgCIAEo",
            "BVIFRGV2SUQivgEKFFByb3RvY0dldERldkluZm9SZXNwEhYKBlJlbWFyaxgB",
            "IAEoCVIGUmVtYXJrEh4KCldhdGVyRGV2SUQYAiADKAVSCldhdGVyRGV2SUQS",
            "JAoNUHJlc3N1cmVEZXZJRBgDIAMoBVINUHJlc3N1cmVEZXZJRBIqChBIZWln",
            "aHRHdWFnZURldklEGAQgAygFUhBIZWlnaHRHdWFnZURldklEEhwKCVRlbXBE",
            "ZXZJRBgFIAMoBVIJVGVtcERldklEIloKEFByb3RvY1NldERldkluZm8SGAoH",
            "RGV2VHlwZRgBIAEoBVIHRGV2VHlwZRIUCgVEZXZJRBgCIAEoBVIFRGV2SUQS",
            "FgoGUmVtYXJrGAMgASgJUgZSZW1hcmsiFgoUUHJvdG9jU2V0RGV2SW5mb1Jl",
            "c3AiPwoNUHJvdG9jRmx1c2hEZhIYCgdEZXZUeXBlGAEgASgFUgdEZXZUeXBl",
            "EhQKBURldklEGAIgASgFUgVEZXZJRCITChFQcm90b2NGbHVzaERmUmVzcCJ6",
            "Cg9Qcm90b2NMaWdodGVuODESGAoHRGV2VHlwZRgBIAEoBVIHRGV2VHlwZRIU",
            "CgVEZXZJRBgCIAEoBVIFRGV2SUQSNwoLTGlnaHRlbkluZm8YAyADKAsyFS5C",
            "VFNDUy5MaWdodGVuVW5pdENobFILTGlnaHRlbkluZm8iFQoTUHJvdG9jTGln",
            "aHRlbjgxUmVzcCJACg5Qcm90b2NYd2pWZXJFeBIYCgdEZXZUeXBlGAEgASgF",
            "UgdEZXZUeXBlEhQKBURldklEGAIgASgFUgVEZXZJRCI/ChJQcm90b2NYd2pW",
            "ZXJFeFJlc3ASKQoGWHdqVmVyGAEgAygLMhEuQlRTQ1MuUHJvWHdqSW5mb1IG",
            "WHdqVmVyIpkCChBQcm90b2NTZXRUZW1wTWFwEhgKB0RldlR5cGUYASABKAVS",
            "B0RldlR5cGUSFAoFRGV2SUQYAiABKAVSBURldklEEhIKBFR5cGUYAyABKAVS",
            "BFR5cGUSIgoMT3RoZXJEZXZUeXBlGAQgASgFUgxPdGhlckRldlR5cGUSIgoM",
            "VGhlcm1vc3RhdElEGAUgASgFUgxUaGVybW9zdGF0SUQSGAoHRmxvb3JJRBgG",
            "IAEoBVIHRmxvb3JJRBItCgdDaGxNYXBzGAcgAygLMhMuQlRTQ1MuU3RhcnRD",
            "aGxJbmZvUgdDaGxNYXBzEjAKCU90aGVyTWFwcxgIIAMoCzISLkJUU0NTLk90",
            "aGVyRGV2TWFwUglPdGhlck1hcHMiTgoUUHJvdG9jU2V0VGVtcE1hcFJlc3AS",
            "EgoEVHlwZRgBIAEoBVIEVHlwZRIiCgxPdGhlckRldlR5cGUYAiABKAVSDE90",
            "aGVyRGV2VHlwZSJCChBQcm90b2NHZXRUZW1wTWFwEhgKB0RldlR5cGUYASAB",
            "KAVSB0RldlR5cGUSFAoFRGV2SUQYAiABKAVSBURldklEIngKFFByb3RvY0dl",
            "dFRlbXBNYXBSZXNwEi4KB0NobE1hcHMYASADKAsyFC5CVFNDUy5UaGVybW9z",
            "dGF0TWFwUgdDaGxNYXBzEjAKCU90aGVyTWFwcxgCIAMoCzISLkJUU0NTLk90",
            "aGVyRGV2TWFwUglPdGhlck1hcHMihAEKDlByb3RvY1RGVFBGaWxlEhgKB0Rl",
            "dlR5cGUYASABKAVSB0RldlR5cGUSFAoFRGV2SUQYAiABKAVSBURldklEEhIK",
            "BFR5cGUYAyABKAVSBFR5cGUSGgoIRmlsZU5hbWUYBCABKAxSCEZpbGVOYW1l",
            "EhIKBFBvcnQYBSABKAVSBFBvcnQiKAoSUHJvdG9jVEZUUEZpbGVSZXNwEhIK",
            "BFR5cGUYASABKAVSBFR5cGUiEwoRUHJvdG9jU2VuZERCQ1Jlc3AiEgoQUHJv",
            "dG9jU2V0REJDUmVzcCJsCg9Qcm90b2NMYXN0UmVjRGYSGAoHRGV2VHlwZRgB",
            "IAEoBVIHRGV2VHlwZRIUCgVEZXZJRBgCIAEoBVIFRGV2SUQSKQoERGV2cxgD",
            "IAMoCzIVLkJUU0NTLlRad2pMYXN0RGZUaW1lUgREZXZzIkAKE1Byb3RvY0xh",
            "c3RSZWNEZlJlc3ASKQoERGV2cxgBIAMoCzIVLkJUU0NTLlRad2pMYXN0RGZU",
            "aW1lUgREZXZzIqkBChVQcm90b2NTZXRPdGhlckRldkN0cmwSGAoHRGV2VHlw",
            "ZRgBIAEoBVIHRGV2VHlwZRIUCgVEZXZJRBgCIAEoBVIFRGV2SUQSIgoMT3Ro",
            "ZXJEZXZUeXBlGAMgASgFUgxPdGhlckRldlR5cGUSGgoIQ3RybFR5cGUYBCAB",
            "KAVSCEN0cmxUeXBlEiAKC090aGVyRGV2SURzGAUgAygFUgtPdGhlckRldklE",
            "cyI/ChlQcm90b2NTZXRPdGhlckRldkN0cmxSZXNwEiIKDE90aGVyRGV2VHlw",
            "ZRgBIAEoBVIMT3RoZXJEZXZUeXBlIloKClByb3RvY0NhbGkSGAoHRGV2VHlw",
            "ZRgBIAEoBVIHRGV2VHlwZRIUCgVEZXZJRBgCIAEoBVIFRGV2SUQSHAoJQ2Fs",
            "aVZhbHVlGAMgASgMUglDYWxpVmFsdWUiLgoOUHJvdG9jQ2FsaVJlc3ASHAoJ",
            "Q2FsaVZhbHVlGAEgASgMUglDYWxpVmFsdWUiMgoYUHJvdG9jSGlzQ29udGlu",
            "dWVNYXBSZXNwEhYKBlRlc3RJRBgBIAEoDVIGVGVzdElEIj4KElByb3RvY01v",
            "ZGlmeTgzUmVzcBIUCgVDaGxJRBgBIAEoBVIFQ2hsSUQSEgoER3VpZBgCIAEo",
            "DFIER3VpZCJsChNQcm90b2NTZXRTdGVwODFSZXNwEhwKCVBhY2tJbmRleBgB",
            "IAEoBVIJUGFja0luZGV4EjcKDFN0YXJ0Q2hsSW5mbxgCIAMoCzITLkJUU0NT",
            "LlN0YXJ0Q2hsSW5mb1IMU3RhcnRDaGxJbmZvImwKE1Byb3RvY1NldFN0ZXA4",
            "MlJlc3ASHAoJUGFja0luZGV4GAEgASgFUglQYWNrSW5kZXgSNwoMU3RhcnRD",
            "aGxJbmZvGAIgAygLMhMuQlRTQ1MuU3RhcnRDaGxJbmZvUgxTdGFydENobElu",
            "Zm8iGQoXUHJvdG9jU2V0U3RlcEdsb2JhbFJlc3AiYAoRUHJvdG9jU3RhcnQ4",
            "M1Jlc3ASEgoER3VpZBgBIAEoDFIER3VpZBI3CgxTdGFydENobEluZm8YAiAD",
            "KAsyEy5CVFNDUy5TdGFydENobEluZm9SDFN0YXJ0Q2hsSW5mbyJTChZQcm90",
            "b2NTdGFydENvbmZpcm1SZXNwEhIKBEd1aWQYASABKAxSBEd1aWQSJQoEQ2hs",
            "cxgCIAMoCzIRLkJUU0NTLkNvbmZpcm1DaGxSBENobHMibgoWUHJvdG9jU2Vu",
            "ZFJURGF0YTgyUmVzcBInCgZSVERhdGEYASADKAsyDy5CVFNDUy5SVERhdGE4",
            "MlIGUlREYXRhEisKCFJURGF0YTgzGAIgAygLMg8uQlRTQ1MuUlREYXRhODNS",
            "CFJURGF0YTgzIogCChhQcm90b2NQTENGb3JtYXRpb25SZXN1bHQSGAoHRGV2",
            "VHlwZRgBIAEoBVIHRGV2VHlwZRIUCgVEZXZJRBgCIAEoBVIFRGV2SUQSJAoN",
            "UExDRGV2aWNlVHlwZRgDIAEoBVINUExDRGV2aWNlVHlwZRIoCg9aV0pJbnRl",
            "cmFsSmlnSUQYBCABKAVSD1pXSkludGVyYWxKaWdJRBIUCgVBbGxOZxgFIAEo",
            "BVIFQWxsTmcSKAoPRm9ybWF0aW9uUmVzdWx0GAYgAygFUg9Gb3JtYXRpb25S",
            "ZXN1bHQSLAoRRm9ybWF0aW9uUmVzdWx0RXgYByABKAxSEUZvcm1hdGlvblJl",
            "c3VsdEV4Ih4KHFByb3RvY1BMQ0Zvcm1hdGlvblJlc3VsdFJlc3AizQEKD1By",
            "b3RvY0JvbkN0cmw4MRIYCgdEZXZUeXBlGAEgASgFUgdEZXZUeXBlEhQKBURl",
            "dklEGAIgASgFUgVEZXZJRBImCg5IaWdoVmFjdXVtQ3RybBgDIAEoBVIOSGln",
            "aFZhY3V1bUN0cmwSJAoNTG93VmFjdXVtQ3RybBgEIAEoBVINTG93VmFjdXVt",
            "Q3RybBI8ChlNb2NvclBvc2l0aXZlUHJlc3N1cmVDdHJsGAUgASgFUhlNb2Nv",
            "clBvc2l0aXZlUHJlc3N1cmVDdHJsIhUKE1Byb3RvY0JvbkN0cmw4MVJlc3Ai",
            "2wQKEVByb3RvY0JvblN0YXR1czgxEhgKB0JvblR5cGUYASABKAVSB0JvblR5",
            "cGUSHAoJQm9uU3RhdHVzGAIgASgEUglCb25TdGF0dXMSLAoRUG9zaXRpdmVQ",
            "cmVzc3VyZTEYAyABKAVSEVBvc2l0aXZlUHJlc3N1cmUxEiwKEVBvc2l0aXZl",
            "UHJlc3N1cmUyGAQgASgFUhFQb3NpdGl2ZVByZXNzdXJlMhIsChFQb3NpdGl2",
            "ZVByZXNzdXJlMxgFIAEoBVIRUG9zaXRpdmVQcmVzc3VyZTMSLAoRUG9zaXRp",
            "dmVQcmVzc3VyZTQYBiABKAVSEVBvc2l0aXZlUHJlc3N1cmU0EiwKEU5lZ2F0",
            "aXZlUHJlc3N1cmUxGAcgASgFUhFOZWdhdGl2ZVByZXNzdXJlMRIsChFOZWdh",
            "dGl2ZVByZXNzdXJlMhgIIAEoBVIRTmVnYXRpdmVQcmVzc3VyZTISLAoRTmVn",
            "YXRpdmVQcmVzc3VyZTMYCSABKAVSEU5lZ2F0aXZlUHJlc3N1cmUzEiwKEU5l",
            "Z2F0aXZlUHJlc3N1cmU0GAogASgFUhFOZWdhdGl2ZVByZXNzdXJlNBImCg5G",
            "aXJlQWxhcm1UZW1wMRgLIAEoBVIORmlyZUFsYXJtVGVtcDESJgoORmlyZUFs",
            "YXJtVGVtcDIYDCABKAVSDkZpcmVBbGFybVRlbXAyEiYKDkZpcmVBbGFybVRl",
            "bXAzGA0gASgFUg5GaXJlQWxhcm1UZW1wMxImCg5GaXJlQWxhcm1UZW1wNBgO",
            "IAEoBVIORmlyZUFsYXJtVGVtcDQihwMKEFByb3RvY1p3alRvdGFsUlQSMQoD",
            "Q3B1GAEgASgLMh8uQlRTQ1MuUHJvdG9jWndqVG90YWxSVC5DcHVJbmZvUgND",
            "cHUSOQoGTWVtb3J5GAIgASgLMiEuQlRTQ1MuUHJvdG9jWndqVG90YWxSVC5T",
            "cGFjZUluZm9SBk1lbW9yeRI1CgREaXNrGAMgAygLMiEuQlRTQ1MuUHJvdG9j",
            "WndqVG90YWxSVC5TcGFjZUluZm9SBERpc2sSHgoKRHJhdWdodEZhbhgEIAMo",
            "BVIKRHJhdWdodEZhbhIcCglQYW5TdGF0dXMYBSADKAVSCVBhblN0YXR1cxI6",
            "CgtUZW1wZXJhdHVyZRgGIAMoCzIYLkJUU0NTLlRlbXBlcmF0dXJlU3RhdHVz",
            "UgtUZW1wZXJhdHVyZRodCgdDcHVJbmZvEhIKBFJhdGUYASABKAJSBFJhdGUa",
            "NQoJU3BhY2VJbmZvEhQKBVRvdGFsGAEgASgEUgVUb3RhbBISCgRVc2VkGAIg",
            "ASgEUgRVc2VkIuUZCg9Qcm90b2NQTENTdGF0dXMSJAoNUExDRGV2aWNlVHlw",
            "ZRgBIAEoBVINUExDRGV2aWNlVHlwZRIkCg1Db25uZWN0U3RhdHVzGAIgASgF",
            "Ug1Db25uZWN0U3RhdHVzEhwKCVBMQ1N0YXR1cxgDIAMoBVIJUExDU3RhdHVz",
            "EigKD0JhcmNvZGVDb21lRnJvbRgEIAMoBVIPQmFyY29kZUNvbWVGcm9tEiQK",
            "DUZpeHR1cmVTY3JlZW4YBSABKAVSDUZpeHR1cmVTY3JlZW4SIAoLRml4dHVy",
            "ZVRlbXAYBiABKAVSC0ZpeHR1cmVUZW1wEjQKFVdpdGhPcldpdGhvdXRCYXR0",
            "ZXJ5MhgHIAEoBVIVV2l0aE9yV2l0aG91dEJhdHRlcnkyEhYKBk1vdmUxMhgI",
            "IAEoBVIGTW92ZTEyEhYKBkljT3JBZxgJIAEoBVIGSWNPckFnEhYKBk1vdmUy",
            "MhgKIAEoBVIGTW92ZTIyEhQKBUFsbE5HGAsgASgFUgVBbGxORxIiCgxCYXJj",
            "b2RlVmFsaWQYDCABKAVSDEJhcmNvZGVWYWxpZBIcCglDYXBGaW5pc2gYDSAB",
            "KAVSCUNhcEZpbmlzaBIaCghDaGw1VkVychgOIAEoBVIIQ2hsNVZFcnISIAoL",
            "UHJlc3N1cmVFcnIYDyABKAVSC1ByZXNzdXJlRXJyEiwKEVRlbXBIZWF0aW5n",
            "U3dpdGNoGBAgASgFUhFUZW1wSGVhdGluZ1N3aXRjaBIaCghQb2xhcml0eRgR",
            "IAEoBVIIUG9sYXJpdHkSJgoOUHJlc3N1cmVDaGFuZ2UYEiABKAVSDlByZXNz",
            "dXJlQ2hhbmdlEh4KClN0ZXBGaW5pc2gYEyABKAVSClN0ZXBGaW5pc2gSFgoG",
            "UGFyYW0xGBQgASgFUgZQYXJhbTESFgoGUGFyYW0yGBUgASgFUgZQYXJhbTIS",
            "FgoGUGFyYW0zGBYgASgFUgZQYXJhbTMSFgoGUGFyYW00GBcgASgFUgZQYXJh",
            "bTQSFgoGUGFyYW01GBggASgFUgZQYXJhbTUSFgoGUGFyYW02GBkgASgFUgZQ",
            "YXJhbTYSFgoGUGFyYW03GBogASgFUgZQYXJhbTcSFgoGUGFyYW04GBsgASgF",
            "UgZQYXJhbTgSFgoGUGFyYW05GBwgASgFUgZQYXJhbTkSGAoHUGFyYW0xMBgd",
            "IAEoBVIHUGFyYW0xMBIYCgdQYXJhbTExGB4gASgFUgdQYXJhbTExEiIKDFBM",
            "Q1N0YXR1czQzMhgfIAMoDVIMUExDU3RhdHVzNDMyEkQKDFBsY1N0YXR1c01U",
            "VxggIAMoCzIgLkJUU0NTLlByb3RvY1BMQ1N0YXR1cy5TdGF0dXNNVFdSDFBs",
            "Y1N0YXR1c01UVxJKCg5QTENTdGF0dXMxMFBQTRghIAEoCzIiLkJUU0NTLlBy",
            "b3RvY1BMQ1N0YXR1cy5TdGF0dXMxMFBQTVIOUExDU3RhdHVzMTBQUE0SRwoN",
            "UExDU3RhdHVzTTJBVRgiIAEoCzIhLkJUU0NTLlByb3RvY1BMQ1N0YXR1cy5T",
            "dGF0dXNNMkFVUg1QTENTdGF0dXNNMkFVElMKEVBMQ1N0YXR1c01pbmlDZWxs",
            "GCMgASgLMiUuQlRTQ1MuUHJvdG9jUExDU3RhdHVzLlN0YXR1c01pbmlDZWxs",
            "UhFQTENTdGF0dXNNaW5pQ2VsbBJECgxQbGNTdGF0dXMzUFQYJCABKAsyIC5C",
            "VFNDUy5Qcm90b2NQTENTdGF0dXMuU3RhdHVzM1BUUgxQbGNTdGF0dXMzUFQS",
            "QQoLUGxjU3RhdHVzSk4YJSABKAsyHy5CVFNDUy5Qcm90b2NQTENTdGF0dXMu",
            "U3RhdHVzSk5SC1BsY1N0YXR1c0pOEjUKDFBMQ1N0YXR1c1RGRRgmIAEoCzIR",
            "LlBMQ1N0YXR1c1RGRUluZm9SDFBMQ1N0YXR1c1RGRRrWAQoKQ29vbFN0YXR1",
            "cxIaCghDb21lRnJvbRgBIAEoBVIIQ29tZUZyb20SFgoGU3RhdHVzGAIgASgF",
            "UgZTdGF0dXMSFAoFUHJlc3MYAyABKAVSBVByZXNzEhoKCFByZXNzU2V0GAQg",
            "ASgFUghQcmVzc1NldBIWCgZUZW1wSW4YBSABKAVSBlRlbXBJbhIaCghUZW1w",
            "T3V0MRgGIAEoBVIIVGVtcE91dDESGgoIVGVtcE91dDIYByABKAVSCFRlbXBP",
            "dXQyEhIKBFRlbXAYCCADKAVSBFRlbXAalAEKC1N0YXR1czEwUFBNEiQKDUNv",
            "bm5lY3RTdGF0dXMYASABKAVSDUNvbm5lY3RTdGF0dXMSHAoJSG90U3RhdHVz",
            "GAIgAygFUglIb3RTdGF0dXMSQQoKQ29vbFN0YXR1cxgDIAMoCzIhLkJUU0NT",
            "LlByb3RvY1BMQ1N0YXR1cy5Db29sU3RhdHVzUgpDb29sU3RhdHVzGicKC0Jh",
            "cmNvZGVJbmZvEhgKB0JhcmNvZGUYASADKAlSB0JhcmNvZGUavQMKClN0YXR1",
            "c00yQVUSJAoNQ29ubmVjdFN0YXR1cxgBIAEoBVINQ29ubmVjdFN0YXR1cxIc",
            "CglIb3RTdGF0dXMYAiADKAVSCUhvdFN0YXR1cxJBCgpDb29sU3RhdHVzGAMg",
            "AygLMiEuQlRTQ1MuUHJvdG9jUExDU3RhdHVzLkNvb2xTdGF0dXNSCkNvb2xT",
            "dGF0dXMSHgoKQmF0dGVyeUxvYxgEIAMoBVIKQmF0dGVyeUxvYxJECgtCYXJj",
            "b2RlSW5mbxgFIAMoCzIiLkJUU0NTLlByb3RvY1BMQ1N0YXR1cy5CYXJjb2Rl",
            "SW5mb1ILQmFyY29kZUluZm8SIgoMQmFyY29kZUluZGV4GAYgASgIUgxCYXJj",
            "b2RlSW5kZXgSKAoPSG90QmFyY29kZUluZGV4GAcgAygFUg9Ib3RCYXJjb2Rl",
            "SW5kZXgSKgoQQ29vbEJhcmNvZGVJbmRleBgIIAMoBVIQQ29vbEJhcmNvZGVJ",
            "bmRleBIaCghPdGhlclp3ahgJIAEoBVIIT3RoZXJad2oSLAoRT3RoZXJad2pI",
            "b3RTdGF0dXMYCiADKAVSEU90aGVyWndqSG90U3RhdHVzGtwBCg5TdGF0dXNN",
            "aW5pQ2VsbBIkCg1Db25uZWN0U3RhdHVzGAEgASgFUg1Db25uZWN0U3RhdHVz",
            "EhoKCFByZXNzdXJlGAIgAygFUghQcmVzc3VyZRIkCg1QcmVzc1NldHRpbmcx",
            "GAMgAygFUg1QcmVzc1NldHRpbmcxEiQKDVByZXNzU2V0dGluZzIYBCADKAVS",
            "DVByZXNzU2V0dGluZzISJAoNUHJlc3NTZXR0aW5nMxgFIAMoBVINUHJlc3NT",
            "ZXR0aW5nMxIWCgZTdGF0dXMYBiADKAVSBlN0YXR1cxrZAgoNU3RhdHVzM1BU",
            "SXRlbRIWCgZTdGF0dXMYASABKAVSBlN0YXR1cxIaCghDdHJsVHlwZRgCIAEo",
            "BVIIQ3RybFR5cGUSGAoHRXJyQ29kZRgDIAEoBVIHRXJyQ29kZRIUCgVQcmVz",
            "cxgEIAEoBVIFUHJlc3MSGAoHRXZuVGVtcBgFIAEoBVIHRXZuVGVtcBIiCgxF",
            "dm5UZW1wUmlnaHQYBiABKAVSDEV2blRlbXBSaWdodBIaCghFdm5UZW1wMxgH",
            "IAEoBVIIRXZuVGVtcDMSGgoIRXZuVGVtcDQYCCABKAVSCEV2blRlbXA0EhoK",
            "CEV2blRlbXA1GAkgASgFUghFdm5UZW1wNRIaCghFdm5UZW1wNhgKIAEoBVII",
            "RXZuVGVtcDYSGgoIRXZuVGVtcDcYCyABKAVSCEV2blRlbXA3EhoKCEV2blRl",
            "bXA4GAwgASgFUghFdm5UZW1wOBq3AQoJU3RhdHVzM1BUEiQKDUNvbm5lY3RT",
            "dGF0dXMYASABKAVSDUNvbm5lY3RTdGF0dXMSJAoNR2VuZXJhbFN0YXR1cxgC",
            "IAEoBVINR2VuZXJhbFN0YXR1cxIgCgtXaG9sZVN0YXR1cxgDIAEoBVILV2hv",
            "bGVTdGF0dXMSPAoGU3RhdHVzGAQgAygLMiQuQlRTQ1MuUHJvdG9jUExDU3Rh",
            "dHVzLlN0YXR1czNQVEl0ZW1SBlN0YXR1cxq8AQoIU3RhdHVzSk4SFgoGU3Rh",
            "dHVzGAEgAygFUgZTdGF0dXMSGgoITG9jYXRpb24YAiADKAVSCExvY2F0aW9u",
            "EhIKBEF1dG8YAyADKAVSBEF1dG8SJAoNUHJvY2Vzc1N0YXR1cxgEIAMoBVIN",
            "UHJvY2Vzc1N0YXR1cxIiCgxSb3RhdGVTdGF0dXMYBSADKAVSDFJvdGF0ZVN0",
            "YXR1cxIeCgpUcmF5U3RhdHVzGAYgAygFUgpUcmF5U3RhdHVzGiMKCVN0YXR1",
            "c01UVxIWCgZTdGF0dXMYASADKAVSBlN0YXR1c2IGcHJvdG8z"));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_BTSCS_StartChlInfo__Descriptor = Descriptor.MessageTypes[0];
        internal__static_BTSCS_StartChlInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.StartChlInfo, global::BTSCS.StartChlInfo.Builder>(
            internal__static_BTSCS_StartChlInfo__Descriptor,
            new string[] { "UnitID", "ChlID", "TestID", });
        internal__static_BTSCS_ConfirmChl__Descriptor = Descriptor.MessageTypes[1];
        internal__static_BTSCS_ConfirmChl__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ConfirmChl, global::BTSCS.ConfirmChl.Builder>(
            internal__static_BTSCS_ConfirmChl__Descriptor,
            new string[] { "UnitID", "ChlID", });
        internal__static_BTSCS_LightenUnitChl__Descriptor = Descriptor.MessageTypes[2];
        internal__static_BTSCS_LightenUnitChl__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.LightenUnitChl, global::BTSCS.LightenUnitChl.Builder>(
            internal__static_BTSCS_LightenUnitChl__Descriptor,
            new string[] { "UnitID", "ChlID", "Lighten", });
        internal__static_BTSCS_TZwjLastDfTime__Descriptor = Descriptor.MessageTypes[3];
        internal__static_BTSCS_TZwjLastDfTime__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.TZwjLastDfTime, global::BTSCS.TZwjLastDfTime.Builder>(
            internal__static_BTSCS_TZwjLastDfTime__Descriptor,
            new string[] { "DevType", "DevID", "Time", });
        internal__static_BTSCS_ThermostatMap__Descriptor = Descriptor.MessageTypes[4];
        internal__static_BTSCS_ThermostatMap__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ThermostatMap, global::BTSCS.ThermostatMap.Builder>(
            internal__static_BTSCS_ThermostatMap__Descriptor,
            new string[] { "ThermostatID", "FloorID", "UnitID", "ChlID", });
        internal__static_BTSCS_OtherDevMap__Descriptor = Descriptor.MessageTypes[5];
        internal__static_BTSCS_OtherDevMap__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.OtherDevMap, global::BTSCS.OtherDevMap.Builder>(
            internal__static_BTSCS_OtherDevMap__Descriptor,
            new string[] { "UnitID", "ChlID", "ThermostatID", "FloorID", "ThermostatType", });
        internal__static_BTSCS_ProXwjInfo__Descriptor = Descriptor.MessageTypes[6];
        internal__static_BTSCS_ProXwjInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProXwjInfo, global::BTSCS.ProXwjInfo.Builder>(
            internal__static_BTSCS_ProXwjInfo__Descriptor,
            new string[] { });
        internal__static_BTSCS_TemperatureStatus__Descriptor = Descriptor.MessageTypes[7];
        internal__static_BTSCS_TemperatureStatus__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.TemperatureStatus, global::BTSCS.TemperatureStatus.Builder>(
            internal__static_BTSCS_TemperatureStatus__Descriptor,
            new string[] { "Type", "Status", "ErrCode", });
        internal__static_BTSCS_RTData82__Descriptor = Descriptor.MessageTypes[8];
        internal__static_BTSCS_RTData82__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.RTData82, global::BTSCS.RTData82.Builder>(
            internal__static_BTSCS_RTData82__Descriptor,
            new string[] { "ChlID", "AuxChlID", "DataFlag", "Cycle", "StepID", "StepType", "WorkType", "TestTime", "Volt", "Curr", "IR", "Temp", "CCap", "DCCap", "CEng", "DCEng", "CurStepRange", "PrtCode", "TestID", "TotalTime", "SeqID", "DfSeqIDCurr", "ReserveStopStep", "ReserveStopCycle", "ReserveStopType", "TotalCap", "TotalEng", });
        internal__static_BTSCS_RTData83__Descriptor = Descriptor.MessageTypes[9];
        internal__static_BTSCS_RTData83__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.RTData83, global::BTSCS.RTData83.Builder>(
            internal__static_BTSCS_RTData83__Descriptor,
            new string[] { "ChlID", "AuxChlID", "DataFlag", "Cycle", "StepID", "StepType", "WorkType", "TestTime", "Volt", "Curr", "IR", "Temp", "CCap", "DCCap", "CEng", "DCEng", "CurStepRange", "PrtCode", "TestID", "TotalTime", "SeqID", "DfSeqIDCurr", "ReserveStopStep", "ReserveStopCycle", "ReserveStopType", "TotalCap", "TotalEng", });
        internal__static_BTSCS_ProtocDeleteSelectVirtualDevID__Descriptor = Descriptor.MessageTypes[10];
        internal__static_BTSCS_ProtocDeleteSelectVirtualDevID__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocDeleteSelectVirtualDevID, global::BTSCS.ProtocDeleteSelectVirtualDevID.Builder>(
            internal__static_BTSCS_ProtocDeleteSelectVirtualDevID__Descriptor,
            new string[] { "DevType", "DevID", "DevCount", });
        internal__static_BTSCS_ProtocDeleteSelectVirtualDevIDResp__Descriptor = Descriptor.MessageTypes[11];
        internal__static_BTSCS_ProtocDeleteSelectVirtualDevIDResp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocDeleteSelectVirtualDevIDResp, global::BTSCS.ProtocDeleteSelectVirtualDevIDResp.Builder>(
            internal__static_BTSCS_ProtocDeleteSelectVirtualDevIDResp__Descriptor,
            new string[] { });
        internal__static_BTSCS_ProtocSetMapToDBEx__Descriptor = Descriptor.MessageTypes[12];
        internal__static_BTSCS_ProtocSetMapToDBEx__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetMapToDBEx, global::BTSCS.ProtocSetMapToDBEx.Builder>(
            internal__static_BTSCS_ProtocSetMapToDBEx__Descriptor,
            new string[] { "DevType", "DevID", "ChlMapInfo", });
        internal__static_BTSCS_ProtocSetMapToDBEx_ChlMap__Descriptor = internal__static_BTSCS_ProtocSetMapToDBEx__Descriptor.NestedTypes[0];
        internal__static_BTSCS_ProtocSetMapToDBEx_ChlMap__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetMapToDBEx.Types.ChlMap, global::BTSCS.ProtocSetMapToDBEx.Types.ChlMap.Builder>(
            internal__static_BTSCS_ProtocSetMapToDBEx_ChlMap__Descriptor,
            new string[] { });
        internal__static_BTSCS_ProtocSetMapToDBExResp__Descriptor = Descriptor.MessageTypes[13];
        internal__static_BTSCS_ProtocSetMapToDBExResp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetMapToDBExResp, global::BTSCS.ProtocSetMapToDBExResp.Builder>(
            internal__static_BTSCS_ProtocSetMapToDBExResp__Descriptor,
            new string[] { });
        internal__static_BTSCS_ProtocJump83__Descriptor = Descriptor.MessageTypes[14];
        internal__static_BTSCS_ProtocJump83__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocJump83, global::BTSCS.ProtocJump83.Builder>(
            internal__static_BTSCS_ProtocJump83__Descriptor,
            new string[] { "DevType", "DevID", "UnitID", "Channel", "StepID", });
        internal__static_BTSCS_ProtocJump83Resp__Descriptor = Descriptor.MessageTypes[15];
        internal__static_BTSCS_ProtocJump83Resp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocJump83Resp, global::BTSCS.ProtocJump83Resp.Builder>(
            internal__static_BTSCS_ProtocJump83Resp__Descriptor,
            new string[] { "Channel", });
        internal__static_BTSCS_ProtocSendChlCtrl__Descriptor = Descriptor.MessageTypes[16];
        internal__static_BTSCS_ProtocSendChlCtrl__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSendChlCtrl, global::BTSCS.ProtocSendChlCtrl.Builder>(
            internal__static_BTSCS_ProtocSendChlCtrl__Descriptor,
            new string[] { "DevType", "DevID", "UnitID", "ChlID", "CtrlType", });
        internal__static_BTSCS_ProtocSendChlCtrlResp__Descriptor = Descriptor.MessageTypes[17];
        internal__static_BTSCS_ProtocSendChlCtrlResp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSendChlCtrlResp, global::BTSCS.ProtocSendChlCtrlResp.Builder>(
            internal__static_BTSCS_ProtocSendChlCtrlResp__Descriptor,
            new string[] { });
        internal__static_BTSCS_ProtocSetGrobalProtect82__Descriptor = Descriptor.MessageTypes[18];
        internal__static_BTSCS_ProtocSetGrobalProtect82__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetGrobalProtect82, global::BTSCS.ProtocSetGrobalProtect82.Builder>(
            internal__static_BTSCS_ProtocSetGrobalProtect82__Descriptor,
            new string[] { "DevType", "DevID", "DataBuf", });
        internal__static_BTSCS_ProtocSetGrobalProtect82Resp__Descriptor = Descriptor.MessageTypes[19];
        internal__static_BTSCS_ProtocSetGrobalProtect82Resp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetGrobalProtect82Resp, global::BTSCS.ProtocSetGrobalProtect82Resp.Builder>(
            internal__static_BTSCS_ProtocSetGrobalProtect82Resp__Descriptor,
            new string[] { });
        internal__static_BTSCS_ProtocReserveStop82__Descriptor = Descriptor.MessageTypes[20];
        internal__static_BTSCS_ProtocReserveStop82__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocReserveStop82, global::BTSCS.ProtocReserveStop82.Builder>(
            internal__static_BTSCS_ProtocReserveStop82__Descriptor,
            new string[] { "DevType", "DevID", "Guid", "UnitChl", "UnitCount", "ReserveStopOpType", "ReserveStopBufLen", "ReserveStopBuf", });
        internal__static_BTSCS_ProtocReserveStop82Resp__Descriptor = Descriptor.MessageTypes[21];
        internal__static_BTSCS_ProtocReserveStop82Resp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocReserveStop82Resp, global::BTSCS.ProtocReserveStop82Resp.Builder>(
            internal__static_BTSCS_ProtocReserveStop82Resp__Descriptor,
            new string[] { });
        internal__static_BTSCS_ProtocGetReserveStop82__Descriptor = Descriptor.MessageTypes[22];
        internal__static_BTSCS_ProtocGetReserveStop82__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocGetReserveStop82, global::BTSCS.ProtocGetReserveStop82.Builder>(
            internal__static_BTSCS_ProtocGetReserveStop82__Descriptor,
            new string[] { "DevType", "DevID", "UnitID", "ChannelID", "Guid", });
        internal__static_BTSCS_ProtocGetReserveStop82Resp__Descriptor = Descriptor.MessageTypes[23];
        internal__static_BTSCS_ProtocGetReserveStop82Resp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocGetReserveStop82Resp, global::BTSCS.ProtocGetReserveStop82Resp.Builder>(
            internal__static_BTSCS_ProtocGetReserveStop82Resp__Descriptor,
            new string[] { });
        internal__static_BTSCS_ProtocGetDevInfo__Descriptor = Descriptor.MessageTypes[24];
        internal__static_BTSCS_ProtocGetDevInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocGetDevInfo, global::BTSCS.ProtocGetDevInfo.Builder>(
            internal__static_BTSCS_ProtocGetDevInfo__Descriptor,
            new string[] { "DevType", "DevID", });
        internal__static_BTSCS_ProtocGetDevInfoResp__Descriptor = Descriptor.MessageTypes[25];
        internal__static_BTSCS_ProtocGetDevInfoResp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocGetDevInfoResp, global::BTSCS.ProtocGetDevInfoResp.Builder>(
            internal__static_BTSCS_ProtocGetDevInfoResp__Descriptor,
            new string[] { "Remark", "WaterDevID", "PressureDevID", "HeightGuageDevID", "TempDevID", });
        internal__static_BTSCS_ProtocSetDevInfo__Descriptor = Descriptor.MessageTypes[26];
        internal__static_BTSCS_ProtocSetDevInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetDevInfo, global::BTSCS.ProtocSetDevInfo.Builder>(
            internal__static_BTSCS_ProtocSetDevInfo__Descriptor,
            new string[] { "DevType", "DevID", "Remark", });
        internal__static_BTSCS_ProtocSetDevInfoResp__Descriptor = Descriptor.MessageTypes[27];
        internal__static_BTSCS_ProtocSetDevInfoResp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetDevInfoResp, global::BTSCS.ProtocSetDevInfoResp.Builder>(
            internal__static_BTSCS_ProtocSetDevInfoResp__Descriptor,
            new string[] { });
        internal__static_BTSCS_ProtocFlushDf__Descriptor = Descriptor.MessageTypes[28];
        internal__static_BTSCS_ProtocFlushDf__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocFlushDf, global::BTSCS.ProtocFlushDf.Builder>(
            internal__static_BTSCS_ProtocFlushDf__Descriptor,
            new string[] { "DevType", "DevID", });
        internal__static_BTSCS_ProtocFlushDfResp__Descriptor = Descriptor.MessageTypes[29];
        internal__static_BTSCS_ProtocFlushDfResp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocFlushDfResp, global::BTSCS.ProtocFlushDfResp.Builder>(
            internal__static_BTSCS_ProtocFlushDfResp__Descriptor,
            new string[] { });
        internal__static_BTSCS_ProtocLighten81__Descriptor = Descriptor.MessageTypes[30];
        internal__static_BTSCS_ProtocLighten81__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocLighten81, global::BTSCS.ProtocLighten81.Builder>(
            internal__static_BTSCS_ProtocLighten81__Descriptor,
            new string[] { "DevType", "DevID", "LightenInfo", });
        internal__static_BTSCS_ProtocLighten81Resp__Descriptor = Descriptor.MessageTypes[31];
        internal__static_BTSCS_ProtocLighten81Resp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocLighten81Resp, global::BTSCS.ProtocLighten81Resp.Builder>(
            internal__static_BTSCS_ProtocLighten81Resp__Descriptor,
            new string[] { });
        internal__static_BTSCS_ProtocXwjVerEx__Descriptor = Descriptor.MessageTypes[32];
        internal__static_BTSCS_ProtocXwjVerEx__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocXwjVerEx, global::BTSCS.ProtocXwjVerEx.Builder>(
            internal__static_BTSCS_ProtocXwjVerEx__Descriptor,
            new string[] { "DevType", "DevID", });
        internal__static_BTSCS_ProtocXwjVerExResp__Descriptor = Descriptor.MessageTypes[33];
        internal__static_BTSCS_ProtocXwjVerExResp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocXwjVerExResp, global::BTSCS.ProtocXwjVerExResp.Builder>(
            internal__static_BTSCS_ProtocXwjVerExResp__Descriptor,
            new string[] { "XwjVer", });
        internal__static_BTSCS_ProtocSetTempMap__Descriptor = Descriptor.MessageTypes[34];
        internal__static_BTSCS_ProtocSetTempMap__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetTempMap, global::BTSCS.ProtocSetTempMap.Builder>(
            internal__static_BTSCS_ProtocSetTempMap__Descriptor,
            new string[] { "DevType", "DevID", "Type", "OtherDevType", "ThermostatID", "FloorID", "ChlMaps", "OtherMaps", });
        internal__static_BTSCS_ProtocSetTempMapResp__Descriptor = Descriptor.MessageTypes[35];
        internal__static_BTSCS_ProtocSetTempMapResp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetTempMapResp, global::BTSCS.ProtocSetTempMapResp.Builder>(
            internal__static_BTSCS_ProtocSetTempMapResp__Descriptor,
            new string[] { "Type", "OtherDevType", });
        internal__static_BTSCS_ProtocGetTempMap__Descriptor = Descriptor.MessageTypes[36];
        internal__static_BTSCS_ProtocGetTempMap__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocGetTempMap, global::BTSCS.ProtocGetTempMap.Builder>(
            internal__static_BTSCS_ProtocGetTempMap__Descriptor,
            new string[] { "DevType", "DevID", });
        internal__static_BTSCS_ProtocGetTempMapResp__Descriptor = Descriptor.MessageTypes[37];
        internal__static_BTSCS_ProtocGetTempMapResp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocGetTempMapResp, global::BTSCS.ProtocGetTempMapResp.Builder>(
            internal__static_BTSCS_ProtocGetTempMapResp__Descriptor,
            new string[] { "ChlMaps", "OtherMaps", });
        internal__static_BTSCS_ProtocTFTPFile__Descriptor = Descriptor.MessageTypes[38];
        internal__static_BTSCS_ProtocTFTPFile__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocTFTPFile, global::BTSCS.ProtocTFTPFile.Builder>(
            internal__static_BTSCS_ProtocTFTPFile__Descriptor,
            new string[] { "DevType", "DevID", "Type", "FileName", "Port", });
        internal__static_BTSCS_ProtocTFTPFileResp__Descriptor = Descriptor.MessageTypes[39];
        internal__static_BTSCS_ProtocTFTPFileResp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocTFTPFileResp, global::BTSCS.ProtocTFTPFileResp.Builder>(
            internal__static_BTSCS_ProtocTFTPFileResp__Descriptor,
            new string[] { "Type", });
        internal__static_BTSCS_ProtocSendDBCResp__Descriptor = Descriptor.MessageTypes[40];
        internal__static_BTSCS_ProtocSendDBCResp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSendDBCResp, global::BTSCS.ProtocSendDBCResp.Builder>(
            internal__static_BTSCS_ProtocSendDBCResp__Descriptor,
            new string[] { });
        internal__static_BTSCS_ProtocSetDBCResp__Descriptor = Descriptor.MessageTypes[41];
        internal__static_BTSCS_ProtocSetDBCResp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetDBCResp, global::BTSCS.ProtocSetDBCResp.Builder>(
            internal__static_BTSCS_ProtocSetDBCResp__Descriptor,
            new string[] { });
        internal__static_BTSCS_ProtocLastRecDf__Descriptor = Descriptor.MessageTypes[42];
        internal__static_BTSCS_ProtocLastRecDf__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocLastRecDf, global::BTSCS.ProtocLastRecDf.Builder>(
            internal__static_BTSCS_ProtocLastRecDf__Descriptor,
            new string[] { "DevType", "DevID", "Devs", });
        internal__static_BTSCS_ProtocLastRecDfResp__Descriptor = Descriptor.MessageTypes[43];
        internal__static_BTSCS_ProtocLastRecDfResp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocLastRecDfResp, global::BTSCS.ProtocLastRecDfResp.Builder>(
            internal__static_BTSCS_ProtocLastRecDfResp__Descriptor,
            new string[] { "Devs", });
        internal__static_BTSCS_ProtocSetOtherDevCtrl__Descriptor = Descriptor.MessageTypes[44];
        internal__static_BTSCS_ProtocSetOtherDevCtrl__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetOtherDevCtrl, global::BTSCS.ProtocSetOtherDevCtrl.Builder>(
            internal__static_BTSCS_ProtocSetOtherDevCtrl__Descriptor,
            new string[] { "DevType", "DevID", "OtherDevType", "CtrlType", "OtherDevIDs", });
        internal__static_BTSCS_ProtocSetOtherDevCtrlResp__Descriptor = Descriptor.MessageTypes[45];
        internal__static_BTSCS_ProtocSetOtherDevCtrlResp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetOtherDevCtrlResp, global::BTSCS.ProtocSetOtherDevCtrlResp.Builder>(
            internal__static_BTSCS_ProtocSetOtherDevCtrlResp__Descriptor,
            new string[] { "OtherDevType", });
        internal__static_BTSCS_ProtocCali__Descriptor = Descriptor.MessageTypes[46];
        internal__static_BTSCS_ProtocCali__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocCali, global::BTSCS.ProtocCali.Builder>(
            internal__static_BTSCS_ProtocCali__Descriptor,
            new string[] { "DevType", "DevID", "CaliValue", });
        internal__static_BTSCS_ProtocCaliResp__Descriptor = Descriptor.MessageTypes[47];
        internal__static_BTSCS_ProtocCaliResp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocCaliResp, global::BTSCS.ProtocCaliResp.Builder>(
            internal__static_BTSCS_ProtocCaliResp__Descriptor,
            new string[] { "CaliValue", });
        internal__static_BTSCS_ProtocHisContinueMapResp__Descriptor = Descriptor.MessageTypes[48];
        internal__static_BTSCS_ProtocHisContinueMapResp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocHisContinueMapResp, global::BTSCS.ProtocHisContinueMapResp.Builder>(
            internal__static_BTSCS_ProtocHisContinueMapResp__Descriptor,
            new string[] { "TestID", });
        internal__static_BTSCS_ProtocModify83Resp__Descriptor = Descriptor.MessageTypes[49];
        internal__static_BTSCS_ProtocModify83Resp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocModify83Resp, global::BTSCS.ProtocModify83Resp.Builder>(
            internal__static_BTSCS_ProtocModify83Resp__Descriptor,
            new string[] { "ChlID", "Guid", });
        internal__static_BTSCS_ProtocSetStep81Resp__Descriptor = Descriptor.MessageTypes[50];
        internal__static_BTSCS_ProtocSetStep81Resp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetStep81Resp, global::BTSCS.ProtocSetStep81Resp.Builder>(
            internal__static_BTSCS_ProtocSetStep81Resp__Descriptor,
            new string[] { "PackIndex", "StartChlInfo", });
        internal__static_BTSCS_ProtocSetStep82Resp__Descriptor = Descriptor.MessageTypes[51];
        internal__static_BTSCS_ProtocSetStep82Resp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetStep82Resp, global::BTSCS.ProtocSetStep82Resp.Builder>(
            internal__static_BTSCS_ProtocSetStep82Resp__Descriptor,
            new string[] { "PackIndex", "StartChlInfo", });
        internal__static_BTSCS_ProtocSetStepGlobalResp__Descriptor = Descriptor.MessageTypes[52];
        internal__static_BTSCS_ProtocSetStepGlobalResp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetStepGlobalResp, global::BTSCS.ProtocSetStepGlobalResp.Builder>(
            internal__static_BTSCS_ProtocSetStepGlobalResp__Descriptor,
            new string[] { });
        internal__static_BTSCS_ProtocStart83Resp__Descriptor = Descriptor.MessageTypes[53];
        internal__static_BTSCS_ProtocStart83Resp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocStart83Resp, global::BTSCS.ProtocStart83Resp.Builder>(
            internal__static_BTSCS_ProtocStart83Resp__Descriptor,
            new string[] { "Guid", "StartChlInfo", });
        internal__static_BTSCS_ProtocStartConfirmResp__Descriptor = Descriptor.MessageTypes[54];
        internal__static_BTSCS_ProtocStartConfirmResp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocStartConfirmResp, global::BTSCS.ProtocStartConfirmResp.Builder>(
            internal__static_BTSCS_ProtocStartConfirmResp__Descriptor,
            new string[] { "Guid", "Chls", });
        internal__static_BTSCS_ProtocSendRTData82Resp__Descriptor = Descriptor.MessageTypes[55];
        internal__static_BTSCS_ProtocSendRTData82Resp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSendRTData82Resp, global::BTSCS.ProtocSendRTData82Resp.Builder>(
            internal__static_BTSCS_ProtocSendRTData82Resp__Descriptor,
            new string[] { "RTData", "RTData83", });
        internal__static_BTSCS_ProtocPLCFormationResult__Descriptor = Descriptor.MessageTypes[56];
        internal__static_BTSCS_ProtocPLCFormationResult__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocPLCFormationResult, global::BTSCS.ProtocPLCFormationResult.Builder>(
            internal__static_BTSCS_ProtocPLCFormationResult__Descriptor,
            new string[] { "DevType", "DevID", "PLCDeviceType", "ZWJInteralJigID", "AllNg", "FormationResult", "FormationResultEx", });
        internal__static_BTSCS_ProtocPLCFormationResultResp__Descriptor = Descriptor.MessageTypes[57];
        internal__static_BTSCS_ProtocPLCFormationResultResp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocPLCFormationResultResp, global::BTSCS.ProtocPLCFormationResultResp.Builder>(
            internal__static_BTSCS_ProtocPLCFormationResultResp__Descriptor,
            new string[] { });
        internal__static_BTSCS_ProtocBonCtrl81__Descriptor = Descriptor.MessageTypes[58];
        internal__static_BTSCS_ProtocBonCtrl81__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocBonCtrl81, global::BTSCS.ProtocBonCtrl81.Builder>(
            internal__static_BTSCS_ProtocBonCtrl81__Descriptor,
            new string[] { "DevType", "DevID", "HighVacuumCtrl", "LowVacuumCtrl", "MocorPositivePressureCtrl", });
        internal__static_BTSCS_ProtocBonCtrl81Resp__Descriptor = Descriptor.MessageTypes[59];
        internal__static_BTSCS_ProtocBonCtrl81Resp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocBonCtrl81Resp, global::BTSCS.ProtocBonCtrl81Resp.Builder>(
            internal__static_BTSCS_ProtocBonCtrl81Resp__Descriptor,
            new string[] { });
        internal__static_BTSCS_ProtocBonStatus81__Descriptor = Descriptor.MessageTypes[60];
        internal__static_BTSCS_ProtocBonStatus81__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocBonStatus81, global::BTSCS.ProtocBonStatus81.Builder>(
            internal__static_BTSCS_ProtocBonStatus81__Descriptor,
            new string[] { "BonType", "BonStatus", "PositivePressure1", "PositivePressure2", "PositivePressure3", "PositivePressure4", "NegativePressure1", "NegativePressure2", "NegativePressure3", "NegativePressure4", "FireAlarmTemp1", "FireAlarmTemp2", "FireAlarmTemp3", "FireAlarmTemp4", });
        internal__static_BTSCS_ProtocZwjTotalRT__Descriptor = Descriptor.MessageTypes[61];
        internal__static_BTSCS_ProtocZwjTotalRT__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocZwjTotalRT, global::BTSCS.ProtocZwjTotalRT.Builder>(
            internal__static_BTSCS_ProtocZwjTotalRT__Descriptor,
            new string[] { "Cpu", "Memory", "Disk", "DraughtFan", "PanStatus", "Temperature", });
        internal__static_BTSCS_ProtocZwjTotalRT_CpuInfo__Descriptor = internal__static_BTSCS_ProtocZwjTotalRT__Descriptor.NestedTypes[0];
        internal__static_BTSCS_ProtocZwjTotalRT_CpuInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocZwjTotalRT.Types.CpuInfo, global::BTSCS.ProtocZwjTotalRT.Types.CpuInfo.Builder>(
            internal__static_BTSCS_ProtocZwjTotalRT_CpuInfo__Descriptor,
            new string[] { "Rate", });
        internal__static_BTSCS_ProtocZwjTotalRT_SpaceInfo__Descriptor = internal__static_BTSCS_ProtocZwjTotalRT__Descriptor.NestedTypes[1];
        internal__static_BTSCS_ProtocZwjTotalRT_SpaceInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocZwjTotalRT.Types.SpaceInfo, global::BTSCS.ProtocZwjTotalRT.Types.SpaceInfo.Builder>(
            internal__static_BTSCS_ProtocZwjTotalRT_SpaceInfo__Descriptor,
            new string[] { "Total", "Used", });
        internal__static_BTSCS_ProtocPLCStatus__Descriptor = Descriptor.MessageTypes[62];
        internal__static_BTSCS_ProtocPLCStatus__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocPLCStatus, global::BTSCS.ProtocPLCStatus.Builder>(
            internal__static_BTSCS_ProtocPLCStatus__Descriptor,
            new string[] { "PLCDeviceType", "ConnectStatus", "PLCStatus", "BarcodeComeFrom", "FixtureScreen", "FixtureTemp", "WithOrWithoutBattery2", "Move12", "IcOrAg", "Move22", "AllNG", "BarcodeValid", "CapFinish", "Chl5VErr", "PressureErr", "TempHeatingSwitch", "Polarity", "PressureChange", "StepFinish", "Param1", "Param2", "Param3", "Param4", "Param5", "Param6", "Param7", "Param8", "Param9", "Param10", "Param11", "PLCStatus432", "PlcStatusMTW", "PLCStatus10PPM", "PLCStatusM2AU", "PLCStatusMiniCell", "PlcStatus3PT", "PlcStatusJN", "PLCStatusTFE", });
        internal__static_BTSCS_ProtocPLCStatus_CoolStatus__Descriptor = internal__static_BTSCS_ProtocPLCStatus__Descriptor.NestedTypes[0];
        internal__static_BTSCS_ProtocPLCStatus_CoolStatus__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocPLCStatus.Types.CoolStatus, global::BTSCS.ProtocPLCStatus.Types.CoolStatus.Builder>(
            internal__static_BTSCS_ProtocPLCStatus_CoolStatus__Descriptor,
            new string[] { "ComeFrom", "Status", "Press", "PressSet", "TempIn", "TempOut1", "TempOut2", "Temp", });
        internal__static_BTSCS_ProtocPLCStatus_Status10PPM__Descriptor = internal__static_BTSCS_ProtocPLCStatus__Descriptor.NestedTypes[1];
        internal__static_BTSCS_ProtocPLCStatus_Status10PPM__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocPLCStatus.Types.Status10PPM, global::BTSCS.ProtocPLCStatus.Types.Status10PPM.Builder>(
            internal__static_BTSCS_ProtocPLCStatus_Status10PPM__Descriptor,
            new string[] { "ConnectStatus", "HotStatus", "CoolStatus", });
        internal__static_BTSCS_ProtocPLCStatus_BarcodeInfo__Descriptor = internal__static_BTSCS_ProtocPLCStatus__Descriptor.NestedTypes[2];
        internal__static_BTSCS_ProtocPLCStatus_BarcodeInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocPLCStatus.Types.BarcodeInfo, global::BTSCS.ProtocPLCStatus.Types.BarcodeInfo.Builder>(
            internal__static_BTSCS_ProtocPLCStatus_BarcodeInfo__Descriptor,
            new string[] { "Barcode", });
        internal__static_BTSCS_ProtocPLCStatus_StatusM2AU__Descriptor = internal__static_BTSCS_ProtocPLCStatus__Descriptor.NestedTypes[3];
        internal__static_BTSCS_ProtocPLCStatus_StatusM2AU__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocPLCStatus.Types.StatusM2AU, global::BTSCS.ProtocPLCStatus.Types.StatusM2AU.Builder>(
            internal__static_BTSCS_ProtocPLCStatus_StatusM2AU__Descriptor,
            new string[] { "ConnectStatus", "HotStatus", "CoolStatus", "BatteryLoc", "BarcodeInfo", "BarcodeIndex", "HotBarcodeIndex", "CoolBarcodeIndex", "OtherZwj", "OtherZwjHotStatus", });
        internal__static_BTSCS_ProtocPLCStatus_StatusMiniCell__Descriptor = internal__static_BTSCS_ProtocPLCStatus__Descriptor.NestedTypes[4];
        internal__static_BTSCS_ProtocPLCStatus_StatusMiniCell__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocPLCStatus.Types.StatusMiniCell, global::BTSCS.ProtocPLCStatus.Types.StatusMiniCell.Builder>(
            internal__static_BTSCS_ProtocPLCStatus_StatusMiniCell__Descriptor,
            new string[] { "ConnectStatus", "Pressure", "PressSetting1", "PressSetting2", "PressSetting3", "Status", });
        internal__static_BTSCS_ProtocPLCStatus_Status3PTItem__Descriptor = internal__static_BTSCS_ProtocPLCStatus__Descriptor.NestedTypes[5];
        internal__static_BTSCS_ProtocPLCStatus_Status3PTItem__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocPLCStatus.Types.Status3PTItem, global::BTSCS.ProtocPLCStatus.Types.Status3PTItem.Builder>(
            internal__static_BTSCS_ProtocPLCStatus_Status3PTItem__Descriptor,
            new string[] { "Status", "CtrlType", "ErrCode", "Press", "EvnTemp", "EvnTempRight", "EvnTemp3", "EvnTemp4", "EvnTemp5", "EvnTemp6", "EvnTemp7", "EvnTemp8", });
        internal__static_BTSCS_ProtocPLCStatus_Status3PT__Descriptor = internal__static_BTSCS_ProtocPLCStatus__Descriptor.NestedTypes[6];
        internal__static_BTSCS_ProtocPLCStatus_Status3PT__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocPLCStatus.Types.Status3PT, global::BTSCS.ProtocPLCStatus.Types.Status3PT.Builder>(
            internal__static_BTSCS_ProtocPLCStatus_Status3PT__Descriptor,
            new string[] { "ConnectStatus", "GeneralStatus", "WholeStatus", "Status", });
        internal__static_BTSCS_ProtocPLCStatus_StatusJN__Descriptor = internal__static_BTSCS_ProtocPLCStatus__Descriptor.NestedTypes[7];
        internal__static_BTSCS_ProtocPLCStatus_StatusJN__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocPLCStatus.Types.StatusJN, global::BTSCS.ProtocPLCStatus.Types.StatusJN.Builder>(
            internal__static_BTSCS_ProtocPLCStatus_StatusJN__Descriptor,
            new string[] { "Status", "Location", "Auto", "ProcessStatus", "RotateStatus", "TrayStatus", });
        internal__static_BTSCS_ProtocPLCStatus_StatusMTW__Descriptor = internal__static_BTSCS_ProtocPLCStatus__Descriptor.NestedTypes[8];
        internal__static_BTSCS_ProtocPLCStatus_StatusMTW__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocPLCStatus.Types.StatusMTW, global::BTSCS.ProtocPLCStatus.Types.StatusMTW.Builder>(
            internal__static_BTSCS_ProtocPLCStatus_StatusMTW__Descriptor,
            new string[] { "Status", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::BtscsGlobal.RegisterAllExtensions(registry);
        return registry;
      };
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
        global::BtscsGlobal.Descriptor, 
        }, assigner);
    }
    
    #endregion
    
  }
}

#endregion Designer generated code
