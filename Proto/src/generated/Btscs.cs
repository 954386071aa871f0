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
            "CgtCdHNjcy5wcm90bxIFQlRTQ1MaEUJ0c2NzR2xvYmFsLnByb3RvGhJQTENT",
            "dGF0dXNURkUucHJvdG8iVAoMU3RhcnRDaGxJbmZvEhYKBlVuaXRJRBgBIAEo",
            "BVIGVW5pdElEEhQKBUNobElEGAIgASgFUgVDaGxJRBIWCgZUZXN0SUQYAyAB",
            "KA1SBlRlc3RJRCI6CgpDb25maXJtQ2hsEhYKBlVuaXRJRBgBIAEoBVIGVW5p",
            "dElEEhQKBUNobElEGAIgASgFUgVDaGxJRCJYCg5MaWdodGVuVW5pdENobBIW",
            "CgZVbml0SUQYASABKAVSBlVuaXRJRBIUCgVDaGxJRBgCIAEoBFIFQ2hsSUQS",
            "GAoHTGlnaHRlbhgDIAEoBFIHTGlnaHRlbiJUCg5UWndqTGFzdERmVGltZRIY",
            "CgdEZXZUeXBlGAEgASgFUgdEZXZUeXBlEhQKBURldklEGAIgASgFUgVEZXZJ",
            "RBISCgRUaW1lGAMgASgEUgRUaW1lInsKDVRoZXJtb3N0YXRNYXASIgoMVGhl",
            "cm1vc3RhdElEGAEgASgFUgxUaGVybW9zdGF0SUQSGAoHRmxvb3JJRBgCIAEo",
            "BVIHRmxvb3JJRBIWCgZVbml0SUQYAyABKAVSBlVuaXRJRBIUCgVDaGxJRBgE",
            "IAEoBVIFQ2hsSUQioQEKC090aGVyRGV2TWFwEhYKBlVuaXRJRBgBIAEoBVIG",
            "VW5pdElEEhQKBUNobElEGAIgASgFUgVDaGxJRBIiCgxUaGVybW9zdGF0SUQY",
            "AyABKAVSDFRoZXJtb3N0YXRJRBIYCgdGbG9vcklEGAQgASgFUgdGbG9vcklE",
            "EiYKDlRoZXJtb3N0YXRUeXBlGAUgASgFUg5UaGVybW9zdGF0VHlwZSIMCgpQ",
            "cm9Yd2pJbmZvIlkKEVRlbXBlcmF0dXJlU3RhdHVzEhIKBFR5cGUYASABKAVS",
            "BFR5cGUSFgoGU3RhdHVzGAIgASgFUgZTdGF0dXMSGAoHRXJyQ29kZRgDIAEo",
            "BVIHRXJyQ29kZSLeBQoIUlREYXRhODISFAoFQ2hsSUQYASABKA1SBUNobElE",
            "EhoKCEF1eENobElEGAIgASgNUghBdXhDaGxJRBIaCghEYXRhRmxhZxgDIAEo",
            "DVIIRGF0YUZsYWcSFAoFQ3ljbGUYBCABKA1SBUN5Y2xlEhYKBlN0ZXBJRBgF",
            "IAEoDVIGU3RlcElEEhoKCFN0ZXBUeXBlGAYgASgNUghTdGVwVHlwZRIaCghX",
            "b3JrVHlwZRgHIAEoDVIIV29ya1R5cGUSGgoIVGVzdFRpbWUYCCABKA1SCFRl",
            "c3RUaW1lEhIKBFZvbHQYCSABKAJSBFZvbHQSEgoEQ3VychgKIAEoAlIEQ3Vy",
            "chIOCgJJUhgLIAEoDVICSVISEgoEVGVtcBgMIAEoBVIEVGVtcBISCgRDQ2Fw",
            "GA0gASgCUgRDQ2FwEhQKBURDQ2FwGA4gASgCUgVEQ0NhcBISCgRDRW5nGA8g",
            "ASgEUgRDRW5nEhQKBURDRW5nGBAgASgEUgVEQ0VuZxIiCgxDdXJTdGVwUmFu",
            "Z2UYESABKA1SDEN1clN0ZXBSYW5nZRIYCgdQcnRDb2RlGBIgASgNUgdQcnRD",
            "b2RlEhYKBlRlc3RJRBgTIAEoDVIGVGVzdElEEhwKCVRvdGFsVGltZRgUIAEo",
            "DVIJVG90YWxUaW1lEhQKBVNlcUlEGBUgASgEUgVTZXFJRBIgCgtEZlNlcUlE",
            "Q3VychgWIAEoBFILRGZTZXFJREN1cnISKAoPUmVzZXJ2ZVN0b3BTdGVwGBcg",
            "ASgNUg9SZXNlcnZlU3RvcFN0ZXASKgoQUmVzZXJ2ZVN0b3BDeWNsZRgYIAEo",
            "DVIQUmVzZXJ2ZVN0b3BDeWNsZRIoCg9SZXNlcnZlU3RvcFR5cGUYGSABKA1S",
            "D1Jlc2VydmVTdG9wVHlwZRIaCghUb3RhbENhcBgaIAEoAVIIVG90YWxDYXAS",
            "GgoIVG90YWxFbmcYGyABKAFSCFRvdGFsRW5nIt4FCghSVERhdGE4MxIUCgVD",
            "aGxJRBgBIAEoDVIFQ2hsSUQSGgoIQXV4Q2hsSUQYAiABKA1SCEF1eENobElE",
            "EhoKCERhdGFGbGFnGAMgASgNUghEYXRhRmxhZxIUCgVDeWNsZRgEIAEoDVIF",
            "Q3ljbGUSFgoGU3RlcElEGAUgASgNUgZTdGVwSUQSGgoIU3RlcFR5cGUYBiAB",
            "KA1SCFN0ZXBUeXBlEhoKCFdvcmtUeXBlGAcgASgNUghXb3JrVHlwZRIaCghU",
            "ZXN0VGltZRgIIAEoDVIIVGVzdFRpbWUSEgoEVm9sdBgJIAEoAlIEVm9sdBIS",
            "CgRDdXJyGAogASgCUgRDdXJyEg4KAklSGAsgASgNUgJJUhISCgRUZW1wGAwg",
            "ASgFUgRUZW1wEhIKBENDYXAYDSABKAFSBENDYXASFAoFRENDYXAYDiABKAFS",
            "BURDQ2FwEhIKBENFbmcYDyABKAFSBENFbmcSFAoFRENFbmcYECABKAFSBURD",
            "RW5nEiIKDEN1clN0ZXBSYW5nZRgRIAEoDVIMQ3VyU3RlcFJhbmdlEhgKB1By",
            "dENvZGUYEiABKA1SB1BydENvZGUSFgoGVGVzdElEGBMgASgNUgZUZXN0SUQS",
            "HAoJVG90YWxUaW1lGBQgASgNUglUb3RhbFRpbWUSFAoFU2VxSUQYFSABKARS",
            "BVNlcUlEEiAKC0RmU2VxSURDdXJyGBYgASgEUgtEZlNlcUlEQ3VychIoCg9S",
            "ZXNlcnZlU3RvcFN0ZXAYFyABKA1SD1Jlc2VydmVTdG9wU3RlcBIqChBSZXNl",
            "cnZlU3RvcEN5Y2xlGBggASgNUhBSZXNlcnZlU3RvcEN5Y2xlEigKD1Jlc2Vy",
            "dmVTdG9wVHlwZRgZIAEoDVIPUmVzZXJ2ZVN0b3BUeXBlEhoKCFRvdGFsQ2Fw",
            "GBogASgBUghUb3RhbENhcBIaCghUb3RhbEVuZxgbIAEoAVIIVG90YWxFbmci",
            "bAoeUHJvdG9jRGVsZXRlU2VsZWN0VmlydHVhbERldklEEhgKB0RldlR5cGUY",
            "ASABKAVSB0RldlR5cGUSFAoFRGV2SUQYAiABKAVSBURldklEEhoKCERldkNv",
            "dW50GAMgASgFUghEZXZDb3VudCIkCiJQcm90b2NEZWxldGVTZWxlY3RWaXJ0",
            "dWFsRGV2SURSZXNwIpABChJQcm90b2NTZXRNYXBUb0RCRXgSGAoHRGV2VHlw",
            "ZRgBIAEoBVIHRGV2VHlwZRIUCgVEZXZJRBgCIAEoBVIFRGV2SUQSQAoKQ2hs",
            "TWFwSW5mbxgDIAMoCzIgLkJUU0NTLlByb3RvY1NldE1hcFRvREJFeC5DaGxN",
            "YXBSCkNobE1hcEluZm8aCAoGQ2hsTWFwIhgKFlByb3RvY1NldE1hcFRvREJF",
            "eFJlc3AiiAEKDFByb3RvY0p1bXA4MxIYCgdEZXZUeXBlGAEgASgFUgdEZXZU",
            "eXBlEhQKBURldklEGAIgASgFUgVEZXZJRBIWCgZVbml0SUQYAyABKAVSBlVu",
            "aXRJRBIYCgdDaGFubmVsGAQgASgDUgdDaGFubmVsEhYKBlN0ZXBJRBgFIAEo",
            "BVIGU3RlcElEIiwKEFByb3RvY0p1bXA4M1Jlc3ASGAoHQ2hhbm5lbBgBIAEo",
            "A1IHQ2hhbm5lbCKNAQoRUHJvdG9jU2VuZENobEN0cmwSGAoHRGV2VHlwZRgB",
            "IAEoBVIHRGV2VHlwZRIUCgVEZXZJRBgCIAEoBVIFRGV2SUQSFgoGVW5pdElE",
            "GAMgASgFUgZVbml0SUQSFAoFQ2hsSUQYBCABKAVSBUNobElEEhoKCEN0cmxU",
            "eXBlGAUgASgFUghDdHJsVHlwZSIXChVQcm90b2NTZW5kQ2hsQ3RybFJlc3Ai",
            "ZAoYUHJvdG9jU2V0R3JvYmFsUHJvdGVjdDgyEhgKB0RldlR5cGUYASABKAVS",
            "B0RldlR5cGUSFAoFRGV2SUQYAiABKAVSBURldklEEhgKB0RhdGFCdWYYAyAB",
            "KAxSB0RhdGFCdWYiHgocUHJvdG9jU2V0R3JvYmFsUHJvdGVjdDgyUmVzcCKl",
            "AgoTUHJvdG9jUmVzZXJ2ZVN0b3A4MhIYCgdEZXZUeXBlGAEgASgFUgdEZXZU",
            "eXBlEhQKBURldklEGAIgASgFUgVEZXZJRBISCgRHdWlkGAMgASgMUgRHdWlk",
            "EigKB1VuaXRDaGwYBCADKAsyDi5Vbml0Q2hsNjRJbmZvUgdVbml0Q2hsEhwK",
            "CVVuaXRDb3VudBgFIAEoBVIJVW5pdENvdW50EiwKEVJlc2VydmVTdG9wT3BU",
            "eXBlGAYgASgFUhFSZXNlcnZlU3RvcE9wVHlwZRIsChFSZXNlcnZlU3RvcEJ1",
            "ZkxlbhgHIAEoBVIRUmVzZXJ2ZVN0b3BCdWZMZW4SJgoOUmVzZXJ2ZVN0b3BC",
            "dWYYCCABKAxSDlJlc2VydmVTdG9wQnVmIhkKF1Byb3RvY1Jlc2VydmVTdG9w",
            "ODJSZXNwIpIBChZQcm90b2NHZXRSZXNlcnZlU3RvcDgyEhgKB0RldlR5cGUY",
            "ASABKAVSB0RldlR5cGUSFAoFRGV2SUQYAiABKAVSBURldklEEhYKBlVuaXRJ",
            "RBgDIAEoBVIGVW5pdElEEhwKCUNoYW5uZWxJRBgEIAEoBVIJQ2hhbm5lbElE",
            "EhIKBEd1aWQYBSABKAxSBEd1aWQiHAoaUHJvdG9jR2V0UmVzZXJ2ZVN0b3A4",
            "MlJlc3AiQgoQUHJvdG9jR2V0RGV2SW5mbxIYCgdEZXZUeXBlGAEgASgFUgdE",
            "ZXZUeXBlEhQKBURldklEGAIgASgFUgVEZXZJRCK+AQoUUHJvdG9jR2V0RGV2",
            "SW5mb1Jlc3ASFgoGUmVtYXJrGAEgASgJUgZSZW1hcmsSHgoKV2F0ZXJEZXZJ",
            "RBgCIAMoBVIKV2F0ZXJEZXZJRBIkCg1QcmVzc3VyZURldklEGAMgAygFUg1Q",
            "cmVzc3VyZURldklEEioKEEhlaWdodEd1YWdlRGV2SUQYBCADKAVSEEhlaWdo",
            "dEd1YWdlRGV2SUQSHAoJVGVtcERldklEGAUgAygFUglUZW1wRGV2SUQiWgoQ",
            "UHJvdG9jU2V0RGV2SW5mbxIYCgdEZXZUeXBlGAEgASgFUgdEZXZUeXBlEhQK",
            "BURldklEGAIgASgFUgVEZXZJRBIWCgZSZW1hcmsYAyABKAlSBlJlbWFyayIW",
            "ChRQcm90b2NTZXREZXZJbmZvUmVzcCI/Cg1Qcm90b2NGbHVzaERmEhgKB0Rl",
            "dlR5cGUYASABKAVSB0RldlR5cGUSFAoFRGV2SUQYAiABKAVSBURldklEIhMK",
            "EVByb3RvY0ZsdXNoRGZSZXNwInoKD1Byb3RvY0xpZ2h0ZW44MRIYCgdEZXZU",
            "eXBlGAEgASgFUgdEZXZUeXBlEhQKBURldklEGAIgASgFUgVEZXZJRBI3CgtM",
            "aWdodGVuSW5mbxgDIAMoCzIVLkJUU0NTLkxpZ2h0ZW5Vbml0Q2hsUgtMaWdo",
            "dGVuSW5mbyIVChNQcm90b2NMaWdodGVuODFSZXNwIkAKDlByb3RvY1h3alZl",
            "ckV4EhgKB0RldlR5cGUYASABKAVSB0RldlR5cGUSFAoFRGV2SUQYAiABKAVS",
            "BURldklEIj8KElByb3RvY1h3alZlckV4UmVzcBIpCgZYd2pWZXIYASADKAsy",
            "ES5CVFNDUy5Qcm9Yd2pJbmZvUgZYd2pWZXIimQIKEFByb3RvY1NldFRlbXBN",
            "YXASGAoHRGV2VHlwZRgBIAEoBVIHRGV2VHlwZRIUCgVEZXZJRBgCIAEoBVIF",
            "RGV2SUQSEgoEVHlwZRgDIAEoBVIEVHlwZRIiCgxPdGhlckRldlR5cGUYBCAB",
            "KAVSDE90aGVyRGV2VHlwZRIiCgxUaGVybW9zdGF0SUQYBSABKAVSDFRoZXJt",
            "b3N0YXRJRBIYCgdGbG9vcklEGAYgASgFUgdGbG9vcklEEi0KB0NobE1hcHMY",
            "ByADKAsyEy5CVFNDUy5TdGFydENobEluZm9SB0NobE1hcHMSMAoJT3RoZXJN",
            "YXBzGAggAygLMhIuQlRTQ1MuT3RoZXJEZXZNYXBSCU90aGVyTWFwcyJOChRQ",
            "cm90b2NTZXRUZW1wTWFwUmVzcBISCgRUeXBlGAEgASgFUgRUeXBlEiIKDE90",
            "aGVyRGV2VHlwZRgCIAEoBVIMT3RoZXJEZXZUeXBlIkIKEFByb3RvY0dldFRl",
            "bXBNYXASGAoHRGV2VHlwZRgBIAEoBVIHRGV2VHlwZRIUCgVEZXZJRBgCIAEo",
            "BVIFRGV2SUQieAoUUHJvdG9jR2V0VGVtcE1hcFJlc3ASLgoHQ2hsTWFwcxgB",
            "IAMoCzIULkJUU0NTLlRoZXJtb3N0YXRNYXBSB0NobE1hcHMSMAoJT3RoZXJN",
            "YXBzGAIgAygLMhIuQlRTQ1MuT3RoZXJEZXZNYXBSCU90aGVyTWFwcyKEAQoO",
            "UHJvdG9jVEZUUEZpbGUSGAoHRGV2VHlwZRgBIAEoBVIHRGV2VHlwZRIUCgVE",
            "ZXZJRBgCIAEoBVIFRGV2SUQSEgoEVHlwZRgDIAEoBVIEVHlwZRIaCghGaWxl",
            "TmFtZRgEIAEoDFIIRmlsZU5hbWUSEgoEUG9ydBgFIAEoBVIEUG9ydCIoChJQ",
            "cm90b2NURlRQRmlsZVJlc3ASEgoEVHlwZRgBIAEoBVIEVHlwZSITChFQcm90",
            "b2NTZW5kREJDUmVzcCISChBQcm90b2NTZXREQkNSZXNwImwKD1Byb3RvY0xh",
            "c3RSZWNEZhIYCgdEZXZUeXBlGAEgASgFUgdEZXZUeXBlEhQKBURldklEGAIg",
            "ASgFUgVEZXZJRBIpCgREZXZzGAMgAygLMhUuQlRTQ1MuVFp3akxhc3REZlRp",
            "bWVSBERldnMiQAoTUHJvdG9jTGFzdFJlY0RmUmVzcBIpCgREZXZzGAEgAygL",
            "MhUuQlRTQ1MuVFp3akxhc3REZlRpbWVSBERldnMiqQEKFVByb3RvY1NldE90",
            "aGVyRGV2Q3RybBIYCgdEZXZUeXBlGAEgASgFUgdEZXZUeXBlEhQKBURldklE",
            "GAIgASgFUgVEZXZJRBIiCgxPdGhlckRldlR5cGUYAyABKAVSDE90aGVyRGV2",
            "VHlwZRIaCghDdHJsVHlwZRgEIAEoBVIIQ3RybFR5cGUSIAoLT3RoZXJEZXZJ",
            "RHMYBSADKAVSC090aGVyRGV2SURzIj8KGVByb3RvY1NldE90aGVyRGV2Q3Ry",
            "bFJlc3ASIgoMT3RoZXJEZXZUeXBlGAEgASgFUgxPdGhlckRldlR5cGUiWgoK",
            "UHJvdG9jQ2FsaRIYCgdEZXZUeXBlGAEgASgFUgdEZXZUeXBlEhQKBURldklE",
            "GAIgASgFUgVEZXZJRBIcCglDYWxpVmFsdWUYAyABKAxSCUNhbGlWYWx1ZSIu",
            "Cg5Qcm90b2NDYWxpUmVzcBIcCglDYWxpVmFsdWUYASABKAxSCUNhbGlWYWx1",
            "ZSIyChhQcm90b2NIaXNDb250aW51ZU1hcFJlc3ASFgoGVGVzdElEGAEgASgN",
            "UgZUZXN0SUQiPgoSUHJvdG9jTW9kaWZ5ODNSZXNwEhQKBUNobElEGAEgASgF",
            "UgVDaGxJRBISCgRHdWlkGAIgASgMUgRHdWlkImwKE1Byb3RvY1NldFN0ZXA4",
            "MVJlc3ASHAoJUGFja0luZGV4GAEgASgFUglQYWNrSW5kZXgSNwoMU3RhcnRD",
            "aGxJbmZvGAIgAygLMhMuQlRTQ1MuU3RhcnRDaGxJbmZvUgxTdGFydENobElu",
            "Zm8ibAoTUHJvdG9jU2V0U3RlcDgyUmVzcBIcCglQYWNrSW5kZXgYASABKAVS",
            "CVBhY2tJbmRleBI3CgxTdGFydENobEluZm8YAiADKAsyEy5CVFNDUy5TdGFy",
            "dENobEluZm9SDFN0YXJ0Q2hsSW5mbyIZChdQcm90b2NTZXRTdGVwR2xvYmFs",
            "UmVzcCJgChFQcm90b2NTdGFydDgzUmVzcBISCgRHdWlkGAEgASgMUgRHdWlk",
            "EjcKDFN0YXJ0Q2hsSW5mbxgCIAMoCzITLkJUU0NTLlN0YXJ0Q2hsSW5mb1IM",
            "U3RhcnRDaGxJbmZvIlMKFlByb3RvY1N0YXJ0Q29uZmlybVJlc3ASEgoER3Vp",
            "ZBgBIAEoDFIER3VpZBIlCgRDaGxzGAIgAygLMhEuQlRTQ1MuQ29uZmlybUNo",
            "bFIEQ2hscyJuChZQcm90b2NTZW5kUlREYXRhODJSZXNwEicKBlJURGF0YRgB",
            "IAMoCzIPLkJUU0NTLlJURGF0YTgyUgZSVERhdGESKwoIUlREYXRhODMYAiAD",
            "KAsyDy5CVFNDUy5SVERhdGE4M1IIUlREYXRhODMiiAIKGFByb3RvY1BMQ0Zv",
            "cm1hdGlvblJlc3VsdBIYCgdEZXZUeXBlGAEgASgFUgdEZXZUeXBlEhQKBURl",
            "dklEGAIgASgFUgVEZXZJRBIkCg1QTENEZXZpY2VUeXBlGAMgASgFUg1QTENE",
            "ZXZpY2VUeXBlEigKD1pXSkludGVyYWxKaWdJRBgEIAEoBVIPWldKSW50ZXJh",
            "bEppZ0lEEhQKBUFsbE5nGAUgASgFUgVBbGxOZxIoCg9Gb3JtYXRpb25SZXN1",
            "bHQYBiADKAVSD0Zvcm1hdGlvblJlc3VsdBIsChFGb3JtYXRpb25SZXN1bHRF",
            "eBgHIAEoDFIRRm9ybWF0aW9uUmVzdWx0RXgiHgocUHJvdG9jUExDRm9ybWF0",
            "aW9uUmVzdWx0UmVzcCLNAQoPUHJvdG9jQm9uQ3RybDgxEhgKB0RldlR5cGUY",
            "ASABKAVSB0RldlR5cGUSFAoFRGV2SUQYAiABKAVSBURldklEEiYKDkhpZ2hW",
            "YWN1dW1DdHJsGAMgASgFUg5IaWdoVmFjdXVtQ3RybBIkCg1Mb3dWYWN1dW1D",
            "dHJsGAQgASgFUg1Mb3dWYWN1dW1DdHJsEjwKGU1vY29yUG9zaXRpdmVQcmVz",
            "c3VyZUN0cmwYBSABKAVSGU1vY29yUG9zaXRpdmVQcmVzc3VyZUN0cmwiFQoT",
            "UHJvdG9jQm9uQ3RybDgxUmVzcCLbBAoRUHJvdG9jQm9uU3RhdHVzODESGAoH",
            "Qm9uVHlwZRgBIAEoBVIHQm9uVHlwZRIcCglCb25TdGF0dXMYAiABKARSCUJv",
            "blN0YXR1cxIsChFQb3NpdGl2ZVByZXNzdXJlMRgDIAEoBVIRUG9zaXRpdmVQ",
            "cmVzc3VyZTESLAoRUG9zaXRpdmVQcmVzc3VyZTIYBCABKAVSEVBvc2l0aXZl",
            "UHJlc3N1cmUyEiwKEVBvc2l0aXZlUHJlc3N1cmUzGAUgASgFUhFQb3NpdGl2",
            "ZVByZXNzdXJlMxIsChFQb3NpdGl2ZVByZXNzdXJlNBgGIAEoBVIRUG9zaXRp",
            "dmVQcmVzc3VyZTQSLAoRTmVnYXRpdmVQcmVzc3VyZTEYByABKAVSEU5lZ2F0",
            "aXZlUHJlc3N1cmUxEiwKEU5lZ2F0aXZlUHJlc3N1cmUyGAggASgFUhFOZWdh",
            "dGl2ZVByZXNzdXJlMhIsChFOZWdhdGl2ZVByZXNzdXJlMxgJIAEoBVIRTmVn",
            "YXRpdmVQcmVzc3VyZTMSLAoRTmVnYXRpdmVQcmVzc3VyZTQYCiABKAVSEU5l",
            "Z2F0aXZlUHJlc3N1cmU0EiYKDkZpcmVBbGFybVRlbXAxGAsgASgFUg5GaXJl",
            "QWxhcm1UZW1wMRImCg5GaXJlQWxhcm1UZW1wMhgMIAEoBVIORmlyZUFsYXJt",
            "VGVtcDISJgoORmlyZUFsYXJtVGVtcDMYDSABKAVSDkZpcmVBbGFybVRlbXAz",
            "EiYKDkZpcmVBbGFybVRlbXA0GA4gASgFUg5GaXJlQWxhcm1UZW1wNCKHAwoQ",
            "UHJvdG9jWndqVG90YWxSVBIxCgNDcHUYASABKAsyHy5CVFNDUy5Qcm90b2Na",
            "d2pUb3RhbFJULkNwdUluZm9SA0NwdRI5CgZNZW1vcnkYAiABKAsyIS5CVFND",
            "Uy5Qcm90b2Nad2pUb3RhbFJULlNwYWNlSW5mb1IGTWVtb3J5EjUKBERpc2sY",
            "AyADKAsyIS5CVFNDUy5Qcm90b2Nad2pUb3RhbFJULlNwYWNlSW5mb1IERGlz",
            "axIeCgpEcmF1Z2h0RmFuGAQgAygFUgpEcmF1Z2h0RmFuEhwKCVBhblN0YXR1",
            "cxgFIAMoBVIJUGFuU3RhdHVzEjoKC1RlbXBlcmF0dXJlGAYgAygLMhguQlRT",
            "Q1MuVGVtcGVyYXR1cmVTdGF0dXNSC1RlbXBlcmF0dXJlGh0KB0NwdUluZm8S",
            "EgoEUmF0ZRgBIAEoAlIEUmF0ZRo1CglTcGFjZUluZm8SFAoFVG90YWwYASAB",
            "KARSBVRvdGFsEhIKBFVzZWQYAiABKARSBFVzZWQi5RkKD1Byb3RvY1BMQ1N0",
            "YXR1cxIkCg1QTENEZXZpY2VUeXBlGAEgASgFUg1QTENEZXZpY2VUeXBlEiQK",
            "DUNvbm5lY3RTdGF0dXMYAiABKAVSDUNvbm5lY3RTdGF0dXMSHAoJUExDU3Rh",
            "dHVzGAMgAygFUglQTENTdGF0dXMSKAoPQmFyY29kZUNvbWVGcm9tGAQgAygF",
            "Ug9CYXJjb2RlQ29tZUZyb20SJAoNRml4dHVyZVNjcmVlbhgFIAEoBVINRml4",
            "dHVyZVNjcmVlbhIgCgtGaXh0dXJlVGVtcBgGIAEoBVILRml4dHVyZVRlbXAS",
            "NAoVV2l0aE9yV2l0aG91dEJhdHRlcnkyGAcgASgFUhVXaXRoT3JXaXRob3V0",
            "QmF0dGVyeTISFgoGTW92ZTEyGAggASgFUgZNb3ZlMTISFgoGSWNPckFnGAkg",
            "ASgFUgZJY09yQWcSFgoGTW92ZTIyGAogASgFUgZNb3ZlMjISFAoFQWxsTkcY",
            "CyABKAVSBUFsbE5HEiIKDEJhcmNvZGVWYWxpZBgMIAEoBVIMQmFyY29kZVZh",
            "bGlkEhwKCUNhcEZpbmlzaBgNIAEoBVIJQ2FwRmluaXNoEhoKCENobDVWRXJy",
            "GA4gASgFUghDaGw1VkVychIgCgtQcmVzc3VyZUVychgPIAEoBVILUHJlc3N1",
            "cmVFcnISLAoRVGVtcEhlYXRpbmdTd2l0Y2gYECABKAVSEVRlbXBIZWF0aW5n",
            "U3dpdGNoEhoKCFBvbGFyaXR5GBEgASgFUghQb2xhcml0eRImCg5QcmVzc3Vy",
            "ZUNoYW5nZRgSIAEoBVIOUHJlc3N1cmVDaGFuZ2USHgoKU3RlcEZpbmlzaBgT",
            "IAEoBVIKU3RlcEZpbmlzaBIWCgZQYXJhbTEYFCABKAVSBlBhcmFtMRIWCgZQ",
            "YXJhbTIYFSABKAVSBlBhcmFtMhIWCgZQYXJhbTMYFiABKAVSBlBhcmFtMxIW",
            "CgZQYXJhbTQYFyABKAVSBlBhcmFtNBIWCgZQYXJhbTUYGCABKAVSBlBhcmFt",
            "NRIWCgZQYXJhbTYYGSABKAVSBlBhcmFtNhIWCgZQYXJhbTcYGiABKAVSBlBh",
            "cmFtNxIWCgZQYXJhbTgYGyABKAVSBlBhcmFtOBIWCgZQYXJhbTkYHCABKAVS",
            "BlBhcmFtORIYCgdQYXJhbTEwGB0gASgFUgdQYXJhbTEwEhgKB1BhcmFtMTEY",
            "HiABKAVSB1BhcmFtMTESIgoMUExDU3RhdHVzNDMyGB8gAygNUgxQTENTdGF0",
            "dXM0MzISRAoMUGxjU3RhdHVzTVRXGCAgAygLMiAuQlRTQ1MuUHJvdG9jUExD",
            "U3RhdHVzLlN0YXR1c01UV1IMUGxjU3RhdHVzTVRXEkoKDlBMQ1N0YXR1czEw",
            "UFBNGCEgASgLMiIuQlRTQ1MuUHJvdG9jUExDU3RhdHVzLlN0YXR1czEwUFBN",
            "Ug5QTENTdGF0dXMxMFBQTRJHCg1QTENTdGF0dXNNMkFVGCIgASgLMiEuQlRT",
            "Q1MuUHJvdG9jUExDU3RhdHVzLlN0YXR1c00yQVVSDVBMQ1N0YXR1c00yQVUS",
            "UwoRUExDU3RhdHVzTWluaUNlbGwYIyABKAsyJS5CVFNDUy5Qcm90b2NQTENT",
            "dGF0dXMuU3RhdHVzTWluaUNlbGxSEVBMQ1N0YXR1c01pbmlDZWxsEkQKDFBs",
            "Y1N0YXR1czNQVBgkIAEoCzIgLkJUU0NTLlByb3RvY1BMQ1N0YXR1cy5TdGF0",
            "dXMzUFRSDFBsY1N0YXR1czNQVBJBCgtQbGNTdGF0dXNKThglIAEoCzIfLkJU",
            "U0NTLlByb3RvY1BMQ1N0YXR1cy5TdGF0dXNKTlILUGxjU3RhdHVzSk4SNQoM",
            "UExDU3RhdHVzVEZFGCYgASgLMhEuUExDU3RhdHVzVEZFSW5mb1IMUExDU3Rh",
            "dHVzVEZFGtYBCgpDb29sU3RhdHVzEhoKCENvbWVGcm9tGAEgASgFUghDb21l",
            "RnJvbRIWCgZTdGF0dXMYAiABKAVSBlN0YXR1cxIUCgVQcmVzcxgDIAEoBVIF",
            "UHJlc3MSGgoIUHJlc3NTZXQYBCABKAVSCFByZXNzU2V0EhYKBlRlbXBJbhgF",
            "IAEoBVIGVGVtcEluEhoKCFRlbXBPdXQxGAYgASgFUghUZW1wT3V0MRIaCghU",
            "ZW1wT3V0MhgHIAEoBVIIVGVtcE91dDISEgoEVGVtcBgIIAMoBVIEVGVtcBqU",
            "AQoLU3RhdHVzMTBQUE0SJAoNQ29ubmVjdFN0YXR1cxgBIAEoBVINQ29ubmVj",
            "dFN0YXR1cxIcCglIb3RTdGF0dXMYAiADKAVSCUhvdFN0YXR1cxJBCgpDb29s",
            "U3RhdHVzGAMgAygLMiEuQlRTQ1MuUHJvdG9jUExDU3RhdHVzLkNvb2xTdGF0",
            "dXNSCkNvb2xTdGF0dXMaJwoLQmFyY29kZUluZm8SGAoHQmFyY29kZRgBIAMo",
            "CVIHQmFyY29kZRq9AwoKU3RhdHVzTTJBVRIkCg1Db25uZWN0U3RhdHVzGAEg",
            "ASgFUg1Db25uZWN0U3RhdHVzEhwKCUhvdFN0YXR1cxgCIAMoBVIJSG90U3Rh",
            "dHVzEkEKCkNvb2xTdGF0dXMYAyADKAsyIS5CVFNDUy5Qcm90b2NQTENTdGF0",
            "dXMuQ29vbFN0YXR1c1IKQ29vbFN0YXR1cxIeCgpCYXR0ZXJ5TG9jGAQgAygF",
            "UgpCYXR0ZXJ5TG9jEkQKC0JhcmNvZGVJbmZvGAUgAygLMiIuQlRTQ1MuUHJv",
            "dG9jUExDU3RhdHVzLkJhcmNvZGVJbmZvUgtCYXJjb2RlSW5mbxIiCgxCYXJj",
            "b2RlSW5kZXgYBiABKAhSDEJhcmNvZGVJbmRleBIoCg9Ib3RCYXJjb2RlSW5k",
            "ZXgYByADKAVSD0hvdEJhcmNvZGVJbmRleBIqChBDb29sQmFyY29kZUluZGV4",
            "GAggAygFUhBDb29sQmFyY29kZUluZGV4EhoKCE90aGVyWndqGAkgASgFUghP",
            "dGhlclp3ahIsChFPdGhlclp3akhvdFN0YXR1cxgKIAMoBVIRT3RoZXJad2pI",
            "b3RTdGF0dXMa3AEKDlN0YXR1c01pbmlDZWxsEiQKDUNvbm5lY3RTdGF0dXMY",
            "ASABKAVSDUNvbm5lY3RTdGF0dXMSGgoIUHJlc3N1cmUYAiADKAVSCFByZXNz",
            "dXJlEiQKDVByZXNzU2V0dGluZzEYAyADKAVSDVByZXNzU2V0dGluZzESJAoN",
            "UHJlc3NTZXR0aW5nMhgEIAMoBVINUHJlc3NTZXR0aW5nMhIkCg1QcmVzc1Nl",
            "dHRpbmczGAUgAygFUg1QcmVzc1NldHRpbmczEhYKBlN0YXR1cxgGIAMoBVIG",
            "U3RhdHVzGtkCCg1TdGF0dXMzUFRJdGVtEhYKBlN0YXR1cxgBIAEoBVIGU3Rh",
            "dHVzEhoKCEN0cmxUeXBlGAIgASgFUghDdHJsVHlwZRIYCgdFcnJDb2RlGAMg",
            "ASgFUgdFcnJDb2RlEhQKBVByZXNzGAQgASgFUgVQcmVzcxIYCgdFdm5UZW1w",
            "GAUgASgFUgdFdm5UZW1wEiIKDEV2blRlbXBSaWdodBgGIAEoBVIMRXZuVGVt",
            "cFJpZ2h0EhoKCEV2blRlbXAzGAcgASgFUghFdm5UZW1wMxIaCghFdm5UZW1w",
            "NBgIIAEoBVIIRXZuVGVtcDQSGgoIRXZuVGVtcDUYCSABKAVSCEV2blRlbXA1",
            "EhoKCEV2blRlbXA2GAogASgFUghFdm5UZW1wNhIaCghFdm5UZW1wNxgLIAEo",
            "BVIIRXZuVGVtcDcSGgoIRXZuVGVtcDgYDCABKAVSCEV2blRlbXA4GrcBCglT",
            "dGF0dXMzUFQSJAoNQ29ubmVjdFN0YXR1cxgBIAEoBVINQ29ubmVjdFN0YXR1",
            "cxIkCg1HZW5lcmFsU3RhdHVzGAIgASgFUg1HZW5lcmFsU3RhdHVzEiAKC1do",
            "b2xlU3RhdHVzGAMgASgFUgtXaG9sZVN0YXR1cxI8CgZTdGF0dXMYBCADKAsy",
            "JC5CVFNDUy5Qcm90b2NQTENTdGF0dXMuU3RhdHVzM1BUSXRlbVIGU3RhdHVz",
            "GrwBCghTdGF0dXNKThIWCgZTdGF0dXMYASADKAVSBlN0YXR1cxIaCghMb2Nh",
            "dGlvbhgCIAMoBVIITG9jYXRpb24SEgoEQXV0bxgDIAMoBVIEQXV0bxIkCg1Q",
            "cm9jZXNzU3RhdHVzGAQgAygFUg1Qcm9jZXNzU3RhdHVzEiIKDFJvdGF0ZVN0",
            "YXR1cxgFIAMoBVIMUm90YXRlU3RhdHVzEh4KClRyYXlTdGF0dXMYBiADKAVS",
            "ClRyYXlTdGF0dXMaIwoJU3RhdHVzTVRXEhYKBlN0YXR1cxgBIAMoBVIGU3Rh",
            "dHVzYgZwcm90bzM="));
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
        global::PLCStatusTFE.RegisterAllExtensions(registry);
        return registry;
      };
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
        global::BtscsGlobal.Descriptor, 
        global::PLCStatusTFE.Descriptor, 
        }, assigner);
    }
    
    #endregion
    
  }
}

#endregion Designer generated code
