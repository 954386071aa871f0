// Generated from StepData.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TProtoStepProtect : pb::GeneratedMessage<TProtoStepProtect, TProtoStepProtect.Builder>, ProtoInterface {
    private static readonly TProtoStepProtect defaultInstance = new TProtoStepProtect().MakeReadOnly();
    private static readonly string[] _tProtoStepProtectFieldNames = new string[] { "AddVolt", "AdjacentVoltDrop", "AirPressDelayTime", "AirPressHoldTime", "AllStopWhenFree", "AuxIdleTempDesendSud", "AuxIdleTempRiseSud", "AuxMaxMinVol", "AuxPressLower", "AuxPressUpper", "AuxSecondTempLower", "AuxSecondTempUpper", "AuxSecondVoltLower", "AuxSecondVoltUpper", "AuxTempLower", "AuxTempRiseSud", "AuxTempUpper", "AuxVolLower", "AuxVolUpper", "BMSCommunicationErr", "CCCTime", "CCCVolLower", "CCCVolUpper", "CCVolRiseRate", "CVCurRiseRate", "CapEngBaseValue", "CapMult", "CapMultLower", "CapMultUpper", "CapStatisticsEnable", "CapUpper", "ChgDchgStartVoltRate", "ChgDchgTimePrt", "CurAbnormalProtect", "CurAbsSuperDiff", "CurBiasDeviate", "CurLower", "CurPerSuperDiff", "CurRiseAbnormal", "CurRiseErrorCount", "CurSuperDiffCCCVC", "CurSuperDiffPer", "CurUpper", "CurrErrCountPrt", "CurrSurge", "CycleCCapChange", "CycleCapStatisticsEnable", "CycleDCapChange", "CycleEndCCap", "DCVolDescendRate", "DelayTime", "DeltaIDelayTime", "DeltaIDown", "DeltaIUp", "DeltaVDown", "DeltaVUp", "DetalVol", "DetalVolTime", "Dtdt", "EndCapLower", "FreeCurr", "GlobalVoltUpLow", "HasVolChangeOpen", "HasVolLowerBefStart", "HasVolUpperBefStart", "HoldAirDelayTime", "IdleVolDesendSud", "IdleVolRiseSud", "IntervalVolDeviate", "LeadTempLower", "LeadTempUpper", "LoopResi", "MainAuxDelayTime", "MultTemp", "N2User", "PPMUser", "PowUpLow", "PowerVolLower", "PowerVolUpper", "PressLower", "PressUpper", "PrtVoltDrop", "RateValueOnTime", "ReleaseTime", "Remark", "RestVolDesendSud", "RestVolRiseSud", "RestVolSudTime", "ResumeDelayTime", "SecTempUnion", "SecondVoltLower", "SecondVoltUpper", "SteadyPressTime", "StepDelayTime", "StepStartCurrDelay", "StepStartCurrLowerDelay", "StepStartVoltDelay", "TP1Down", "TP1Up", "TP2Down", "TP2Up", "TResumAuto", "TailBattery", "ThridPartyVolLower", "ThridPartyVolUpper", "UseBedTempRange", "VBBT", "VLowerResumeDelayTime", "VacuumLeakRate", "VacuumLeakRateTime", "VacuumValue", "VolAbsSupperDiff", "VolChangeSud", "VolDescendAbnormal", "VolDescendErrorCount", "VolInspect", "VolInspectCond", "VolJumpValue", "VolJumpValue2", "VolLower", "VolPerSuperDiff", "VolRiseAbnormal", "VolRiseErrorCount", "VolSuperDiffCCCVC", "VolUpper", "VolViasDeviate", "VoltDrop", "VoltGreaterOnTime", "VoltIntervalDeviation", "VoltLessOnTime", "VoltRiseSpeed", "VoltWiringPrt", "WXTempLower", "WXTempUpper" };
    private static readonly uint[] _tProtoStepProtectFieldTags = new uint[] { 282, 938, 562, 570, 274, 714, 706, 474, 506, 498, 642, 634, 626, 618, 442, 418, 434, 458, 450, 930, 98, 114, 106, 122, 882, 362, 338, 354, 346, 1066, 370, 1026, 1018, 890, 138, 194, 18, 146, 912, 200, 234, 242, 10, 154, 970, 1034, 1058, 1042, 1050, 130, 42, 842, 834, 826, 818, 810, 58, 50, 786, 378, 722, 290, 266, 586, 578, 546, 674, 666, 426, 493, 485, 746, 466, 410, 762, 770, 298, 226, 218, 90, 82, 650, 794, 538, 1074, 690, 682, 698, 394, 658, 610, 602, 554, 386, 1010, 594, 1002, 858, 850, 874, 866, 754, 922, 738, 730, 778, 802, 402, 514, 522, 530, 178, 258, 896, 168, 314, 986, 306, 322, 34, 186, 904, 208, 250, 26, 162, 962, 954, 994, 946, 978, 330, 74, 66 };
    
    static TProtoStepProtect() {
      object.ReferenceEquals(global::BTSPLUS.StepData.Descriptor, null);
    }
    
    public const int CurUpperFieldNumber = 1;
    private bool hasCurUpper;
    private global::google.protobuf.FloatValue curUpper_;
    public const int CurLowerFieldNumber = 2;
    private bool hasCurLower;
    private global::google.protobuf.FloatValue curLower_;
    public const int VolUpperFieldNumber = 3;
    private bool hasVolUpper;
    private global::google.protobuf.FloatValue volUpper_;
    public const int VolLowerFieldNumber = 4;
    private bool hasVolLower;
    private global::google.protobuf.FloatValue volLower_;
    public const int DelayTimeFieldNumber = 5;
    private bool hasDelayTime;
    private global::google.protobuf.UInt32Value delayTime_;
    public const int DetalVolTimeFieldNumber = 6;
    private bool hasDetalVolTime;
    private global::google.protobuf.UInt32Value detalVolTime_;
    public const int DetalVolFieldNumber = 7;
    private bool hasDetalVol;
    private global::google.protobuf.FloatValue detalVol_;
    public const int WXTempUpperFieldNumber = 8;
    private bool hasWXTempUpper;
    private global::google.protobuf.FloatValue wXTempUpper_;
    public const int WXTempLowerFieldNumber = 9;
    private bool hasWXTempLower;
    private global::google.protobuf.FloatValue wXTempLower_;
    public const int PressUpperFieldNumber = 10;
    private bool hasPressUpper;
    private global::google.protobuf.FloatValue pressUpper_;
    public const int PressLowerFieldNumber = 11;
    private bool hasPressLower;
    private global::google.protobuf.FloatValue pressLower_;
    public const int CCCTimeFieldNumber = 12;
    private bool hasCCCTime;
    private global::google.protobuf.UInt64Value cCCTime_;
    public const int CCCVolUpperFieldNumber = 13;
    private bool hasCCCVolUpper;
    private global::google.protobuf.FloatValue cCCVolUpper_;
    public const int CCCVolLowerFieldNumber = 14;
    private bool hasCCCVolLower;
    private global::google.protobuf.FloatValue cCCVolLower_;
    public const int CCVolRiseRateFieldNumber = 15;
    private pbc::PopsicleList<global::BTSPLUS.TProtoSpeedSetting> cCVolRiseRate_ = new pbc::PopsicleList<global::BTSPLUS.TProtoSpeedSetting>();
    public const int DCVolDescendRateFieldNumber = 16;
    private pbc::PopsicleList<global::BTSPLUS.TProtoSpeedSetting> dCVolDescendRate_ = new pbc::PopsicleList<global::BTSPLUS.TProtoSpeedSetting>();
    public const int CurAbsSuperDiffFieldNumber = 17;
    private bool hasCurAbsSuperDiff;
    private global::google.protobuf.FloatValue curAbsSuperDiff_;
    public const int CurPerSuperDiffFieldNumber = 18;
    private bool hasCurPerSuperDiff;
    private global::google.protobuf.FloatValue curPerSuperDiff_;
    public const int CurrErrCountPrtFieldNumber = 19;
    private bool hasCurrErrCountPrt;
    private global::BTSPLUS.CurrErrCount currErrCountPrt_;
    public const int VolViasDeviateFieldNumber = 20;
    private pbc::PopsicleList<global::BTSPLUS.TProtoBiasDeviate> volViasDeviate_ = new pbc::PopsicleList<global::BTSPLUS.TProtoBiasDeviate>();
    public const int VolDescendErrorCountFieldNumber = 21;
    private pbc::PopsicleList<uint> volDescendErrorCount_ = new pbc::PopsicleList<uint>();
    public const int VolAbsSupperDiffFieldNumber = 22;
    private bool hasVolAbsSupperDiff;
    private global::google.protobuf.FloatValue volAbsSupperDiff_;
    public const int VolPerSuperDiffFieldNumber = 23;
    private bool hasVolPerSuperDiff;
    private global::google.protobuf.FloatValue volPerSuperDiff_;
    public const int CurBiasDeviateFieldNumber = 24;
    private pbc::PopsicleList<global::BTSPLUS.TProtoBiasDeviate> curBiasDeviate_ = new pbc::PopsicleList<global::BTSPLUS.TProtoBiasDeviate>();
    public const int CurRiseErrorCountFieldNumber = 25;
    private pbc::PopsicleList<uint> curRiseErrorCount_ = new pbc::PopsicleList<uint>();
    public const int VolRiseErrorCountFieldNumber = 26;
    private pbc::PopsicleList<uint> volRiseErrorCount_ = new pbc::PopsicleList<uint>();
    public const int PowerVolUpperFieldNumber = 27;
    private bool hasPowerVolUpper;
    private global::google.protobuf.FloatValue powerVolUpper_;
    public const int PowerVolLowerFieldNumber = 28;
    private bool hasPowerVolLower;
    private global::google.protobuf.FloatValue powerVolLower_;
    public const int CurSuperDiffCCCVCFieldNumber = 29;
    private bool hasCurSuperDiffCCCVC;
    private global::google.protobuf.FloatValue curSuperDiffCCCVC_;
    public const int CurSuperDiffPerFieldNumber = 30;
    private bool hasCurSuperDiffPer;
    private global::google.protobuf.FloatValue curSuperDiffPer_;
    public const int VolSuperDiffCCCVCFieldNumber = 31;
    private bool hasVolSuperDiffCCCVC;
    private global::google.protobuf.FloatValue volSuperDiffCCCVC_;
    public const int VolChangeSudFieldNumber = 32;
    private bool hasVolChangeSud;
    private global::google.protobuf.FloatValue volChangeSud_;
    public const int HasVolChangeOpenFieldNumber = 33;
    private bool hasHasVolChangeOpen;
    private global::google.protobuf.BoolValue hasVolChangeOpen_;
    public const int AllStopWhenFreeFieldNumber = 34;
    private bool hasAllStopWhenFree;
    private global::google.protobuf.Int32Value allStopWhenFree_;
    public const int AddVoltFieldNumber = 35;
    private bool hasAddVolt;
    private global::BTSPLUS.TProtoAddVolt addVolt_;
    public const int GlobalVoltUpLowFieldNumber = 36;
    private bool hasGlobalVoltUpLow;
    private global::BTSPLUS.TProtoGlobalVoltUpLow globalVoltUpLow_;
    public const int PowUpLowFieldNumber = 37;
    private bool hasPowUpLow;
    private global::BTSPLUS.TProtoGlobalPowUpLow powUpLow_;
    public const int VolJumpValueFieldNumber = 38;
    private bool hasVolJumpValue;
    private global::google.protobuf.FloatValue volJumpValue_;
    public const int VolInspectFieldNumber = 39;
    private bool hasVolInspect;
    private global::google.protobuf.FloatValue volInspect_;
    public const int VolJumpValue2FieldNumber = 40;
    private bool hasVolJumpValue2;
    private global::google.protobuf.FloatValue volJumpValue2_;
    public const int VoltWiringPrtFieldNumber = 41;
    private bool hasVoltWiringPrt;
    private global::google.protobuf.FloatValue voltWiringPrt_;
    public const int CapMultFieldNumber = 42;
    private bool hasCapMult;
    private global::google.protobuf.DoubleValue capMult_;
    public const int CapMultUpperFieldNumber = 43;
    private bool hasCapMultUpper;
    private global::google.protobuf.DoubleValue capMultUpper_;
    public const int CapMultLowerFieldNumber = 44;
    private bool hasCapMultLower;
    private global::google.protobuf.DoubleValue capMultLower_;
    public const int CapEngBaseValueFieldNumber = 45;
    private bool hasCapEngBaseValue;
    private global::BTSPLUS.TProtoCapEngBaseValue capEngBaseValue_;
    public const int CapUpperFieldNumber = 46;
    private bool hasCapUpper;
    private global::google.protobuf.FloatValue capUpper_;
    public const int EndCapLowerFieldNumber = 47;
    private bool hasEndCapLower;
    private global::google.protobuf.DoubleValue endCapLower_;
    public const int StepDelayTimeFieldNumber = 48;
    private bool hasStepDelayTime;
    private global::google.protobuf.UInt32Value stepDelayTime_;
    public const int ResumeDelayTimeFieldNumber = 49;
    private bool hasResumeDelayTime;
    private global::google.protobuf.UInt32Value resumeDelayTime_;
    public const int VLowerResumeDelayTimeFieldNumber = 50;
    private bool hasVLowerResumeDelayTime;
    private global::google.protobuf.FloatValue vLowerResumeDelayTime_;
    public const int MultTempFieldNumber = 51;
    private bool hasMultTemp;
    private global::BTSPLUS.TProtoMultTemp multTemp_;
    public const int AuxTempRiseSudFieldNumber = 52;
    private bool hasAuxTempRiseSud;
    private global::google.protobuf.FloatValue auxTempRiseSud_;
    public const int IntervalVolDeviateFieldNumber = 53;
    private bool hasIntervalVolDeviate;
    private global::BTSPLUS.TProtoIntervalVolDeviate intervalVolDeviate_;
    public const int AuxTempUpperFieldNumber = 54;
    private bool hasAuxTempUpper;
    private global::google.protobuf.FloatValue auxTempUpper_;
    public const int AuxTempLowerFieldNumber = 55;
    private bool hasAuxTempLower;
    private global::google.protobuf.FloatValue auxTempLower_;
    public const int AuxVolUpperFieldNumber = 56;
    private bool hasAuxVolUpper;
    private global::google.protobuf.FloatValue auxVolUpper_;
    public const int AuxVolLowerFieldNumber = 57;
    private bool hasAuxVolLower;
    private global::google.protobuf.FloatValue auxVolLower_;
    public const int MainAuxDelayTimeFieldNumber = 58;
    private bool hasMainAuxDelayTime;
    private global::google.protobuf.UInt32Value mainAuxDelayTime_;
    public const int AuxMaxMinVolFieldNumber = 59;
    private bool hasAuxMaxMinVol;
    private global::google.protobuf.FloatValue auxMaxMinVol_;
    public const int LeadTempUpperFieldNumber = 60;
    private pbc::PopsicleList<float> leadTempUpper_ = new pbc::PopsicleList<float>();
    public const int LeadTempLowerFieldNumber = 61;
    private pbc::PopsicleList<float> leadTempLower_ = new pbc::PopsicleList<float>();
    public const int AuxPressUpperFieldNumber = 62;
    private bool hasAuxPressUpper;
    private global::google.protobuf.FloatValue auxPressUpper_;
    public const int AuxPressLowerFieldNumber = 63;
    private bool hasAuxPressLower;
    private global::google.protobuf.FloatValue auxPressLower_;
    public const int VacuumLeakRateFieldNumber = 64;
    private bool hasVacuumLeakRate;
    private global::google.protobuf.FloatValue vacuumLeakRate_;
    public const int VacuumLeakRateTimeFieldNumber = 65;
    private bool hasVacuumLeakRateTime;
    private global::google.protobuf.UInt32Value vacuumLeakRateTime_;
    public const int VacuumValueFieldNumber = 66;
    private bool hasVacuumValue;
    private global::google.protobuf.FloatValue vacuumValue_;
    public const int ReleaseTimeFieldNumber = 67;
    private bool hasReleaseTime;
    private global::google.protobuf.UInt32Value releaseTime_;
    public const int HoldAirDelayTimeFieldNumber = 68;
    private bool hasHoldAirDelayTime;
    private global::google.protobuf.UInt32Value holdAirDelayTime_;
    public const int SteadyPressTimeFieldNumber = 69;
    private bool hasSteadyPressTime;
    private global::google.protobuf.UInt32Value steadyPressTime_;
    public const int AirPressDelayTimeFieldNumber = 70;
    private bool hasAirPressDelayTime;
    private global::google.protobuf.UInt32Value airPressDelayTime_;
    public const int AirPressHoldTimeFieldNumber = 71;
    private bool hasAirPressHoldTime;
    private global::google.protobuf.UInt32Value airPressHoldTime_;
    public const int HasVolUpperBefStartFieldNumber = 72;
    private bool hasHasVolUpperBefStart;
    private global::google.protobuf.BoolValue hasVolUpperBefStart_;
    public const int HasVolLowerBefStartFieldNumber = 73;
    private bool hasHasVolLowerBefStart;
    private global::google.protobuf.BoolValue hasVolLowerBefStart_;
    public const int StepStartCurrLowerDelayFieldNumber = 74;
    private bool hasStepStartCurrLowerDelay;
    private global::google.protobuf.Int32Value stepStartCurrLowerDelay_;
    public const int SecondVoltUpperFieldNumber = 75;
    private bool hasSecondVoltUpper;
    private global::google.protobuf.FloatValue secondVoltUpper_;
    public const int SecondVoltLowerFieldNumber = 76;
    private bool hasSecondVoltLower;
    private global::google.protobuf.FloatValue secondVoltLower_;
    public const int AuxSecondVoltUpperFieldNumber = 77;
    private bool hasAuxSecondVoltUpper;
    private global::google.protobuf.FloatValue auxSecondVoltUpper_;
    public const int AuxSecondVoltLowerFieldNumber = 78;
    private bool hasAuxSecondVoltLower;
    private global::google.protobuf.FloatValue auxSecondVoltLower_;
    public const int AuxSecondTempUpperFieldNumber = 79;
    private bool hasAuxSecondTempUpper;
    private global::google.protobuf.FloatValue auxSecondTempUpper_;
    public const int AuxSecondTempLowerFieldNumber = 80;
    private bool hasAuxSecondTempLower;
    private global::google.protobuf.FloatValue auxSecondTempLower_;
    public const int PrtVoltDropFieldNumber = 81;
    private bool hasPrtVoltDrop;
    private global::BTSPLUS.TProtoPrtVoltDrop prtVoltDrop_;
    public const int SecTempUnionFieldNumber = 82;
    private bool hasSecTempUnion;
    private global::BTSPLUS.TProtoSecTempUnion secTempUnion_;
    public const int IdleVolRiseSudFieldNumber = 83;
    private bool hasIdleVolRiseSud;
    private global::google.protobuf.FloatValue idleVolRiseSud_;
    public const int IdleVolDesendSudFieldNumber = 84;
    private bool hasIdleVolDesendSud;
    private global::google.protobuf.FloatValue idleVolDesendSud_;
    public const int RestVolRiseSudFieldNumber = 85;
    private bool hasRestVolRiseSud;
    private global::google.protobuf.FloatValue restVolRiseSud_;
    public const int RestVolDesendSudFieldNumber = 86;
    private bool hasRestVolDesendSud;
    private global::google.protobuf.FloatValue restVolDesendSud_;
    public const int RestVolSudTimeFieldNumber = 87;
    private bool hasRestVolSudTime;
    private global::google.protobuf.UInt32Value restVolSudTime_;
    public const int AuxIdleTempRiseSudFieldNumber = 88;
    private bool hasAuxIdleTempRiseSud;
    private global::google.protobuf.FloatValue auxIdleTempRiseSud_;
    public const int AuxIdleTempDesendSudFieldNumber = 89;
    private bool hasAuxIdleTempDesendSud;
    private global::google.protobuf.FloatValue auxIdleTempDesendSud_;
    public const int FreeCurrFieldNumber = 90;
    private bool hasFreeCurr;
    private global::BTSPLUS.TProtoFreeCurr freeCurr_;
    public const int ThridPartyVolUpperFieldNumber = 91;
    private bool hasThridPartyVolUpper;
    private global::google.protobuf.FloatValue thridPartyVolUpper_;
    public const int ThridPartyVolLowerFieldNumber = 92;
    private bool hasThridPartyVolLower;
    private global::google.protobuf.FloatValue thridPartyVolLower_;
    public const int LoopResiFieldNumber = 93;
    private bool hasLoopResi;
    private global::BTSPLUS.TProtoLoopResi loopResi_;
    public const int TResumAutoFieldNumber = 94;
    private bool hasTResumAuto;
    private global::BTSPLUS.TProtoTempResumAuto tResumAuto_;
    public const int N2UserFieldNumber = 95;
    private bool hasN2User;
    private global::BTSPLUS.TProtoN2User n2User_;
    public const int PPMUserFieldNumber = 96;
    private bool hasPPMUser;
    private global::BTSPLUS.TProtoPPMUser pPMUser_;
    public const int UseBedTempRangeFieldNumber = 97;
    private bool hasUseBedTempRange;
    private global::google.protobuf.UInt32Value useBedTempRange_;
    public const int DtdtFieldNumber = 98;
    private bool hasDtdt;
    private global::BTSPLUS.TProtoDtdt dtdt_;
    public const int RateValueOnTimeFieldNumber = 99;
    private bool hasRateValueOnTime;
    private global::BTSPLUS.TProtoRateValueOnTime rateValueOnTime_;
    public const int VBBTFieldNumber = 100;
    private bool hasVBBT;
    private global::BTSPLUS.TProtoVBBT vBBT_;
    public const int DeltaVUpFieldNumber = 101;
    private bool hasDeltaVUp;
    private global::google.protobuf.FloatValue deltaVUp_;
    public const int DeltaVDownFieldNumber = 102;
    private bool hasDeltaVDown;
    private global::google.protobuf.FloatValue deltaVDown_;
    public const int DeltaIUpFieldNumber = 103;
    private bool hasDeltaIUp;
    private global::google.protobuf.FloatValue deltaIUp_;
    public const int DeltaIDownFieldNumber = 104;
    private bool hasDeltaIDown;
    private global::google.protobuf.FloatValue deltaIDown_;
    public const int DeltaIDelayTimeFieldNumber = 105;
    private bool hasDeltaIDelayTime;
    private global::google.protobuf.UInt32Value deltaIDelayTime_;
    public const int TP1UpFieldNumber = 106;
    private bool hasTP1Up;
    private global::google.protobuf.FloatValue tP1Up_;
    public const int TP1DownFieldNumber = 107;
    private bool hasTP1Down;
    private global::google.protobuf.FloatValue tP1Down_;
    public const int TP2UpFieldNumber = 108;
    private bool hasTP2Up;
    private global::google.protobuf.FloatValue tP2Up_;
    public const int TP2DownFieldNumber = 109;
    private bool hasTP2Down;
    private global::google.protobuf.FloatValue tP2Down_;
    public const int CVCurRiseRateFieldNumber = 110;
    private pbc::PopsicleList<global::BTSPLUS.TProtoSpeedSetting> cVCurRiseRate_ = new pbc::PopsicleList<global::BTSPLUS.TProtoSpeedSetting>();
    public const int CurAbnormalProtectFieldNumber = 111;
    private bool hasCurAbnormalProtect;
    private global::google.protobuf.FloatValue curAbnormalProtect_;
    public const int VolDescendAbnormalFieldNumber = 112;
    private pbc::PopsicleList<uint> volDescendAbnormal_ = new pbc::PopsicleList<uint>();
    public const int VolRiseAbnormalFieldNumber = 113;
    private pbc::PopsicleList<uint> volRiseAbnormal_ = new pbc::PopsicleList<uint>();
    public const int CurRiseAbnormalFieldNumber = 114;
    private pbc::PopsicleList<uint> curRiseAbnormal_ = new pbc::PopsicleList<uint>();
    public const int TailBatteryFieldNumber = 115;
    private bool hasTailBattery;
    private global::BTSPLUS.TProtoTailBattery tailBattery_;
    public const int BMSCommunicationErrFieldNumber = 116;
    private bool hasBMSCommunicationErr;
    private global::google.protobuf.UInt32Value bMSCommunicationErr_;
    public const int AdjacentVoltDropFieldNumber = 117;
    private pbc::PopsicleList<global::BTSPLUS.TProtoBiasDeviateCond> adjacentVoltDrop_ = new pbc::PopsicleList<global::BTSPLUS.TProtoBiasDeviateCond>();
    public const int VoltLessOnTimeFieldNumber = 118;
    private bool hasVoltLessOnTime;
    private global::BTSPLUS.TProtoVoltOnTime voltLessOnTime_;
    public const int VoltGreaterOnTimeFieldNumber = 119;
    private bool hasVoltGreaterOnTime;
    private global::BTSPLUS.TProtoVoltOnTime voltGreaterOnTime_;
    public const int VoltDropFieldNumber = 120;
    private bool hasVoltDrop;
    private global::BTSPLUS.TProtoVoltRiseSpeed voltDrop_;
    public const int CurrSurgeFieldNumber = 121;
    private bool hasCurrSurge;
    private global::BTSPLUS.TProtoVoltRiseSpeed currSurge_;
    public const int VoltRiseSpeedFieldNumber = 122;
    private pbc::PopsicleList<global::BTSPLUS.TProtoVoltRiseSpeed> voltRiseSpeed_ = new pbc::PopsicleList<global::BTSPLUS.TProtoVoltRiseSpeed>();
    public const int VolInspectCondFieldNumber = 123;
    private bool hasVolInspectCond;
    private global::google.protobuf.FloatValue volInspectCond_;
    public const int VoltIntervalDeviationFieldNumber = 124;
    private bool hasVoltIntervalDeviation;
    private global::BTSPLUS.TProtoVoltIntervalDeviation voltIntervalDeviation_;
    public const int StepStartVoltDelayFieldNumber = 125;
    private bool hasStepStartVoltDelay;
    private global::google.protobuf.UInt32Value stepStartVoltDelay_;
    public const int StepStartCurrDelayFieldNumber = 126;
    private bool hasStepStartCurrDelay;
    private global::google.protobuf.UInt32Value stepStartCurrDelay_;
    public const int ChgDchgTimePrtFieldNumber = 127;
    private bool hasChgDchgTimePrt;
    private global::google.protobuf.UInt32Value chgDchgTimePrt_;
    public const int ChgDchgStartVoltRateFieldNumber = 128;
    private bool hasChgDchgStartVoltRate;
    private global::BTSPLUS.TProtoChgDchgStartVoltRate chgDchgStartVoltRate_;
    public const int CycleCCapChangeFieldNumber = 129;
    private bool hasCycleCCapChange;
    private global::BTSPLUS.TProtoCycleCap cycleCCapChange_;
    public const int CycleDCapChangeFieldNumber = 130;
    private bool hasCycleDCapChange;
    private global::BTSPLUS.TProtoCycleCap cycleDCapChange_;
    public const int CycleEndCCapFieldNumber = 131;
    private bool hasCycleEndCCap;
    private global::BTSPLUS.TProtoCycleCap cycleEndCCap_;
    public const int CycleCapStatisticsEnableFieldNumber = 132;
    private bool hasCycleCapStatisticsEnable;
    private global::google.protobuf.UInt32Value cycleCapStatisticsEnable_;
    public const int CapStatisticsEnableFieldNumber = 133;
    private bool hasCapStatisticsEnable;
    private global::google.protobuf.UInt32Value capStatisticsEnable_;
    public const int RemarkFieldNumber = 134;
    private bool hasRemark;
    private global::google.protobuf.StringValue remark_;
    private int memoizedSerializedSize = -1;

    private TProtoStepProtect() { }
    
    public static TProtoStepProtect DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TProtoStepProtect DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override TProtoStepProtect ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepData.internal__static_BTSPLUS_TProtoStepProtect__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<TProtoStepProtect, TProtoStepProtect.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepData.internal__static_BTSPLUS_TProtoStepProtect__FieldAccessorTable; }
    }
    
    public bool HasCurUpper {
      get { return hasCurUpper; }
    }
    public global::google.protobuf.FloatValue CurUpper {
      get { return curUpper_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasCurLower {
      get { return hasCurLower; }
    }
    public global::google.protobuf.FloatValue CurLower {
      get { return curLower_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasVolUpper {
      get { return hasVolUpper; }
    }
    public global::google.protobuf.FloatValue VolUpper {
      get { return volUpper_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasVolLower {
      get { return hasVolLower; }
    }
    public global::google.protobuf.FloatValue VolLower {
      get { return volLower_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasDelayTime {
      get { return hasDelayTime; }
    }
    public global::google.protobuf.UInt32Value DelayTime {
      get { return delayTime_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasDetalVolTime {
      get { return hasDetalVolTime; }
    }
    public global::google.protobuf.UInt32Value DetalVolTime {
      get { return detalVolTime_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasDetalVol {
      get { return hasDetalVol; }
    }
    public global::google.protobuf.FloatValue DetalVol {
      get { return detalVol_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasWXTempUpper {
      get { return hasWXTempUpper; }
    }
    public global::google.protobuf.FloatValue WXTempUpper {
      get { return wXTempUpper_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasWXTempLower {
      get { return hasWXTempLower; }
    }
    public global::google.protobuf.FloatValue WXTempLower {
      get { return wXTempLower_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasPressUpper {
      get { return hasPressUpper; }
    }
    public global::google.protobuf.FloatValue PressUpper {
      get { return pressUpper_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasPressLower {
      get { return hasPressLower; }
    }
    public global::google.protobuf.FloatValue PressLower {
      get { return pressLower_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasCCCTime {
      get { return hasCCCTime; }
    }
    public global::google.protobuf.UInt64Value CCCTime {
      get { return cCCTime_ ?? global::google.protobuf.UInt64Value.DefaultInstance; }
    }
    
    public bool HasCCCVolUpper {
      get { return hasCCCVolUpper; }
    }
    public global::google.protobuf.FloatValue CCCVolUpper {
      get { return cCCVolUpper_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasCCCVolLower {
      get { return hasCCCVolLower; }
    }
    public global::google.protobuf.FloatValue CCCVolLower {
      get { return cCCVolLower_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public scg::IList<global::BTSPLUS.TProtoSpeedSetting> CCVolRiseRateList {
      get { return cCVolRiseRate_; }
    }
    public int CCVolRiseRateCount {
      get { return cCVolRiseRate_.Count; }
    }
    public global::BTSPLUS.TProtoSpeedSetting GetCCVolRiseRate(int index) {
      return cCVolRiseRate_[index];
    }
    
    public scg::IList<global::BTSPLUS.TProtoSpeedSetting> DCVolDescendRateList {
      get { return dCVolDescendRate_; }
    }
    public int DCVolDescendRateCount {
      get { return dCVolDescendRate_.Count; }
    }
    public global::BTSPLUS.TProtoSpeedSetting GetDCVolDescendRate(int index) {
      return dCVolDescendRate_[index];
    }
    
    public bool HasCurAbsSuperDiff {
      get { return hasCurAbsSuperDiff; }
    }
    public global::google.protobuf.FloatValue CurAbsSuperDiff {
      get { return curAbsSuperDiff_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasCurPerSuperDiff {
      get { return hasCurPerSuperDiff; }
    }
    public global::google.protobuf.FloatValue CurPerSuperDiff {
      get { return curPerSuperDiff_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasCurrErrCountPrt {
      get { return hasCurrErrCountPrt; }
    }
    public global::BTSPLUS.CurrErrCount CurrErrCountPrt {
      get { return currErrCountPrt_ ?? global::BTSPLUS.CurrErrCount.DefaultInstance; }
    }
    
    public scg::IList<global::BTSPLUS.TProtoBiasDeviate> VolViasDeviateList {
      get { return volViasDeviate_; }
    }
    public int VolViasDeviateCount {
      get { return volViasDeviate_.Count; }
    }
    public global::BTSPLUS.TProtoBiasDeviate GetVolViasDeviate(int index) {
      return volViasDeviate_[index];
    }
    
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> VolDescendErrorCountList {
      get { return pbc::Lists.AsReadOnly(volDescendErrorCount_); }
    }
    public int VolDescendErrorCountCount {
      get { return volDescendErrorCount_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetVolDescendErrorCount(int index) {
      return volDescendErrorCount_[index];
    }
    
    public bool HasVolAbsSupperDiff {
      get { return hasVolAbsSupperDiff; }
    }
    public global::google.protobuf.FloatValue VolAbsSupperDiff {
      get { return volAbsSupperDiff_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasVolPerSuperDiff {
      get { return hasVolPerSuperDiff; }
    }
    public global::google.protobuf.FloatValue VolPerSuperDiff {
      get { return volPerSuperDiff_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public scg::IList<global::BTSPLUS.TProtoBiasDeviate> CurBiasDeviateList {
      get { return curBiasDeviate_; }
    }
    public int CurBiasDeviateCount {
      get { return curBiasDeviate_.Count; }
    }
    public global::BTSPLUS.TProtoBiasDeviate GetCurBiasDeviate(int index) {
      return curBiasDeviate_[index];
    }
    
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> CurRiseErrorCountList {
      get { return pbc::Lists.AsReadOnly(curRiseErrorCount_); }
    }
    public int CurRiseErrorCountCount {
      get { return curRiseErrorCount_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetCurRiseErrorCount(int index) {
      return curRiseErrorCount_[index];
    }
    
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> VolRiseErrorCountList {
      get { return pbc::Lists.AsReadOnly(volRiseErrorCount_); }
    }
    public int VolRiseErrorCountCount {
      get { return volRiseErrorCount_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetVolRiseErrorCount(int index) {
      return volRiseErrorCount_[index];
    }
    
    public bool HasPowerVolUpper {
      get { return hasPowerVolUpper; }
    }
    public global::google.protobuf.FloatValue PowerVolUpper {
      get { return powerVolUpper_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasPowerVolLower {
      get { return hasPowerVolLower; }
    }
    public global::google.protobuf.FloatValue PowerVolLower {
      get { return powerVolLower_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasCurSuperDiffCCCVC {
      get { return hasCurSuperDiffCCCVC; }
    }
    public global::google.protobuf.FloatValue CurSuperDiffCCCVC {
      get { return curSuperDiffCCCVC_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasCurSuperDiffPer {
      get { return hasCurSuperDiffPer; }
    }
    public global::google.protobuf.FloatValue CurSuperDiffPer {
      get { return curSuperDiffPer_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasVolSuperDiffCCCVC {
      get { return hasVolSuperDiffCCCVC; }
    }
    public global::google.protobuf.FloatValue VolSuperDiffCCCVC {
      get { return volSuperDiffCCCVC_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasVolChangeSud {
      get { return hasVolChangeSud; }
    }
    public global::google.protobuf.FloatValue VolChangeSud {
      get { return volChangeSud_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasHasVolChangeOpen {
      get { return hasHasVolChangeOpen; }
    }
    public global::google.protobuf.BoolValue HasVolChangeOpen {
      get { return hasVolChangeOpen_ ?? global::google.protobuf.BoolValue.DefaultInstance; }
    }
    
    public bool HasAllStopWhenFree {
      get { return hasAllStopWhenFree; }
    }
    public global::google.protobuf.Int32Value AllStopWhenFree {
      get { return allStopWhenFree_ ?? global::google.protobuf.Int32Value.DefaultInstance; }
    }
    
    public bool HasAddVolt {
      get { return hasAddVolt; }
    }
    public global::BTSPLUS.TProtoAddVolt AddVolt {
      get { return addVolt_ ?? global::BTSPLUS.TProtoAddVolt.DefaultInstance; }
    }
    
    public bool HasGlobalVoltUpLow {
      get { return hasGlobalVoltUpLow; }
    }
    public global::BTSPLUS.TProtoGlobalVoltUpLow GlobalVoltUpLow {
      get { return globalVoltUpLow_ ?? global::BTSPLUS.TProtoGlobalVoltUpLow.DefaultInstance; }
    }
    
    public bool HasPowUpLow {
      get { return hasPowUpLow; }
    }
    public global::BTSPLUS.TProtoGlobalPowUpLow PowUpLow {
      get { return powUpLow_ ?? global::BTSPLUS.TProtoGlobalPowUpLow.DefaultInstance; }
    }
    
    public bool HasVolJumpValue {
      get { return hasVolJumpValue; }
    }
    public global::google.protobuf.FloatValue VolJumpValue {
      get { return volJumpValue_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasVolInspect {
      get { return hasVolInspect; }
    }
    public global::google.protobuf.FloatValue VolInspect {
      get { return volInspect_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasVolJumpValue2 {
      get { return hasVolJumpValue2; }
    }
    public global::google.protobuf.FloatValue VolJumpValue2 {
      get { return volJumpValue2_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasVoltWiringPrt {
      get { return hasVoltWiringPrt; }
    }
    public global::google.protobuf.FloatValue VoltWiringPrt {
      get { return voltWiringPrt_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasCapMult {
      get { return hasCapMult; }
    }
    public global::google.protobuf.DoubleValue CapMult {
      get { return capMult_ ?? global::google.protobuf.DoubleValue.DefaultInstance; }
    }
    
    public bool HasCapMultUpper {
      get { return hasCapMultUpper; }
    }
    public global::google.protobuf.DoubleValue CapMultUpper {
      get { return capMultUpper_ ?? global::google.protobuf.DoubleValue.DefaultInstance; }
    }
    
    public bool HasCapMultLower {
      get { return hasCapMultLower; }
    }
    public global::google.protobuf.DoubleValue CapMultLower {
      get { return capMultLower_ ?? global::google.protobuf.DoubleValue.DefaultInstance; }
    }
    
    public bool HasCapEngBaseValue {
      get { return hasCapEngBaseValue; }
    }
    public global::BTSPLUS.TProtoCapEngBaseValue CapEngBaseValue {
      get { return capEngBaseValue_ ?? global::BTSPLUS.TProtoCapEngBaseValue.DefaultInstance; }
    }
    
    public bool HasCapUpper {
      get { return hasCapUpper; }
    }
    public global::google.protobuf.FloatValue CapUpper {
      get { return capUpper_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasEndCapLower {
      get { return hasEndCapLower; }
    }
    public global::google.protobuf.DoubleValue EndCapLower {
      get { return endCapLower_ ?? global::google.protobuf.DoubleValue.DefaultInstance; }
    }
    
    public bool HasStepDelayTime {
      get { return hasStepDelayTime; }
    }
    public global::google.protobuf.UInt32Value StepDelayTime {
      get { return stepDelayTime_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasResumeDelayTime {
      get { return hasResumeDelayTime; }
    }
    public global::google.protobuf.UInt32Value ResumeDelayTime {
      get { return resumeDelayTime_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasVLowerResumeDelayTime {
      get { return hasVLowerResumeDelayTime; }
    }
    public global::google.protobuf.FloatValue VLowerResumeDelayTime {
      get { return vLowerResumeDelayTime_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasMultTemp {
      get { return hasMultTemp; }
    }
    public global::BTSPLUS.TProtoMultTemp MultTemp {
      get { return multTemp_ ?? global::BTSPLUS.TProtoMultTemp.DefaultInstance; }
    }
    
    public bool HasAuxTempRiseSud {
      get { return hasAuxTempRiseSud; }
    }
    public global::google.protobuf.FloatValue AuxTempRiseSud {
      get { return auxTempRiseSud_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasIntervalVolDeviate {
      get { return hasIntervalVolDeviate; }
    }
    public global::BTSPLUS.TProtoIntervalVolDeviate IntervalVolDeviate {
      get { return intervalVolDeviate_ ?? global::BTSPLUS.TProtoIntervalVolDeviate.DefaultInstance; }
    }
    
    public bool HasAuxTempUpper {
      get { return hasAuxTempUpper; }
    }
    public global::google.protobuf.FloatValue AuxTempUpper {
      get { return auxTempUpper_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasAuxTempLower {
      get { return hasAuxTempLower; }
    }
    public global::google.protobuf.FloatValue AuxTempLower {
      get { return auxTempLower_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasAuxVolUpper {
      get { return hasAuxVolUpper; }
    }
    public global::google.protobuf.FloatValue AuxVolUpper {
      get { return auxVolUpper_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasAuxVolLower {
      get { return hasAuxVolLower; }
    }
    public global::google.protobuf.FloatValue AuxVolLower {
      get { return auxVolLower_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasMainAuxDelayTime {
      get { return hasMainAuxDelayTime; }
    }
    public global::google.protobuf.UInt32Value MainAuxDelayTime {
      get { return mainAuxDelayTime_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasAuxMaxMinVol {
      get { return hasAuxMaxMinVol; }
    }
    public global::google.protobuf.FloatValue AuxMaxMinVol {
      get { return auxMaxMinVol_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public scg::IList<float> LeadTempUpperList {
      get { return pbc::Lists.AsReadOnly(leadTempUpper_); }
    }
    public int LeadTempUpperCount {
      get { return leadTempUpper_.Count; }
    }
    public float GetLeadTempUpper(int index) {
      return leadTempUpper_[index];
    }
    
    public scg::IList<float> LeadTempLowerList {
      get { return pbc::Lists.AsReadOnly(leadTempLower_); }
    }
    public int LeadTempLowerCount {
      get { return leadTempLower_.Count; }
    }
    public float GetLeadTempLower(int index) {
      return leadTempLower_[index];
    }
    
    public bool HasAuxPressUpper {
      get { return hasAuxPressUpper; }
    }
    public global::google.protobuf.FloatValue AuxPressUpper {
      get { return auxPressUpper_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasAuxPressLower {
      get { return hasAuxPressLower; }
    }
    public global::google.protobuf.FloatValue AuxPressLower {
      get { return auxPressLower_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasVacuumLeakRate {
      get { return hasVacuumLeakRate; }
    }
    public global::google.protobuf.FloatValue VacuumLeakRate {
      get { return vacuumLeakRate_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasVacuumLeakRateTime {
      get { return hasVacuumLeakRateTime; }
    }
    public global::google.protobuf.UInt32Value VacuumLeakRateTime {
      get { return vacuumLeakRateTime_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasVacuumValue {
      get { return hasVacuumValue; }
    }
    public global::google.protobuf.FloatValue VacuumValue {
      get { return vacuumValue_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasReleaseTime {
      get { return hasReleaseTime; }
    }
    public global::google.protobuf.UInt32Value ReleaseTime {
      get { return releaseTime_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasHoldAirDelayTime {
      get { return hasHoldAirDelayTime; }
    }
    public global::google.protobuf.UInt32Value HoldAirDelayTime {
      get { return holdAirDelayTime_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasSteadyPressTime {
      get { return hasSteadyPressTime; }
    }
    public global::google.protobuf.UInt32Value SteadyPressTime {
      get { return steadyPressTime_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasAirPressDelayTime {
      get { return hasAirPressDelayTime; }
    }
    public global::google.protobuf.UInt32Value AirPressDelayTime {
      get { return airPressDelayTime_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasAirPressHoldTime {
      get { return hasAirPressHoldTime; }
    }
    public global::google.protobuf.UInt32Value AirPressHoldTime {
      get { return airPressHoldTime_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasHasVolUpperBefStart {
      get { return hasHasVolUpperBefStart; }
    }
    public global::google.protobuf.BoolValue HasVolUpperBefStart {
      get { return hasVolUpperBefStart_ ?? global::google.protobuf.BoolValue.DefaultInstance; }
    }
    
    public bool HasHasVolLowerBefStart {
      get { return hasHasVolLowerBefStart; }
    }
    public global::google.protobuf.BoolValue HasVolLowerBefStart {
      get { return hasVolLowerBefStart_ ?? global::google.protobuf.BoolValue.DefaultInstance; }
    }
    
    public bool HasStepStartCurrLowerDelay {
      get { return hasStepStartCurrLowerDelay; }
    }
    public global::google.protobuf.Int32Value StepStartCurrLowerDelay {
      get { return stepStartCurrLowerDelay_ ?? global::google.protobuf.Int32Value.DefaultInstance; }
    }
    
    public bool HasSecondVoltUpper {
      get { return hasSecondVoltUpper; }
    }
    public global::google.protobuf.FloatValue SecondVoltUpper {
      get { return secondVoltUpper_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasSecondVoltLower {
      get { return hasSecondVoltLower; }
    }
    public global::google.protobuf.FloatValue SecondVoltLower {
      get { return secondVoltLower_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasAuxSecondVoltUpper {
      get { return hasAuxSecondVoltUpper; }
    }
    public global::google.protobuf.FloatValue AuxSecondVoltUpper {
      get { return auxSecondVoltUpper_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasAuxSecondVoltLower {
      get { return hasAuxSecondVoltLower; }
    }
    public global::google.protobuf.FloatValue AuxSecondVoltLower {
      get { return auxSecondVoltLower_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasAuxSecondTempUpper {
      get { return hasAuxSecondTempUpper; }
    }
    public global::google.protobuf.FloatValue AuxSecondTempUpper {
      get { return auxSecondTempUpper_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasAuxSecondTempLower {
      get { return hasAuxSecondTempLower; }
    }
    public global::google.protobuf.FloatValue AuxSecondTempLower {
      get { return auxSecondTempLower_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasPrtVoltDrop {
      get { return hasPrtVoltDrop; }
    }
    public global::BTSPLUS.TProtoPrtVoltDrop PrtVoltDrop {
      get { return prtVoltDrop_ ?? global::BTSPLUS.TProtoPrtVoltDrop.DefaultInstance; }
    }
    
    public bool HasSecTempUnion {
      get { return hasSecTempUnion; }
    }
    public global::BTSPLUS.TProtoSecTempUnion SecTempUnion {
      get { return secTempUnion_ ?? global::BTSPLUS.TProtoSecTempUnion.DefaultInstance; }
    }
    
    public bool HasIdleVolRiseSud {
      get { return hasIdleVolRiseSud; }
    }
    public global::google.protobuf.FloatValue IdleVolRiseSud {
      get { return idleVolRiseSud_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasIdleVolDesendSud {
      get { return hasIdleVolDesendSud; }
    }
    public global::google.protobuf.FloatValue IdleVolDesendSud {
      get { return idleVolDesendSud_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasRestVolRiseSud {
      get { return hasRestVolRiseSud; }
    }
    public global::google.protobuf.FloatValue RestVolRiseSud {
      get { return restVolRiseSud_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasRestVolDesendSud {
      get { return hasRestVolDesendSud; }
    }
    public global::google.protobuf.FloatValue RestVolDesendSud {
      get { return restVolDesendSud_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasRestVolSudTime {
      get { return hasRestVolSudTime; }
    }
    public global::google.protobuf.UInt32Value RestVolSudTime {
      get { return restVolSudTime_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasAuxIdleTempRiseSud {
      get { return hasAuxIdleTempRiseSud; }
    }
    public global::google.protobuf.FloatValue AuxIdleTempRiseSud {
      get { return auxIdleTempRiseSud_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasAuxIdleTempDesendSud {
      get { return hasAuxIdleTempDesendSud; }
    }
    public global::google.protobuf.FloatValue AuxIdleTempDesendSud {
      get { return auxIdleTempDesendSud_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasFreeCurr {
      get { return hasFreeCurr; }
    }
    public global::BTSPLUS.TProtoFreeCurr FreeCurr {
      get { return freeCurr_ ?? global::BTSPLUS.TProtoFreeCurr.DefaultInstance; }
    }
    
    public bool HasThridPartyVolUpper {
      get { return hasThridPartyVolUpper; }
    }
    public global::google.protobuf.FloatValue ThridPartyVolUpper {
      get { return thridPartyVolUpper_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasThridPartyVolLower {
      get { return hasThridPartyVolLower; }
    }
    public global::google.protobuf.FloatValue ThridPartyVolLower {
      get { return thridPartyVolLower_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasLoopResi {
      get { return hasLoopResi; }
    }
    public global::BTSPLUS.TProtoLoopResi LoopResi {
      get { return loopResi_ ?? global::BTSPLUS.TProtoLoopResi.DefaultInstance; }
    }
    
    public bool HasTResumAuto {
      get { return hasTResumAuto; }
    }
    public global::BTSPLUS.TProtoTempResumAuto TResumAuto {
      get { return tResumAuto_ ?? global::BTSPLUS.TProtoTempResumAuto.DefaultInstance; }
    }
    
    public bool HasN2User {
      get { return hasN2User; }
    }
    public global::BTSPLUS.TProtoN2User N2User {
      get { return n2User_ ?? global::BTSPLUS.TProtoN2User.DefaultInstance; }
    }
    
    public bool HasPPMUser {
      get { return hasPPMUser; }
    }
    public global::BTSPLUS.TProtoPPMUser PPMUser {
      get { return pPMUser_ ?? global::BTSPLUS.TProtoPPMUser.DefaultInstance; }
    }
    
    public bool HasUseBedTempRange {
      get { return hasUseBedTempRange; }
    }
    public global::google.protobuf.UInt32Value UseBedTempRange {
      get { return useBedTempRange_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasDtdt {
      get { return hasDtdt; }
    }
    public global::BTSPLUS.TProtoDtdt Dtdt {
      get { return dtdt_ ?? global::BTSPLUS.TProtoDtdt.DefaultInstance; }
    }
    
    public bool HasRateValueOnTime {
      get { return hasRateValueOnTime; }
    }
    public global::BTSPLUS.TProtoRateValueOnTime RateValueOnTime {
      get { return rateValueOnTime_ ?? global::BTSPLUS.TProtoRateValueOnTime.DefaultInstance; }
    }
    
    public bool HasVBBT {
      get { return hasVBBT; }
    }
    public global::BTSPLUS.TProtoVBBT VBBT {
      get { return vBBT_ ?? global::BTSPLUS.TProtoVBBT.DefaultInstance; }
    }
    
    public bool HasDeltaVUp {
      get { return hasDeltaVUp; }
    }
    public global::google.protobuf.FloatValue DeltaVUp {
      get { return deltaVUp_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasDeltaVDown {
      get { return hasDeltaVDown; }
    }
    public global::google.protobuf.FloatValue DeltaVDown {
      get { return deltaVDown_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasDeltaIUp {
      get { return hasDeltaIUp; }
    }
    public global::google.protobuf.FloatValue DeltaIUp {
      get { return deltaIUp_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasDeltaIDown {
      get { return hasDeltaIDown; }
    }
    public global::google.protobuf.FloatValue DeltaIDown {
      get { return deltaIDown_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasDeltaIDelayTime {
      get { return hasDeltaIDelayTime; }
    }
    public global::google.protobuf.UInt32Value DeltaIDelayTime {
      get { return deltaIDelayTime_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasTP1Up {
      get { return hasTP1Up; }
    }
    public global::google.protobuf.FloatValue TP1Up {
      get { return tP1Up_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasTP1Down {
      get { return hasTP1Down; }
    }
    public global::google.protobuf.FloatValue TP1Down {
      get { return tP1Down_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasTP2Up {
      get { return hasTP2Up; }
    }
    public global::google.protobuf.FloatValue TP2Up {
      get { return tP2Up_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasTP2Down {
      get { return hasTP2Down; }
    }
    public global::google.protobuf.FloatValue TP2Down {
      get { return tP2Down_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public scg::IList<global::BTSPLUS.TProtoSpeedSetting> CVCurRiseRateList {
      get { return cVCurRiseRate_; }
    }
    public int CVCurRiseRateCount {
      get { return cVCurRiseRate_.Count; }
    }
    public global::BTSPLUS.TProtoSpeedSetting GetCVCurRiseRate(int index) {
      return cVCurRiseRate_[index];
    }
    
    public bool HasCurAbnormalProtect {
      get { return hasCurAbnormalProtect; }
    }
    public global::google.protobuf.FloatValue CurAbnormalProtect {
      get { return curAbnormalProtect_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> VolDescendAbnormalList {
      get { return pbc::Lists.AsReadOnly(volDescendAbnormal_); }
    }
    public int VolDescendAbnormalCount {
      get { return volDescendAbnormal_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetVolDescendAbnormal(int index) {
      return volDescendAbnormal_[index];
    }
    
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> VolRiseAbnormalList {
      get { return pbc::Lists.AsReadOnly(volRiseAbnormal_); }
    }
    public int VolRiseAbnormalCount {
      get { return volRiseAbnormal_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetVolRiseAbnormal(int index) {
      return volRiseAbnormal_[index];
    }
    
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> CurRiseAbnormalList {
      get { return pbc::Lists.AsReadOnly(curRiseAbnormal_); }
    }
    public int CurRiseAbnormalCount {
      get { return curRiseAbnormal_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetCurRiseAbnormal(int index) {
      return curRiseAbnormal_[index];
    }
    
    public bool HasTailBattery {
      get { return hasTailBattery; }
    }
    public global::BTSPLUS.TProtoTailBattery TailBattery {
      get { return tailBattery_ ?? global::BTSPLUS.TProtoTailBattery.DefaultInstance; }
    }
    
    public bool HasBMSCommunicationErr {
      get { return hasBMSCommunicationErr; }
    }
    public global::google.protobuf.UInt32Value BMSCommunicationErr {
      get { return bMSCommunicationErr_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public scg::IList<global::BTSPLUS.TProtoBiasDeviateCond> AdjacentVoltDropList {
      get { return adjacentVoltDrop_; }
    }
    public int AdjacentVoltDropCount {
      get { return adjacentVoltDrop_.Count; }
    }
    public global::BTSPLUS.TProtoBiasDeviateCond GetAdjacentVoltDrop(int index) {
      return adjacentVoltDrop_[index];
    }
    
    public bool HasVoltLessOnTime {
      get { return hasVoltLessOnTime; }
    }
    public global::BTSPLUS.TProtoVoltOnTime VoltLessOnTime {
      get { return voltLessOnTime_ ?? global::BTSPLUS.TProtoVoltOnTime.DefaultInstance; }
    }
    
    public bool HasVoltGreaterOnTime {
      get { return hasVoltGreaterOnTime; }
    }
    public global::BTSPLUS.TProtoVoltOnTime VoltGreaterOnTime {
      get { return voltGreaterOnTime_ ?? global::BTSPLUS.TProtoVoltOnTime.DefaultInstance; }
    }
    
    public bool HasVoltDrop {
      get { return hasVoltDrop; }
    }
    public global::BTSPLUS.TProtoVoltRiseSpeed VoltDrop {
      get { return voltDrop_ ?? global::BTSPLUS.TProtoVoltRiseSpeed.DefaultInstance; }
    }
    
    public bool HasCurrSurge {
      get { return hasCurrSurge; }
    }
    public global::BTSPLUS.TProtoVoltRiseSpeed CurrSurge {
      get { return currSurge_ ?? global::BTSPLUS.TProtoVoltRiseSpeed.DefaultInstance; }
    }
    
    public scg::IList<global::BTSPLUS.TProtoVoltRiseSpeed> VoltRiseSpeedList {
      get { return voltRiseSpeed_; }
    }
    public int VoltRiseSpeedCount {
      get { return voltRiseSpeed_.Count; }
    }
    public global::BTSPLUS.TProtoVoltRiseSpeed GetVoltRiseSpeed(int index) {
      return voltRiseSpeed_[index];
    }
    
    public bool HasVolInspectCond {
      get { return hasVolInspectCond; }
    }
    public global::google.protobuf.FloatValue VolInspectCond {
      get { return volInspectCond_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasVoltIntervalDeviation {
      get { return hasVoltIntervalDeviation; }
    }
    public global::BTSPLUS.TProtoVoltIntervalDeviation VoltIntervalDeviation {
      get { return voltIntervalDeviation_ ?? global::BTSPLUS.TProtoVoltIntervalDeviation.DefaultInstance; }
    }
    
    public bool HasStepStartVoltDelay {
      get { return hasStepStartVoltDelay; }
    }
    public global::google.protobuf.UInt32Value StepStartVoltDelay {
      get { return stepStartVoltDelay_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasStepStartCurrDelay {
      get { return hasStepStartCurrDelay; }
    }
    public global::google.protobuf.UInt32Value StepStartCurrDelay {
      get { return stepStartCurrDelay_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasChgDchgTimePrt {
      get { return hasChgDchgTimePrt; }
    }
    public global::google.protobuf.UInt32Value ChgDchgTimePrt {
      get { return chgDchgTimePrt_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasChgDchgStartVoltRate {
      get { return hasChgDchgStartVoltRate; }
    }
    public global::BTSPLUS.TProtoChgDchgStartVoltRate ChgDchgStartVoltRate {
      get { return chgDchgStartVoltRate_ ?? global::BTSPLUS.TProtoChgDchgStartVoltRate.DefaultInstance; }
    }
    
    public bool HasCycleCCapChange {
      get { return hasCycleCCapChange; }
    }
    public global::BTSPLUS.TProtoCycleCap CycleCCapChange {
      get { return cycleCCapChange_ ?? global::BTSPLUS.TProtoCycleCap.DefaultInstance; }
    }
    
    public bool HasCycleDCapChange {
      get { return hasCycleDCapChange; }
    }
    public global::BTSPLUS.TProtoCycleCap CycleDCapChange {
      get { return cycleDCapChange_ ?? global::BTSPLUS.TProtoCycleCap.DefaultInstance; }
    }
    
    public bool HasCycleEndCCap {
      get { return hasCycleEndCCap; }
    }
    public global::BTSPLUS.TProtoCycleCap CycleEndCCap {
      get { return cycleEndCCap_ ?? global::BTSPLUS.TProtoCycleCap.DefaultInstance; }
    }
    
    public bool HasCycleCapStatisticsEnable {
      get { return hasCycleCapStatisticsEnable; }
    }
    public global::google.protobuf.UInt32Value CycleCapStatisticsEnable {
      get { return cycleCapStatisticsEnable_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasCapStatisticsEnable {
      get { return hasCapStatisticsEnable; }
    }
    public global::google.protobuf.UInt32Value CapStatisticsEnable {
      get { return capStatisticsEnable_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasRemark {
      get { return hasRemark; }
    }
    public global::google.protobuf.StringValue Remark {
      get { return remark_ ?? global::google.protobuf.StringValue.DefaultInstance; }
    }
    
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoStepProtectFieldNames;
      if (hasCurUpper) {
        output.WriteMessage(1, field_names[42], CurUpper);
      }
      if (hasCurLower) {
        output.WriteMessage(2, field_names[36], CurLower);
      }
      if (hasVolUpper) {
        output.WriteMessage(3, field_names[124], VolUpper);
      }
      if (hasVolLower) {
        output.WriteMessage(4, field_names[119], VolLower);
      }
      if (hasDelayTime) {
        output.WriteMessage(5, field_names[50], DelayTime);
      }
      if (hasDetalVolTime) {
        output.WriteMessage(6, field_names[57], DetalVolTime);
      }
      if (hasDetalVol) {
        output.WriteMessage(7, field_names[56], DetalVol);
      }
      if (hasWXTempUpper) {
        output.WriteMessage(8, field_names[133], WXTempUpper);
      }
      if (hasWXTempLower) {
        output.WriteMessage(9, field_names[132], WXTempLower);
      }
      if (hasPressUpper) {
        output.WriteMessage(10, field_names[80], PressUpper);
      }
      if (hasPressLower) {
        output.WriteMessage(11, field_names[79], PressLower);
      }
      if (hasCCCTime) {
        output.WriteMessage(12, field_names[20], CCCTime);
      }
      if (hasCCCVolUpper) {
        output.WriteMessage(13, field_names[22], CCCVolUpper);
      }
      if (hasCCCVolLower) {
        output.WriteMessage(14, field_names[21], CCCVolLower);
      }
      if (cCVolRiseRate_.Count > 0) {
        output.WriteMessageArray<global::BTSPLUS.TProtoSpeedSetting>(15, field_names[23], cCVolRiseRate_);
      }
      if (dCVolDescendRate_.Count > 0) {
        output.WriteMessageArray<global::BTSPLUS.TProtoSpeedSetting>(16, field_names[49], dCVolDescendRate_);
      }
      if (hasCurAbsSuperDiff) {
        output.WriteMessage(17, field_names[34], CurAbsSuperDiff);
      }
      if (hasCurPerSuperDiff) {
        output.WriteMessage(18, field_names[37], CurPerSuperDiff);
      }
      if (hasCurrErrCountPrt) {
        output.WriteMessage(19, field_names[43], CurrErrCountPrt);
      }
      if (volViasDeviate_.Count > 0) {
        output.WriteMessageArray<global::BTSPLUS.TProtoBiasDeviate>(20, field_names[125], volViasDeviate_);
      }
      if (volDescendErrorCount_.Count > 0) {
        output.WriteUInt32Array(21, field_names[114], volDescendErrorCount_);
      }
      if (hasVolAbsSupperDiff) {
        output.WriteMessage(22, field_names[111], VolAbsSupperDiff);
      }
      if (hasVolPerSuperDiff) {
        output.WriteMessage(23, field_names[120], VolPerSuperDiff);
      }
      if (curBiasDeviate_.Count > 0) {
        output.WriteMessageArray<global::BTSPLUS.TProtoBiasDeviate>(24, field_names[35], curBiasDeviate_);
      }
      if (curRiseErrorCount_.Count > 0) {
        output.WriteUInt32Array(25, field_names[39], curRiseErrorCount_);
      }
      if (volRiseErrorCount_.Count > 0) {
        output.WriteUInt32Array(26, field_names[122], volRiseErrorCount_);
      }
      if (hasPowerVolUpper) {
        output.WriteMessage(27, field_names[78], PowerVolUpper);
      }
      if (hasPowerVolLower) {
        output.WriteMessage(28, field_names[77], PowerVolLower);
      }
      if (hasCurSuperDiffCCCVC) {
        output.WriteMessage(29, field_names[40], CurSuperDiffCCCVC);
      }
      if (hasCurSuperDiffPer) {
        output.WriteMessage(30, field_names[41], CurSuperDiffPer);
      }
      if (hasVolSuperDiffCCCVC) {
        output.WriteMessage(31, field_names[123], VolSuperDiffCCCVC);
      }
      if (hasVolChangeSud) {
        output.WriteMessage(32, field_names[112], VolChangeSud);
      }
      if (hasHasVolChangeOpen) {
        output.WriteMessage(33, field_names[62], HasVolChangeOpen);
      }
      if (hasAllStopWhenFree) {
        output.WriteMessage(34, field_names[4], AllStopWhenFree);
      }
      if (hasAddVolt) {
        output.WriteMessage(35, field_names[0], AddVolt);
      }
      if (hasGlobalVoltUpLow) {
        output.WriteMessage(36, field_names[61], GlobalVoltUpLow);
      }
      if (hasPowUpLow) {
        output.WriteMessage(37, field_names[76], PowUpLow);
      }
      if (hasVolJumpValue) {
        output.WriteMessage(38, field_names[117], VolJumpValue);
      }
      if (hasVolInspect) {
        output.WriteMessage(39, field_names[115], VolInspect);
      }
      if (hasVolJumpValue2) {
        output.WriteMessage(40, field_names[118], VolJumpValue2);
      }
      if (hasVoltWiringPrt) {
        output.WriteMessage(41, field_names[131], VoltWiringPrt);
      }
      if (hasCapMult) {
        output.WriteMessage(42, field_names[26], CapMult);
      }
      if (hasCapMultUpper) {
        output.WriteMessage(43, field_names[28], CapMultUpper);
      }
      if (hasCapMultLower) {
        output.WriteMessage(44, field_names[27], CapMultLower);
      }
      if (hasCapEngBaseValue) {
        output.WriteMessage(45, field_names[25], CapEngBaseValue);
      }
      if (hasCapUpper) {
        output.WriteMessage(46, field_names[30], CapUpper);
      }
      if (hasEndCapLower) {
        output.WriteMessage(47, field_names[59], EndCapLower);
      }
      if (hasStepDelayTime) {
        output.WriteMessage(48, field_names[93], StepDelayTime);
      }
      if (hasResumeDelayTime) {
        output.WriteMessage(49, field_names[88], ResumeDelayTime);
      }
      if (hasVLowerResumeDelayTime) {
        output.WriteMessage(50, field_names[107], VLowerResumeDelayTime);
      }
      if (hasMultTemp) {
        output.WriteMessage(51, field_names[73], MultTemp);
      }
      if (hasAuxTempRiseSud) {
        output.WriteMessage(52, field_names[15], AuxTempRiseSud);
      }
      if (hasIntervalVolDeviate) {
        output.WriteMessage(53, field_names[68], IntervalVolDeviate);
      }
      if (hasAuxTempUpper) {
        output.WriteMessage(54, field_names[16], AuxTempUpper);
      }
      if (hasAuxTempLower) {
        output.WriteMessage(55, field_names[14], AuxTempLower);
      }
      if (hasAuxVolUpper) {
        output.WriteMessage(56, field_names[18], AuxVolUpper);
      }
      if (hasAuxVolLower) {
        output.WriteMessage(57, field_names[17], AuxVolLower);
      }
      if (hasMainAuxDelayTime) {
        output.WriteMessage(58, field_names[72], MainAuxDelayTime);
      }
      if (hasAuxMaxMinVol) {
        output.WriteMessage(59, field_names[7], AuxMaxMinVol);
      }
      if (leadTempUpper_.Count > 0) {
        output.WriteFloatArray(60, field_names[70], leadTempUpper_);
      }
      if (leadTempLower_.Count > 0) {
        output.WriteFloatArray(61, field_names[69], leadTempLower_);
      }
      if (hasAuxPressUpper) {
        output.WriteMessage(62, field_names[9], AuxPressUpper);
      }
      if (hasAuxPressLower) {
        output.WriteMessage(63, field_names[8], AuxPressLower);
      }
      if (hasVacuumLeakRate) {
        output.WriteMessage(64, field_names[108], VacuumLeakRate);
      }
      if (hasVacuumLeakRateTime) {
        output.WriteMessage(65, field_names[109], VacuumLeakRateTime);
      }
      if (hasVacuumValue) {
        output.WriteMessage(66, field_names[110], VacuumValue);
      }
      if (hasReleaseTime) {
        output.WriteMessage(67, field_names[83], ReleaseTime);
      }
      if (hasHoldAirDelayTime) {
        output.WriteMessage(68, field_names[65], HoldAirDelayTime);
      }
      if (hasSteadyPressTime) {
        output.WriteMessage(69, field_names[92], SteadyPressTime);
      }
      if (hasAirPressDelayTime) {
        output.WriteMessage(70, field_names[2], AirPressDelayTime);
      }
      if (hasAirPressHoldTime) {
        output.WriteMessage(71, field_names[3], AirPressHoldTime);
      }
      if (hasHasVolUpperBefStart) {
        output.WriteMessage(72, field_names[64], HasVolUpperBefStart);
      }
      if (hasHasVolLowerBefStart) {
        output.WriteMessage(73, field_names[63], HasVolLowerBefStart);
      }
      if (hasStepStartCurrLowerDelay) {
        output.WriteMessage(74, field_names[95], StepStartCurrLowerDelay);
      }
      if (hasSecondVoltUpper) {
        output.WriteMessage(75, field_names[91], SecondVoltUpper);
      }
      if (hasSecondVoltLower) {
        output.WriteMessage(76, field_names[90], SecondVoltLower);
      }
      if (hasAuxSecondVoltUpper) {
        output.WriteMessage(77, field_names[13], AuxSecondVoltUpper);
      }
      if (hasAuxSecondVoltLower) {
        output.WriteMessage(78, field_names[12], AuxSecondVoltLower);
      }
      if (hasAuxSecondTempUpper) {
        output.WriteMessage(79, field_names[11], AuxSecondTempUpper);
      }
      if (hasAuxSecondTempLower) {
        output.WriteMessage(80, field_names[10], AuxSecondTempLower);
      }
      if (hasPrtVoltDrop) {
        output.WriteMessage(81, field_names[81], PrtVoltDrop);
      }
      if (hasSecTempUnion) {
        output.WriteMessage(82, field_names[89], SecTempUnion);
      }
      if (hasIdleVolRiseSud) {
        output.WriteMessage(83, field_names[67], IdleVolRiseSud);
      }
      if (hasIdleVolDesendSud) {
        output.WriteMessage(84, field_names[66], IdleVolDesendSud);
      }
      if (hasRestVolRiseSud) {
        output.WriteMessage(85, field_names[86], RestVolRiseSud);
      }
      if (hasRestVolDesendSud) {
        output.WriteMessage(86, field_names[85], RestVolDesendSud);
      }
      if (hasRestVolSudTime) {
        output.WriteMessage(87, field_names[87], RestVolSudTime);
      }
      if (hasAuxIdleTempRiseSud) {
        output.WriteMessage(88, field_names[6], AuxIdleTempRiseSud);
      }
      if (hasAuxIdleTempDesendSud) {
        output.WriteMessage(89, field_names[5], AuxIdleTempDesendSud);
      }
      if (hasFreeCurr) {
        output.WriteMessage(90, field_names[60], FreeCurr);
      }
      if (hasThridPartyVolUpper) {
        output.WriteMessage(91, field_names[104], ThridPartyVolUpper);
      }
      if (hasThridPartyVolLower) {
        output.WriteMessage(92, field_names[103], ThridPartyVolLower);
      }
      if (hasLoopResi) {
        output.WriteMessage(93, field_names[71], LoopResi);
      }
      if (hasTResumAuto) {
        output.WriteMessage(94, field_names[101], TResumAuto);
      }
      if (hasN2User) {
        output.WriteMessage(95, field_names[74], N2User);
      }
      if (hasPPMUser) {
        output.WriteMessage(96, field_names[75], PPMUser);
      }
      if (hasUseBedTempRange) {
        output.WriteMessage(97, field_names[105], UseBedTempRange);
      }
      if (hasDtdt) {
        output.WriteMessage(98, field_names[58], Dtdt);
      }
      if (hasRateValueOnTime) {
        output.WriteMessage(99, field_names[82], RateValueOnTime);
      }
      if (hasVBBT) {
        output.WriteMessage(100, field_names[106], VBBT);
      }
      if (hasDeltaVUp) {
        output.WriteMessage(101, field_names[55], DeltaVUp);
      }
      if (hasDeltaVDown) {
        output.WriteMessage(102, field_names[54], DeltaVDown);
      }
      if (hasDeltaIUp) {
        output.WriteMessage(103, field_names[53], DeltaIUp);
      }
      if (hasDeltaIDown) {
        output.WriteMessage(104, field_names[52], DeltaIDown);
      }
      if (hasDeltaIDelayTime) {
        output.WriteMessage(105, field_names[51], DeltaIDelayTime);
      }
      if (hasTP1Up) {
        output.WriteMessage(106, field_names[98], TP1Up);
      }
      if (hasTP1Down) {
        output.WriteMessage(107, field_names[97], TP1Down);
      }
      if (hasTP2Up) {
        output.WriteMessage(108, field_names[100], TP2Up);
      }
      if (hasTP2Down) {
        output.WriteMessage(109, field_names[99], TP2Down);
      }
      if (cVCurRiseRate_.Count > 0) {
        output.WriteMessageArray<global::BTSPLUS.TProtoSpeedSetting>(110, field_names[24], cVCurRiseRate_);
      }
      if (hasCurAbnormalProtect) {
        output.WriteMessage(111, field_names[33], CurAbnormalProtect);
      }
      if (volDescendAbnormal_.Count > 0) {
        output.WriteUInt32Array(112, field_names[113], volDescendAbnormal_);
      }
      if (volRiseAbnormal_.Count > 0) {
        output.WriteUInt32Array(113, field_names[121], volRiseAbnormal_);
      }
      if (curRiseAbnormal_.Count > 0) {
        output.WriteUInt32Array(114, field_names[38], curRiseAbnormal_);
      }
      if (hasTailBattery) {
        output.WriteMessage(115, field_names[102], TailBattery);
      }
      if (hasBMSCommunicationErr) {
        output.WriteMessage(116, field_names[19], BMSCommunicationErr);
      }
      if (adjacentVoltDrop_.Count > 0) {
        output.WriteMessageArray<global::BTSPLUS.TProtoBiasDeviateCond>(117, field_names[1], adjacentVoltDrop_);
      }
      if (hasVoltLessOnTime) {
        output.WriteMessage(118, field_names[129], VoltLessOnTime);
      }
      if (hasVoltGreaterOnTime) {
        output.WriteMessage(119, field_names[127], VoltGreaterOnTime);
      }
      if (hasVoltDrop) {
        output.WriteMessage(120, field_names[126], VoltDrop);
      }
      if (hasCurrSurge) {
        output.WriteMessage(121, field_names[44], CurrSurge);
      }
      if (voltRiseSpeed_.Count > 0) {
        output.WriteMessageArray<global::BTSPLUS.TProtoVoltRiseSpeed>(122, field_names[130], voltRiseSpeed_);
      }
      if (hasVolInspectCond) {
        output.WriteMessage(123, field_names[116], VolInspectCond);
      }
      if (hasVoltIntervalDeviation) {
        output.WriteMessage(124, field_names[128], VoltIntervalDeviation);
      }
      if (hasStepStartVoltDelay) {
        output.WriteMessage(125, field_names[96], StepStartVoltDelay);
      }
      if (hasStepStartCurrDelay) {
        output.WriteMessage(126, field_names[94], StepStartCurrDelay);
      }
      if (hasChgDchgTimePrt) {
        output.WriteMessage(127, field_names[32], ChgDchgTimePrt);
      }
      if (hasChgDchgStartVoltRate) {
        output.WriteMessage(128, field_names[31], ChgDchgStartVoltRate);
      }
      if (hasCycleCCapChange) {
        output.WriteMessage(129, field_names[45], CycleCCapChange);
      }
      if (hasCycleDCapChange) {
        output.WriteMessage(130, field_names[47], CycleDCapChange);
      }
      if (hasCycleEndCCap) {
        output.WriteMessage(131, field_names[48], CycleEndCCap);
      }
      if (hasCycleCapStatisticsEnable) {
        output.WriteMessage(132, field_names[46], CycleCapStatisticsEnable);
      }
      if (hasCapStatisticsEnable) {
        output.WriteMessage(133, field_names[29], CapStatisticsEnable);
      }
      if (hasRemark) {
        output.WriteMessage(134, field_names[84], Remark);
      }
      UnknownFields.WriteTo(output);
    }
    
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        return CalcSerializedSize();
      }
    }
    
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasCurUpper) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, CurUpper);
      }
      if (hasCurLower) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, CurLower);
      }
      if (hasVolUpper) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, VolUpper);
      }
      if (hasVolLower) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, VolLower);
      }
      if (hasDelayTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, DelayTime);
      }
      if (hasDetalVolTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, DetalVolTime);
      }
      if (hasDetalVol) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, DetalVol);
      }
      if (hasWXTempUpper) {
        size += pb::CodedOutputStream.ComputeMessageSize(8, WXTempUpper);
      }
      if (hasWXTempLower) {
        size += pb::CodedOutputStream.ComputeMessageSize(9, WXTempLower);
      }
      if (hasPressUpper) {
        size += pb::CodedOutputStream.ComputeMessageSize(10, PressUpper);
      }
      if (hasPressLower) {
        size += pb::CodedOutputStream.ComputeMessageSize(11, PressLower);
      }
      if (hasCCCTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(12, CCCTime);
      }
      if (hasCCCVolUpper) {
        size += pb::CodedOutputStream.ComputeMessageSize(13, CCCVolUpper);
      }
      if (hasCCCVolLower) {
        size += pb::CodedOutputStream.ComputeMessageSize(14, CCCVolLower);
      }
      foreach (global::BTSPLUS.TProtoSpeedSetting element in CCVolRiseRateList) {
        size += pb::CodedOutputStream.ComputeMessageSize(15, element);
      }
      foreach (global::BTSPLUS.TProtoSpeedSetting element in DCVolDescendRateList) {
        size += pb::CodedOutputStream.ComputeMessageSize(16, element);
      }
      if (hasCurAbsSuperDiff) {
        size += pb::CodedOutputStream.ComputeMessageSize(17, CurAbsSuperDiff);
      }
      if (hasCurPerSuperDiff) {
        size += pb::CodedOutputStream.ComputeMessageSize(18, CurPerSuperDiff);
      }
      if (hasCurrErrCountPrt) {
        size += pb::CodedOutputStream.ComputeMessageSize(19, CurrErrCountPrt);
      }
      foreach (global::BTSPLUS.TProtoBiasDeviate element in VolViasDeviateList) {
        size += pb::CodedOutputStream.ComputeMessageSize(20, element);
      }
      {
        int dataSize = 0;
        foreach (uint element in VolDescendErrorCountList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 2 * volDescendErrorCount_.Count;
      }
      if (hasVolAbsSupperDiff) {
        size += pb::CodedOutputStream.ComputeMessageSize(22, VolAbsSupperDiff);
      }
      if (hasVolPerSuperDiff) {
        size += pb::CodedOutputStream.ComputeMessageSize(23, VolPerSuperDiff);
      }
      foreach (global::BTSPLUS.TProtoBiasDeviate element in CurBiasDeviateList) {
        size += pb::CodedOutputStream.ComputeMessageSize(24, element);
      }
      {
        int dataSize = 0;
        foreach (uint element in CurRiseErrorCountList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 2 * curRiseErrorCount_.Count;
      }
      {
        int dataSize = 0;
        foreach (uint element in VolRiseErrorCountList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 2 * volRiseErrorCount_.Count;
      }
      if (hasPowerVolUpper) {
        size += pb::CodedOutputStream.ComputeMessageSize(27, PowerVolUpper);
      }
      if (hasPowerVolLower) {
        size += pb::CodedOutputStream.ComputeMessageSize(28, PowerVolLower);
      }
      if (hasCurSuperDiffCCCVC) {
        size += pb::CodedOutputStream.ComputeMessageSize(29, CurSuperDiffCCCVC);
      }
      if (hasCurSuperDiffPer) {
        size += pb::CodedOutputStream.ComputeMessageSize(30, CurSuperDiffPer);
      }
      if (hasVolSuperDiffCCCVC) {
        size += pb::CodedOutputStream.ComputeMessageSize(31, VolSuperDiffCCCVC);
      }
      if (hasVolChangeSud) {
        size += pb::CodedOutputStream.ComputeMessageSize(32, VolChangeSud);
      }
      if (hasHasVolChangeOpen) {
        size += pb::CodedOutputStream.ComputeMessageSize(33, HasVolChangeOpen);
      }
      if (hasAllStopWhenFree) {
        size += pb::CodedOutputStream.ComputeMessageSize(34, AllStopWhenFree);
      }
      if (hasAddVolt) {
        size += pb::CodedOutputStream.ComputeMessageSize(35, AddVolt);
      }
      if (hasGlobalVoltUpLow) {
        size += pb::CodedOutputStream.ComputeMessageSize(36, GlobalVoltUpLow);
      }
      if (hasPowUpLow) {
        size += pb::CodedOutputStream.ComputeMessageSize(37, PowUpLow);
      }
      if (hasVolJumpValue) {
        size += pb::CodedOutputStream.ComputeMessageSize(38, VolJumpValue);
      }
      if (hasVolInspect) {
        size += pb::CodedOutputStream.ComputeMessageSize(39, VolInspect);
      }
      if (hasVolJumpValue2) {
        size += pb::CodedOutputStream.ComputeMessageSize(40, VolJumpValue2);
      }
      if (hasVoltWiringPrt) {
        size += pb::CodedOutputStream.ComputeMessageSize(41, VoltWiringPrt);
      }
      if (hasCapMult) {
        size += pb::CodedOutputStream.ComputeMessageSize(42, CapMult);
      }
      if (hasCapMultUpper) {
        size += pb::CodedOutputStream.ComputeMessageSize(43, CapMultUpper);
      }
      if (hasCapMultLower) {
        size += pb::CodedOutputStream.ComputeMessageSize(44, CapMultLower);
      }
      if (hasCapEngBaseValue) {
        size += pb::CodedOutputStream.ComputeMessageSize(45, CapEngBaseValue);
      }
      if (hasCapUpper) {
        size += pb::CodedOutputStream.ComputeMessageSize(46, CapUpper);
      }
      if (hasEndCapLower) {
        size += pb::CodedOutputStream.ComputeMessageSize(47, EndCapLower);
      }
      if (hasStepDelayTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(48, StepDelayTime);
      }
      if (hasResumeDelayTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(49, ResumeDelayTime);
      }
      if (hasVLowerResumeDelayTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(50, VLowerResumeDelayTime);
      }
      if (hasMultTemp) {
        size += pb::CodedOutputStream.ComputeMessageSize(51, MultTemp);
      }
      if (hasAuxTempRiseSud) {
        size += pb::CodedOutputStream.ComputeMessageSize(52, AuxTempRiseSud);
      }
      if (hasIntervalVolDeviate) {
        size += pb::CodedOutputStream.ComputeMessageSize(53, IntervalVolDeviate);
      }
      if (hasAuxTempUpper) {
        size += pb::CodedOutputStream.ComputeMessageSize(54, AuxTempUpper);
      }
      if (hasAuxTempLower) {
        size += pb::CodedOutputStream.ComputeMessageSize(55, AuxTempLower);
      }
      if (hasAuxVolUpper) {
        size += pb::CodedOutputStream.ComputeMessageSize(56, AuxVolUpper);
      }
      if (hasAuxVolLower) {
        size += pb::CodedOutputStream.ComputeMessageSize(57, AuxVolLower);
      }
      if (hasMainAuxDelayTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(58, MainAuxDelayTime);
      }
      if (hasAuxMaxMinVol) {
        size += pb::CodedOutputStream.ComputeMessageSize(59, AuxMaxMinVol);
      }
      {
        int dataSize = 0;
        dataSize = 4 * leadTempUpper_.Count;
        size += dataSize;
        size += 2 * leadTempUpper_.Count;
      }
      {
        int dataSize = 0;
        dataSize = 4 * leadTempLower_.Count;
        size += dataSize;
        size += 2 * leadTempLower_.Count;
      }
      if (hasAuxPressUpper) {
        size += pb::CodedOutputStream.ComputeMessageSize(62, AuxPressUpper);
      }
      if (hasAuxPressLower) {
        size += pb::CodedOutputStream.ComputeMessageSize(63, AuxPressLower);
      }
      if (hasVacuumLeakRate) {
        size += pb::CodedOutputStream.ComputeMessageSize(64, VacuumLeakRate);
      }
      if (hasVacuumLeakRateTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(65, VacuumLeakRateTime);
      }
      if (hasVacuumValue) {
        size += pb::CodedOutputStream.ComputeMessageSize(66, VacuumValue);
      }
      if (hasReleaseTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(67, ReleaseTime);
      }
      if (hasHoldAirDelayTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(68, HoldAirDelayTime);
      }
      if (hasSteadyPressTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(69, SteadyPressTime);
      }
      if (hasAirPressDelayTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(70, AirPressDelayTime);
      }
      if (hasAirPressHoldTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(71, AirPressHoldTime);
      }
      if (hasHasVolUpperBefStart) {
        size += pb::CodedOutputStream.ComputeMessageSize(72, HasVolUpperBefStart);
      }
      if (hasHasVolLowerBefStart) {
        size += pb::CodedOutputStream.ComputeMessageSize(73, HasVolLowerBefStart);
      }
      if (hasStepStartCurrLowerDelay) {
        size += pb::CodedOutputStream.ComputeMessageSize(74, StepStartCurrLowerDelay);
      }
      if (hasSecondVoltUpper) {
        size += pb::CodedOutputStream.ComputeMessageSize(75, SecondVoltUpper);
      }
      if (hasSecondVoltLower) {
        size += pb::CodedOutputStream.ComputeMessageSize(76, SecondVoltLower);
      }
      if (hasAuxSecondVoltUpper) {
        size += pb::CodedOutputStream.ComputeMessageSize(77, AuxSecondVoltUpper);
      }
      if (hasAuxSecondVoltLower) {
        size += pb::CodedOutputStream.ComputeMessageSize(78, AuxSecondVoltLower);
      }
      if (hasAuxSecondTempUpper) {
        size += pb::CodedOutputStream.ComputeMessageSize(79, AuxSecondTempUpper);
      }
      if (hasAuxSecondTempLower) {
        size += pb::CodedOutputStream.ComputeMessageSize(80, AuxSecondTempLower);
      }
      if (hasPrtVoltDrop) {
        size += pb::CodedOutputStream.ComputeMessageSize(81, PrtVoltDrop);
      }
      if (hasSecTempUnion) {
        size += pb::CodedOutputStream.ComputeMessageSize(82, SecTempUnion);
      }
      if (hasIdleVolRiseSud) {
        size += pb::CodedOutputStream.ComputeMessageSize(83, IdleVolRiseSud);
      }
      if (hasIdleVolDesendSud) {
        size += pb::CodedOutputStream.ComputeMessageSize(84, IdleVolDesendSud);
      }
      if (hasRestVolRiseSud) {
        size += pb::CodedOutputStream.ComputeMessageSize(85, RestVolRiseSud);
      }
      if (hasRestVolDesendSud) {
        size += pb::CodedOutputStream.ComputeMessageSize(86, RestVolDesendSud);
      }
      if (hasRestVolSudTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(87, RestVolSudTime);
      }
      if (hasAuxIdleTempRiseSud) {
        size += pb::CodedOutputStream.ComputeMessageSize(88, AuxIdleTempRiseSud);
      }
      if (hasAuxIdleTempDesendSud) {
        size += pb::CodedOutputStream.ComputeMessageSize(89, AuxIdleTempDesendSud);
      }
      if (hasFreeCurr) {
        size += pb::CodedOutputStream.ComputeMessageSize(90, FreeCurr);
      }
      if (hasThridPartyVolUpper) {
        size += pb::CodedOutputStream.ComputeMessageSize(91, ThridPartyVolUpper);
      }
      if (hasThridPartyVolLower) {
        size += pb::CodedOutputStream.ComputeMessageSize(92, ThridPartyVolLower);
      }
      if (hasLoopResi) {
        size += pb::CodedOutputStream.ComputeMessageSize(93, LoopResi);
      }
      if (hasTResumAuto) {
        size += pb::CodedOutputStream.ComputeMessageSize(94, TResumAuto);
      }
      if (hasN2User) {
        size += pb::CodedOutputStream.ComputeMessageSize(95, N2User);
      }
      if (hasPPMUser) {
        size += pb::CodedOutputStream.ComputeMessageSize(96, PPMUser);
      }
      if (hasUseBedTempRange) {
        size += pb::CodedOutputStream.ComputeMessageSize(97, UseBedTempRange);
      }
      if (hasDtdt) {
        size += pb::CodedOutputStream.ComputeMessageSize(98, Dtdt);
      }
      if (hasRateValueOnTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(99, RateValueOnTime);
      }
      if (hasVBBT) {
        size += pb::CodedOutputStream.ComputeMessageSize(100, VBBT);
      }
      if (hasDeltaVUp) {
        size += pb::CodedOutputStream.ComputeMessageSize(101, DeltaVUp);
      }
      if (hasDeltaVDown) {
        size += pb::CodedOutputStream.ComputeMessageSize(102, DeltaVDown);
      }
      if (hasDeltaIUp) {
        size += pb::CodedOutputStream.ComputeMessageSize(103, DeltaIUp);
      }
      if (hasDeltaIDown) {
        size += pb::CodedOutputStream.ComputeMessageSize(104, DeltaIDown);
      }
      if (hasDeltaIDelayTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(105, DeltaIDelayTime);
      }
      if (hasTP1Up) {
        size += pb::CodedOutputStream.ComputeMessageSize(106, TP1Up);
      }
      if (hasTP1Down) {
        size += pb::CodedOutputStream.ComputeMessageSize(107, TP1Down);
      }
      if (hasTP2Up) {
        size += pb::CodedOutputStream.ComputeMessageSize(108, TP2Up);
      }
      if (hasTP2Down) {
        size += pb::CodedOutputStream.ComputeMessageSize(109, TP2Down);
      }
      foreach (global::BTSPLUS.TProtoSpeedSetting element in CVCurRiseRateList) {
        size += pb::CodedOutputStream.ComputeMessageSize(110, element);
      }
      if (hasCurAbnormalProtect) {
        size += pb::CodedOutputStream.ComputeMessageSize(111, CurAbnormalProtect);
      }
      {
        int dataSize = 0;
        foreach (uint element in VolDescendAbnormalList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 2 * volDescendAbnormal_.Count;
      }
      {
        int dataSize = 0;
        foreach (uint element in VolRiseAbnormalList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 2 * volRiseAbnormal_.Count;
      }
      {
        int dataSize = 0;
        foreach (uint element in CurRiseAbnormalList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 2 * curRiseAbnormal_.Count;
      }
      if (hasTailBattery) {
        size += pb::CodedOutputStream.ComputeMessageSize(115, TailBattery);
      }
      if (hasBMSCommunicationErr) {
        size += pb::CodedOutputStream.ComputeMessageSize(116, BMSCommunicationErr);
      }
      foreach (global::BTSPLUS.TProtoBiasDeviateCond element in AdjacentVoltDropList) {
        size += pb::CodedOutputStream.ComputeMessageSize(117, element);
      }
      if (hasVoltLessOnTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(118, VoltLessOnTime);
      }
      if (hasVoltGreaterOnTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(119, VoltGreaterOnTime);
      }
      if (hasVoltDrop) {
        size += pb::CodedOutputStream.ComputeMessageSize(120, VoltDrop);
      }
      if (hasCurrSurge) {
        size += pb::CodedOutputStream.ComputeMessageSize(121, CurrSurge);
      }
      foreach (global::BTSPLUS.TProtoVoltRiseSpeed element in VoltRiseSpeedList) {
        size += pb::CodedOutputStream.ComputeMessageSize(122, element);
      }
      if (hasVolInspectCond) {
        size += pb::CodedOutputStream.ComputeMessageSize(123, VolInspectCond);
      }
      if (hasVoltIntervalDeviation) {
        size += pb::CodedOutputStream.ComputeMessageSize(124, VoltIntervalDeviation);
      }
      if (hasStepStartVoltDelay) {
        size += pb::CodedOutputStream.ComputeMessageSize(125, StepStartVoltDelay);
      }
      if (hasStepStartCurrDelay) {
        size += pb::CodedOutputStream.ComputeMessageSize(126, StepStartCurrDelay);
      }
      if (hasChgDchgTimePrt) {
        size += pb::CodedOutputStream.ComputeMessageSize(127, ChgDchgTimePrt);
      }
      if (hasChgDchgStartVoltRate) {
        size += pb::CodedOutputStream.ComputeMessageSize(128, ChgDchgStartVoltRate);
      }
      if (hasCycleCCapChange) {
        size += pb::CodedOutputStream.ComputeMessageSize(129, CycleCCapChange);
      }
      if (hasCycleDCapChange) {
        size += pb::CodedOutputStream.ComputeMessageSize(130, CycleDCapChange);
      }
      if (hasCycleEndCCap) {
        size += pb::CodedOutputStream.ComputeMessageSize(131, CycleEndCCap);
      }
      if (hasCycleCapStatisticsEnable) {
        size += pb::CodedOutputStream.ComputeMessageSize(132, CycleCapStatisticsEnable);
      }
      if (hasCapStatisticsEnable) {
        size += pb::CodedOutputStream.ComputeMessageSize(133, CapStatisticsEnable);
      }
      if (hasRemark) {
        size += pb::CodedOutputStream.ComputeMessageSize(134, Remark);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static TProtoStepProtect ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TProtoStepProtect ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TProtoStepProtect ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TProtoStepProtect ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TProtoStepProtect ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TProtoStepProtect ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TProtoStepProtect ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static TProtoStepProtect ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TProtoStepProtect ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TProtoStepProtect ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    private TProtoStepProtect MakeReadOnly() {
      cCVolRiseRate_.MakeReadOnly();
      dCVolDescendRate_.MakeReadOnly();
      volViasDeviate_.MakeReadOnly();
      volDescendErrorCount_.MakeReadOnly();
      curBiasDeviate_.MakeReadOnly();
      curRiseErrorCount_.MakeReadOnly();
      volRiseErrorCount_.MakeReadOnly();
      leadTempUpper_.MakeReadOnly();
      leadTempLower_.MakeReadOnly();
      cVCurRiseRate_.MakeReadOnly();
      volDescendAbnormal_.MakeReadOnly();
      volRiseAbnormal_.MakeReadOnly();
      curRiseAbnormal_.MakeReadOnly();
      adjacentVoltDrop_.MakeReadOnly();
      voltRiseSpeed_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoStepProtect prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<TProtoStepProtect, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      private bool resultIsReadOnly;
      private TProtoStepProtect result;
      public Builder() {
        result = TProtoStepProtect.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoStepProtect cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private TProtoStepProtect PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoStepProtect original = result;
          result = new TProtoStepProtect();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override TProtoStepProtect MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = TProtoStepProtect.DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoStepProtect.Descriptor; }
      }
      
      public override TProtoStepProtect DefaultInstanceForType {
        get { return global::BTSPLUS.TProtoStepProtect.DefaultInstance; }
      }
      
      public override TProtoStepProtect BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoStepProtect) {
          return MergeFrom((TProtoStepProtect) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(TProtoStepProtect other) {
        if (other == global::BTSPLUS.TProtoStepProtect.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasCurUpper) {
          MergeCurUpper(other.CurUpper);
        }
        if (other.HasCurLower) {
          MergeCurLower(other.CurLower);
        }
        if (other.HasVolUpper) {
          MergeVolUpper(other.VolUpper);
        }
        if (other.HasVolLower) {
          MergeVolLower(other.VolLower);
        }
        if (other.HasDelayTime) {
          MergeDelayTime(other.DelayTime);
        }
        if (other.HasDetalVolTime) {
          MergeDetalVolTime(other.DetalVolTime);
        }
        if (other.HasDetalVol) {
          MergeDetalVol(other.DetalVol);
        }
        if (other.HasWXTempUpper) {
          MergeWXTempUpper(other.WXTempUpper);
        }
        if (other.HasWXTempLower) {
          MergeWXTempLower(other.WXTempLower);
        }
        if (other.HasPressUpper) {
          MergePressUpper(other.PressUpper);
        }
        if (other.HasPressLower) {
          MergePressLower(other.PressLower);
        }
        if (other.HasCCCTime) {
          MergeCCCTime(other.CCCTime);
        }
        if (other.HasCCCVolUpper) {
          MergeCCCVolUpper(other.CCCVolUpper);
        }
        if (other.HasCCCVolLower) {
          MergeCCCVolLower(other.CCCVolLower);
        }
        if (other.cCVolRiseRate_.Count != 0) {
          result.cCVolRiseRate_.Add(other.cCVolRiseRate_);
        }
        if (other.dCVolDescendRate_.Count != 0) {
          result.dCVolDescendRate_.Add(other.dCVolDescendRate_);
        }
        if (other.HasCurAbsSuperDiff) {
          MergeCurAbsSuperDiff(other.CurAbsSuperDiff);
        }
        if (other.HasCurPerSuperDiff) {
          MergeCurPerSuperDiff(other.CurPerSuperDiff);
        }
        if (other.HasCurrErrCountPrt) {
          MergeCurrErrCountPrt(other.CurrErrCountPrt);
        }
        if (other.volViasDeviate_.Count != 0) {
          result.volViasDeviate_.Add(other.volViasDeviate_);
        }
        if (other.volDescendErrorCount_.Count != 0) {
          result.volDescendErrorCount_.Add(other.volDescendErrorCount_);
        }
        if (other.HasVolAbsSupperDiff) {
          MergeVolAbsSupperDiff(other.VolAbsSupperDiff);
        }
        if (other.HasVolPerSuperDiff) {
          MergeVolPerSuperDiff(other.VolPerSuperDiff);
        }
        if (other.curBiasDeviate_.Count != 0) {
          result.curBiasDeviate_.Add(other.curBiasDeviate_);
        }
        if (other.curRiseErrorCount_.Count != 0) {
          result.curRiseErrorCount_.Add(other.curRiseErrorCount_);
        }
        if (other.volRiseErrorCount_.Count != 0) {
          result.volRiseErrorCount_.Add(other.volRiseErrorCount_);
        }
        if (other.HasPowerVolUpper) {
          MergePowerVolUpper(other.PowerVolUpper);
        }
        if (other.HasPowerVolLower) {
          MergePowerVolLower(other.PowerVolLower);
        }
        if (other.HasCurSuperDiffCCCVC) {
          MergeCurSuperDiffCCCVC(other.CurSuperDiffCCCVC);
        }
        if (other.HasCurSuperDiffPer) {
          MergeCurSuperDiffPer(other.CurSuperDiffPer);
        }
        if (other.HasVolSuperDiffCCCVC) {
          MergeVolSuperDiffCCCVC(other.VolSuperDiffCCCVC);
        }
        if (other.HasVolChangeSud) {
          MergeVolChangeSud(other.VolChangeSud);
        }
        if (other.HasHasVolChangeOpen) {
          MergeHasVolChangeOpen(other.HasVolChangeOpen);
        }
        if (other.HasAllStopWhenFree) {
          MergeAllStopWhenFree(other.AllStopWhenFree);
        }
        if (other.HasAddVolt) {
          MergeAddVolt(other.AddVolt);
        }
        if (other.HasGlobalVoltUpLow) {
          MergeGlobalVoltUpLow(other.GlobalVoltUpLow);
        }
        if (other.HasPowUpLow) {
          MergePowUpLow(other.PowUpLow);
        }
        if (other.HasVolJumpValue) {
          MergeVolJumpValue(other.VolJumpValue);
        }
        if (other.HasVolInspect) {
          MergeVolInspect(other.VolInspect);
        }
        if (other.HasVolJumpValue2) {
          MergeVolJumpValue2(other.VolJumpValue2);
        }
        if (other.HasVoltWiringPrt) {
          MergeVoltWiringPrt(other.VoltWiringPrt);
        }
        if (other.HasCapMult) {
          MergeCapMult(other.CapMult);
        }
        if (other.HasCapMultUpper) {
          MergeCapMultUpper(other.CapMultUpper);
        }
        if (other.HasCapMultLower) {
          MergeCapMultLower(other.CapMultLower);
        }
        if (other.HasCapEngBaseValue) {
          MergeCapEngBaseValue(other.CapEngBaseValue);
        }
        if (other.HasCapUpper) {
          MergeCapUpper(other.CapUpper);
        }
        if (other.HasEndCapLower) {
          MergeEndCapLower(other.EndCapLower);
        }
        if (other.HasStepDelayTime) {
          MergeStepDelayTime(other.StepDelayTime);
        }
        if (other.HasResumeDelayTime) {
          MergeResumeDelayTime(other.ResumeDelayTime);
        }
        if (other.HasVLowerResumeDelayTime) {
          MergeVLowerResumeDelayTime(other.VLowerResumeDelayTime);
        }
        if (other.HasMultTemp) {
          MergeMultTemp(other.MultTemp);
        }
        if (other.HasAuxTempRiseSud) {
          MergeAuxTempRiseSud(other.AuxTempRiseSud);
        }
        if (other.HasIntervalVolDeviate) {
          MergeIntervalVolDeviate(other.IntervalVolDeviate);
        }
        if (other.HasAuxTempUpper) {
          MergeAuxTempUpper(other.AuxTempUpper);
        }
        if (other.HasAuxTempLower) {
          MergeAuxTempLower(other.AuxTempLower);
        }
        if (other.HasAuxVolUpper) {
          MergeAuxVolUpper(other.AuxVolUpper);
        }
        if (other.HasAuxVolLower) {
          MergeAuxVolLower(other.AuxVolLower);
        }
        if (other.HasMainAuxDelayTime) {
          MergeMainAuxDelayTime(other.MainAuxDelayTime);
        }
        if (other.HasAuxMaxMinVol) {
          MergeAuxMaxMinVol(other.AuxMaxMinVol);
        }
        if (other.leadTempUpper_.Count != 0) {
          result.leadTempUpper_.Add(other.leadTempUpper_);
        }
        if (other.leadTempLower_.Count != 0) {
          result.leadTempLower_.Add(other.leadTempLower_);
        }
        if (other.HasAuxPressUpper) {
          MergeAuxPressUpper(other.AuxPressUpper);
        }
        if (other.HasAuxPressLower) {
          MergeAuxPressLower(other.AuxPressLower);
        }
        if (other.HasVacuumLeakRate) {
          MergeVacuumLeakRate(other.VacuumLeakRate);
        }
        if (other.HasVacuumLeakRateTime) {
          MergeVacuumLeakRateTime(other.VacuumLeakRateTime);
        }
        if (other.HasVacuumValue) {
          MergeVacuumValue(other.VacuumValue);
        }
        if (other.HasReleaseTime) {
          MergeReleaseTime(other.ReleaseTime);
        }
        if (other.HasHoldAirDelayTime) {
          MergeHoldAirDelayTime(other.HoldAirDelayTime);
        }
        if (other.HasSteadyPressTime) {
          MergeSteadyPressTime(other.SteadyPressTime);
        }
        if (other.HasAirPressDelayTime) {
          MergeAirPressDelayTime(other.AirPressDelayTime);
        }
        if (other.HasAirPressHoldTime) {
          MergeAirPressHoldTime(other.AirPressHoldTime);
        }
        if (other.HasHasVolUpperBefStart) {
          MergeHasVolUpperBefStart(other.HasVolUpperBefStart);
        }
        if (other.HasHasVolLowerBefStart) {
          MergeHasVolLowerBefStart(other.HasVolLowerBefStart);
        }
        if (other.HasStepStartCurrLowerDelay) {
          MergeStepStartCurrLowerDelay(other.StepStartCurrLowerDelay);
        }
        if (other.HasSecondVoltUpper) {
          MergeSecondVoltUpper(other.SecondVoltUpper);
        }
        if (other.HasSecondVoltLower) {
          MergeSecondVoltLower(other.SecondVoltLower);
        }
        if (other.HasAuxSecondVoltUpper) {
          MergeAuxSecondVoltUpper(other.AuxSecondVoltUpper);
        }
        if (other.HasAuxSecondVoltLower) {
          MergeAuxSecondVoltLower(other.AuxSecondVoltLower);
        }
        if (other.HasAuxSecondTempUpper) {
          MergeAuxSecondTempUpper(other.AuxSecondTempUpper);
        }
        if (other.HasAuxSecondTempLower) {
          MergeAuxSecondTempLower(other.AuxSecondTempLower);
        }
        if (other.HasPrtVoltDrop) {
          MergePrtVoltDrop(other.PrtVoltDrop);
        }
        if (other.HasSecTempUnion) {
          MergeSecTempUnion(other.SecTempUnion);
        }
        if (other.HasIdleVolRiseSud) {
          MergeIdleVolRiseSud(other.IdleVolRiseSud);
        }
        if (other.HasIdleVolDesendSud) {
          MergeIdleVolDesendSud(other.IdleVolDesendSud);
        }
        if (other.HasRestVolRiseSud) {
          MergeRestVolRiseSud(other.RestVolRiseSud);
        }
        if (other.HasRestVolDesendSud) {
          MergeRestVolDesendSud(other.RestVolDesendSud);
        }
        if (other.HasRestVolSudTime) {
          MergeRestVolSudTime(other.RestVolSudTime);
        }
        if (other.HasAuxIdleTempRiseSud) {
          MergeAuxIdleTempRiseSud(other.AuxIdleTempRiseSud);
        }
        if (other.HasAuxIdleTempDesendSud) {
          MergeAuxIdleTempDesendSud(other.AuxIdleTempDesendSud);
        }
        if (other.HasFreeCurr) {
          MergeFreeCurr(other.FreeCurr);
        }
        if (other.HasThridPartyVolUpper) {
          MergeThridPartyVolUpper(other.ThridPartyVolUpper);
        }
        if (other.HasThridPartyVolLower) {
          MergeThridPartyVolLower(other.ThridPartyVolLower);
        }
        if (other.HasLoopResi) {
          MergeLoopResi(other.LoopResi);
        }
        if (other.HasTResumAuto) {
          MergeTResumAuto(other.TResumAuto);
        }
        if (other.HasN2User) {
          MergeN2User(other.N2User);
        }
        if (other.HasPPMUser) {
          MergePPMUser(other.PPMUser);
        }
        if (other.HasUseBedTempRange) {
          MergeUseBedTempRange(other.UseBedTempRange);
        }
        if (other.HasDtdt) {
          MergeDtdt(other.Dtdt);
        }
        if (other.HasRateValueOnTime) {
          MergeRateValueOnTime(other.RateValueOnTime);
        }
        if (other.HasVBBT) {
          MergeVBBT(other.VBBT);
        }
        if (other.HasDeltaVUp) {
          MergeDeltaVUp(other.DeltaVUp);
        }
        if (other.HasDeltaVDown) {
          MergeDeltaVDown(other.DeltaVDown);
        }
        if (other.HasDeltaIUp) {
          MergeDeltaIUp(other.DeltaIUp);
        }
        if (other.HasDeltaIDown) {
          MergeDeltaIDown(other.DeltaIDown);
        }
        if (other.HasDeltaIDelayTime) {
          MergeDeltaIDelayTime(other.DeltaIDelayTime);
        }
        if (other.HasTP1Up) {
          MergeTP1Up(other.TP1Up);
        }
        if (other.HasTP1Down) {
          MergeTP1Down(other.TP1Down);
        }
        if (other.HasTP2Up) {
          MergeTP2Up(other.TP2Up);
        }
        if (other.HasTP2Down) {
          MergeTP2Down(other.TP2Down);
        }
        if (other.cVCurRiseRate_.Count != 0) {
          result.cVCurRiseRate_.Add(other.cVCurRiseRate_);
        }
        if (other.HasCurAbnormalProtect) {
          MergeCurAbnormalProtect(other.CurAbnormalProtect);
        }
        if (other.volDescendAbnormal_.Count != 0) {
          result.volDescendAbnormal_.Add(other.volDescendAbnormal_);
        }
        if (other.volRiseAbnormal_.Count != 0) {
          result.volRiseAbnormal_.Add(other.volRiseAbnormal_);
        }
        if (other.curRiseAbnormal_.Count != 0) {
          result.curRiseAbnormal_.Add(other.curRiseAbnormal_);
        }
        if (other.HasTailBattery) {
          MergeTailBattery(other.TailBattery);
        }
        if (other.HasBMSCommunicationErr) {
          MergeBMSCommunicationErr(other.BMSCommunicationErr);
        }
        if (other.adjacentVoltDrop_.Count != 0) {
          result.adjacentVoltDrop_.Add(other.adjacentVoltDrop_);
        }
        if (other.HasVoltLessOnTime) {
          MergeVoltLessOnTime(other.VoltLessOnTime);
        }
        if (other.HasVoltGreaterOnTime) {
          MergeVoltGreaterOnTime(other.VoltGreaterOnTime);
        }
        if (other.HasVoltDrop) {
          MergeVoltDrop(other.VoltDrop);
        }
        if (other.HasCurrSurge) {
          MergeCurrSurge(other.CurrSurge);
        }
        if (other.voltRiseSpeed_.Count != 0) {
          result.voltRiseSpeed_.Add(other.voltRiseSpeed_);
        }
        if (other.HasVolInspectCond) {
          MergeVolInspectCond(other.VolInspectCond);
        }
        if (other.HasVoltIntervalDeviation) {
          MergeVoltIntervalDeviation(other.VoltIntervalDeviation);
        }
        if (other.HasStepStartVoltDelay) {
          MergeStepStartVoltDelay(other.StepStartVoltDelay);
        }
        if (other.HasStepStartCurrDelay) {
          MergeStepStartCurrDelay(other.StepStartCurrDelay);
        }
        if (other.HasChgDchgTimePrt) {
          MergeChgDchgTimePrt(other.ChgDchgTimePrt);
        }
        if (other.HasChgDchgStartVoltRate) {
          MergeChgDchgStartVoltRate(other.ChgDchgStartVoltRate);
        }
        if (other.HasCycleCCapChange) {
          MergeCycleCCapChange(other.CycleCCapChange);
        }
        if (other.HasCycleDCapChange) {
          MergeCycleDCapChange(other.CycleDCapChange);
        }
        if (other.HasCycleEndCCap) {
          MergeCycleEndCCap(other.CycleEndCCap);
        }
        if (other.HasCycleCapStatisticsEnable) {
          MergeCycleCapStatisticsEnable(other.CycleCapStatisticsEnable);
        }
        if (other.HasCapStatisticsEnable) {
          MergeCapStatisticsEnable(other.CapStatisticsEnable);
        }
        if (other.HasRemark) {
          MergeRemark(other.Remark);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoStepProtectFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoStepProtectFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasCurUpper) {
                subBuilder.MergeFrom(CurUpper);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CurUpper = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasCurLower) {
                subBuilder.MergeFrom(CurLower);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CurLower = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasVolUpper) {
                subBuilder.MergeFrom(VolUpper);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VolUpper = subBuilder.BuildPartial();
              break;
            }
            case 34: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasVolLower) {
                subBuilder.MergeFrom(VolLower);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VolLower = subBuilder.BuildPartial();
              break;
            }
            case 42: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasDelayTime) {
                subBuilder.MergeFrom(DelayTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              DelayTime = subBuilder.BuildPartial();
              break;
            }
            case 50: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasDetalVolTime) {
                subBuilder.MergeFrom(DetalVolTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              DetalVolTime = subBuilder.BuildPartial();
              break;
            }
            case 58: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasDetalVol) {
                subBuilder.MergeFrom(DetalVol);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              DetalVol = subBuilder.BuildPartial();
              break;
            }
            case 66: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasWXTempUpper) {
                subBuilder.MergeFrom(WXTempUpper);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              WXTempUpper = subBuilder.BuildPartial();
              break;
            }
            case 74: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasWXTempLower) {
                subBuilder.MergeFrom(WXTempLower);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              WXTempLower = subBuilder.BuildPartial();
              break;
            }
            case 82: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasPressUpper) {
                subBuilder.MergeFrom(PressUpper);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PressUpper = subBuilder.BuildPartial();
              break;
            }
            case 90: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasPressLower) {
                subBuilder.MergeFrom(PressLower);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PressLower = subBuilder.BuildPartial();
              break;
            }
            case 98: {
              global::google.protobuf.UInt64Value.Builder subBuilder = global::google.protobuf.UInt64Value.CreateBuilder();
              if (result.hasCCCTime) {
                subBuilder.MergeFrom(CCCTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CCCTime = subBuilder.BuildPartial();
              break;
            }
            case 106: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasCCCVolUpper) {
                subBuilder.MergeFrom(CCCVolUpper);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CCCVolUpper = subBuilder.BuildPartial();
              break;
            }
            case 114: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasCCCVolLower) {
                subBuilder.MergeFrom(CCCVolLower);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CCCVolLower = subBuilder.BuildPartial();
              break;
            }
            case 122: {
              input.ReadMessageArray(tag, field_name, result.cCVolRiseRate_, global::BTSPLUS.TProtoSpeedSetting.DefaultInstance, extensionRegistry);
              break;
            }
            case 130: {
              input.ReadMessageArray(tag, field_name, result.dCVolDescendRate_, global::BTSPLUS.TProtoSpeedSetting.DefaultInstance, extensionRegistry);
              break;
            }
            case 138: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasCurAbsSuperDiff) {
                subBuilder.MergeFrom(CurAbsSuperDiff);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CurAbsSuperDiff = subBuilder.BuildPartial();
              break;
            }
            case 146: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasCurPerSuperDiff) {
                subBuilder.MergeFrom(CurPerSuperDiff);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CurPerSuperDiff = subBuilder.BuildPartial();
              break;
            }
            case 154: {
              global::BTSPLUS.CurrErrCount.Builder subBuilder = global::BTSPLUS.CurrErrCount.CreateBuilder();
              if (result.hasCurrErrCountPrt) {
                subBuilder.MergeFrom(CurrErrCountPrt);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CurrErrCountPrt = subBuilder.BuildPartial();
              break;
            }
            case 162: {
              input.ReadMessageArray(tag, field_name, result.volViasDeviate_, global::BTSPLUS.TProtoBiasDeviate.DefaultInstance, extensionRegistry);
              break;
            }
            case 170:
            case 168: {
              input.ReadUInt32Array(tag, field_name, result.volDescendErrorCount_);
              break;
            }
            case 178: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasVolAbsSupperDiff) {
                subBuilder.MergeFrom(VolAbsSupperDiff);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VolAbsSupperDiff = subBuilder.BuildPartial();
              break;
            }
            case 186: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasVolPerSuperDiff) {
                subBuilder.MergeFrom(VolPerSuperDiff);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VolPerSuperDiff = subBuilder.BuildPartial();
              break;
            }
            case 194: {
              input.ReadMessageArray(tag, field_name, result.curBiasDeviate_, global::BTSPLUS.TProtoBiasDeviate.DefaultInstance, extensionRegistry);
              break;
            }
            case 202:
            case 200: {
              input.ReadUInt32Array(tag, field_name, result.curRiseErrorCount_);
              break;
            }
            case 210:
            case 208: {
              input.ReadUInt32Array(tag, field_name, result.volRiseErrorCount_);
              break;
            }
            case 218: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasPowerVolUpper) {
                subBuilder.MergeFrom(PowerVolUpper);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PowerVolUpper = subBuilder.BuildPartial();
              break;
            }
            case 226: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasPowerVolLower) {
                subBuilder.MergeFrom(PowerVolLower);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PowerVolLower = subBuilder.BuildPartial();
              break;
            }
            case 234: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasCurSuperDiffCCCVC) {
                subBuilder.MergeFrom(CurSuperDiffCCCVC);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CurSuperDiffCCCVC = subBuilder.BuildPartial();
              break;
            }
            case 242: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasCurSuperDiffPer) {
                subBuilder.MergeFrom(CurSuperDiffPer);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CurSuperDiffPer = subBuilder.BuildPartial();
              break;
            }
            case 250: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasVolSuperDiffCCCVC) {
                subBuilder.MergeFrom(VolSuperDiffCCCVC);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VolSuperDiffCCCVC = subBuilder.BuildPartial();
              break;
            }
            case 258: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasVolChangeSud) {
                subBuilder.MergeFrom(VolChangeSud);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VolChangeSud = subBuilder.BuildPartial();
              break;
            }
            case 266: {
              global::google.protobuf.BoolValue.Builder subBuilder = global::google.protobuf.BoolValue.CreateBuilder();
              if (result.hasHasVolChangeOpen) {
                subBuilder.MergeFrom(HasVolChangeOpen);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              HasVolChangeOpen = subBuilder.BuildPartial();
              break;
            }
            case 274: {
              global::google.protobuf.Int32Value.Builder subBuilder = global::google.protobuf.Int32Value.CreateBuilder();
              if (result.hasAllStopWhenFree) {
                subBuilder.MergeFrom(AllStopWhenFree);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AllStopWhenFree = subBuilder.BuildPartial();
              break;
            }
            case 282: {
              global::BTSPLUS.TProtoAddVolt.Builder subBuilder = global::BTSPLUS.TProtoAddVolt.CreateBuilder();
              if (result.hasAddVolt) {
                subBuilder.MergeFrom(AddVolt);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AddVolt = subBuilder.BuildPartial();
              break;
            }
            case 290: {
              global::BTSPLUS.TProtoGlobalVoltUpLow.Builder subBuilder = global::BTSPLUS.TProtoGlobalVoltUpLow.CreateBuilder();
              if (result.hasGlobalVoltUpLow) {
                subBuilder.MergeFrom(GlobalVoltUpLow);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              GlobalVoltUpLow = subBuilder.BuildPartial();
              break;
            }
            case 298: {
              global::BTSPLUS.TProtoGlobalPowUpLow.Builder subBuilder = global::BTSPLUS.TProtoGlobalPowUpLow.CreateBuilder();
              if (result.hasPowUpLow) {
                subBuilder.MergeFrom(PowUpLow);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PowUpLow = subBuilder.BuildPartial();
              break;
            }
            case 306: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasVolJumpValue) {
                subBuilder.MergeFrom(VolJumpValue);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VolJumpValue = subBuilder.BuildPartial();
              break;
            }
            case 314: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasVolInspect) {
                subBuilder.MergeFrom(VolInspect);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VolInspect = subBuilder.BuildPartial();
              break;
            }
            case 322: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasVolJumpValue2) {
                subBuilder.MergeFrom(VolJumpValue2);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VolJumpValue2 = subBuilder.BuildPartial();
              break;
            }
            case 330: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasVoltWiringPrt) {
                subBuilder.MergeFrom(VoltWiringPrt);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VoltWiringPrt = subBuilder.BuildPartial();
              break;
            }
            case 338: {
              global::google.protobuf.DoubleValue.Builder subBuilder = global::google.protobuf.DoubleValue.CreateBuilder();
              if (result.hasCapMult) {
                subBuilder.MergeFrom(CapMult);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CapMult = subBuilder.BuildPartial();
              break;
            }
            case 346: {
              global::google.protobuf.DoubleValue.Builder subBuilder = global::google.protobuf.DoubleValue.CreateBuilder();
              if (result.hasCapMultUpper) {
                subBuilder.MergeFrom(CapMultUpper);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CapMultUpper = subBuilder.BuildPartial();
              break;
            }
            case 354: {
              global::google.protobuf.DoubleValue.Builder subBuilder = global::google.protobuf.DoubleValue.CreateBuilder();
              if (result.hasCapMultLower) {
                subBuilder.MergeFrom(CapMultLower);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CapMultLower = subBuilder.BuildPartial();
              break;
            }
            case 362: {
              global::BTSPLUS.TProtoCapEngBaseValue.Builder subBuilder = global::BTSPLUS.TProtoCapEngBaseValue.CreateBuilder();
              if (result.hasCapEngBaseValue) {
                subBuilder.MergeFrom(CapEngBaseValue);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CapEngBaseValue = subBuilder.BuildPartial();
              break;
            }
            case 370: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasCapUpper) {
                subBuilder.MergeFrom(CapUpper);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CapUpper = subBuilder.BuildPartial();
              break;
            }
            case 378: {
              global::google.protobuf.DoubleValue.Builder subBuilder = global::google.protobuf.DoubleValue.CreateBuilder();
              if (result.hasEndCapLower) {
                subBuilder.MergeFrom(EndCapLower);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              EndCapLower = subBuilder.BuildPartial();
              break;
            }
            case 386: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasStepDelayTime) {
                subBuilder.MergeFrom(StepDelayTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              StepDelayTime = subBuilder.BuildPartial();
              break;
            }
            case 394: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasResumeDelayTime) {
                subBuilder.MergeFrom(ResumeDelayTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ResumeDelayTime = subBuilder.BuildPartial();
              break;
            }
            case 402: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasVLowerResumeDelayTime) {
                subBuilder.MergeFrom(VLowerResumeDelayTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VLowerResumeDelayTime = subBuilder.BuildPartial();
              break;
            }
            case 410: {
              global::BTSPLUS.TProtoMultTemp.Builder subBuilder = global::BTSPLUS.TProtoMultTemp.CreateBuilder();
              if (result.hasMultTemp) {
                subBuilder.MergeFrom(MultTemp);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MultTemp = subBuilder.BuildPartial();
              break;
            }
            case 418: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasAuxTempRiseSud) {
                subBuilder.MergeFrom(AuxTempRiseSud);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AuxTempRiseSud = subBuilder.BuildPartial();
              break;
            }
            case 426: {
              global::BTSPLUS.TProtoIntervalVolDeviate.Builder subBuilder = global::BTSPLUS.TProtoIntervalVolDeviate.CreateBuilder();
              if (result.hasIntervalVolDeviate) {
                subBuilder.MergeFrom(IntervalVolDeviate);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              IntervalVolDeviate = subBuilder.BuildPartial();
              break;
            }
            case 434: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasAuxTempUpper) {
                subBuilder.MergeFrom(AuxTempUpper);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AuxTempUpper = subBuilder.BuildPartial();
              break;
            }
            case 442: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasAuxTempLower) {
                subBuilder.MergeFrom(AuxTempLower);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AuxTempLower = subBuilder.BuildPartial();
              break;
            }
            case 450: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasAuxVolUpper) {
                subBuilder.MergeFrom(AuxVolUpper);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AuxVolUpper = subBuilder.BuildPartial();
              break;
            }
            case 458: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasAuxVolLower) {
                subBuilder.MergeFrom(AuxVolLower);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AuxVolLower = subBuilder.BuildPartial();
              break;
            }
            case 466: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasMainAuxDelayTime) {
                subBuilder.MergeFrom(MainAuxDelayTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MainAuxDelayTime = subBuilder.BuildPartial();
              break;
            }
            case 474: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasAuxMaxMinVol) {
                subBuilder.MergeFrom(AuxMaxMinVol);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AuxMaxMinVol = subBuilder.BuildPartial();
              break;
            }
            case 482:
            case 485: {
              input.ReadFloatArray(tag, field_name, result.leadTempUpper_);
              break;
            }
            case 490:
            case 493: {
              input.ReadFloatArray(tag, field_name, result.leadTempLower_);
              break;
            }
            case 498: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasAuxPressUpper) {
                subBuilder.MergeFrom(AuxPressUpper);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AuxPressUpper = subBuilder.BuildPartial();
              break;
            }
            case 506: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasAuxPressLower) {
                subBuilder.MergeFrom(AuxPressLower);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AuxPressLower = subBuilder.BuildPartial();
              break;
            }
            case 514: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasVacuumLeakRate) {
                subBuilder.MergeFrom(VacuumLeakRate);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VacuumLeakRate = subBuilder.BuildPartial();
              break;
            }
            case 522: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasVacuumLeakRateTime) {
                subBuilder.MergeFrom(VacuumLeakRateTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VacuumLeakRateTime = subBuilder.BuildPartial();
              break;
            }
            case 530: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasVacuumValue) {
                subBuilder.MergeFrom(VacuumValue);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VacuumValue = subBuilder.BuildPartial();
              break;
            }
            case 538: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasReleaseTime) {
                subBuilder.MergeFrom(ReleaseTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ReleaseTime = subBuilder.BuildPartial();
              break;
            }
            case 546: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasHoldAirDelayTime) {
                subBuilder.MergeFrom(HoldAirDelayTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              HoldAirDelayTime = subBuilder.BuildPartial();
              break;
            }
            case 554: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasSteadyPressTime) {
                subBuilder.MergeFrom(SteadyPressTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SteadyPressTime = subBuilder.BuildPartial();
              break;
            }
            case 562: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasAirPressDelayTime) {
                subBuilder.MergeFrom(AirPressDelayTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AirPressDelayTime = subBuilder.BuildPartial();
              break;
            }
            case 570: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasAirPressHoldTime) {
                subBuilder.MergeFrom(AirPressHoldTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AirPressHoldTime = subBuilder.BuildPartial();
              break;
            }
            case 578: {
              global::google.protobuf.BoolValue.Builder subBuilder = global::google.protobuf.BoolValue.CreateBuilder();
              if (result.hasHasVolUpperBefStart) {
                subBuilder.MergeFrom(HasVolUpperBefStart);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              HasVolUpperBefStart = subBuilder.BuildPartial();
              break;
            }
            case 586: {
              global::google.protobuf.BoolValue.Builder subBuilder = global::google.protobuf.BoolValue.CreateBuilder();
              if (result.hasHasVolLowerBefStart) {
                subBuilder.MergeFrom(HasVolLowerBefStart);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              HasVolLowerBefStart = subBuilder.BuildPartial();
              break;
            }
            case 594: {
              global::google.protobuf.Int32Value.Builder subBuilder = global::google.protobuf.Int32Value.CreateBuilder();
              if (result.hasStepStartCurrLowerDelay) {
                subBuilder.MergeFrom(StepStartCurrLowerDelay);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              StepStartCurrLowerDelay = subBuilder.BuildPartial();
              break;
            }
            case 602: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasSecondVoltUpper) {
                subBuilder.MergeFrom(SecondVoltUpper);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SecondVoltUpper = subBuilder.BuildPartial();
              break;
            }
            case 610: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasSecondVoltLower) {
                subBuilder.MergeFrom(SecondVoltLower);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SecondVoltLower = subBuilder.BuildPartial();
              break;
            }
            case 618: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasAuxSecondVoltUpper) {
                subBuilder.MergeFrom(AuxSecondVoltUpper);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AuxSecondVoltUpper = subBuilder.BuildPartial();
              break;
            }
            case 626: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasAuxSecondVoltLower) {
                subBuilder.MergeFrom(AuxSecondVoltLower);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AuxSecondVoltLower = subBuilder.BuildPartial();
              break;
            }
            case 634: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasAuxSecondTempUpper) {
                subBuilder.MergeFrom(AuxSecondTempUpper);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AuxSecondTempUpper = subBuilder.BuildPartial();
              break;
            }
            case 642: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasAuxSecondTempLower) {
                subBuilder.MergeFrom(AuxSecondTempLower);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AuxSecondTempLower = subBuilder.BuildPartial();
              break;
            }
            case 650: {
              global::BTSPLUS.TProtoPrtVoltDrop.Builder subBuilder = global::BTSPLUS.TProtoPrtVoltDrop.CreateBuilder();
              if (result.hasPrtVoltDrop) {
                subBuilder.MergeFrom(PrtVoltDrop);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PrtVoltDrop = subBuilder.BuildPartial();
              break;
            }
            case 658: {
              global::BTSPLUS.TProtoSecTempUnion.Builder subBuilder = global::BTSPLUS.TProtoSecTempUnion.CreateBuilder();
              if (result.hasSecTempUnion) {
                subBuilder.MergeFrom(SecTempUnion);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SecTempUnion = subBuilder.BuildPartial();
              break;
            }
            case 666: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasIdleVolRiseSud) {
                subBuilder.MergeFrom(IdleVolRiseSud);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              IdleVolRiseSud = subBuilder.BuildPartial();
              break;
            }
            case 674: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasIdleVolDesendSud) {
                subBuilder.MergeFrom(IdleVolDesendSud);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              IdleVolDesendSud = subBuilder.BuildPartial();
              break;
            }
            case 682: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasRestVolRiseSud) {
                subBuilder.MergeFrom(RestVolRiseSud);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              RestVolRiseSud = subBuilder.BuildPartial();
              break;
            }
            case 690: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasRestVolDesendSud) {
                subBuilder.MergeFrom(RestVolDesendSud);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              RestVolDesendSud = subBuilder.BuildPartial();
              break;
            }
            case 698: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasRestVolSudTime) {
                subBuilder.MergeFrom(RestVolSudTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              RestVolSudTime = subBuilder.BuildPartial();
              break;
            }
            case 706: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasAuxIdleTempRiseSud) {
                subBuilder.MergeFrom(AuxIdleTempRiseSud);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AuxIdleTempRiseSud = subBuilder.BuildPartial();
              break;
            }
            case 714: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasAuxIdleTempDesendSud) {
                subBuilder.MergeFrom(AuxIdleTempDesendSud);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AuxIdleTempDesendSud = subBuilder.BuildPartial();
              break;
            }
            case 722: {
              global::BTSPLUS.TProtoFreeCurr.Builder subBuilder = global::BTSPLUS.TProtoFreeCurr.CreateBuilder();
              if (result.hasFreeCurr) {
                subBuilder.MergeFrom(FreeCurr);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FreeCurr = subBuilder.BuildPartial();
              break;
            }
            case 730: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasThridPartyVolUpper) {
                subBuilder.MergeFrom(ThridPartyVolUpper);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ThridPartyVolUpper = subBuilder.BuildPartial();
              break;
            }
            case 738: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasThridPartyVolLower) {
                subBuilder.MergeFrom(ThridPartyVolLower);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ThridPartyVolLower = subBuilder.BuildPartial();
              break;
            }
            case 746: {
              global::BTSPLUS.TProtoLoopResi.Builder subBuilder = global::BTSPLUS.TProtoLoopResi.CreateBuilder();
              if (result.hasLoopResi) {
                subBuilder.MergeFrom(LoopResi);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              LoopResi = subBuilder.BuildPartial();
              break;
            }
            case 754: {
              global::BTSPLUS.TProtoTempResumAuto.Builder subBuilder = global::BTSPLUS.TProtoTempResumAuto.CreateBuilder();
              if (result.hasTResumAuto) {
                subBuilder.MergeFrom(TResumAuto);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              TResumAuto = subBuilder.BuildPartial();
              break;
            }
            case 762: {
              global::BTSPLUS.TProtoN2User.Builder subBuilder = global::BTSPLUS.TProtoN2User.CreateBuilder();
              if (result.hasN2User) {
                subBuilder.MergeFrom(N2User);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              N2User = subBuilder.BuildPartial();
              break;
            }
            case 770: {
              global::BTSPLUS.TProtoPPMUser.Builder subBuilder = global::BTSPLUS.TProtoPPMUser.CreateBuilder();
              if (result.hasPPMUser) {
                subBuilder.MergeFrom(PPMUser);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PPMUser = subBuilder.BuildPartial();
              break;
            }
            case 778: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasUseBedTempRange) {
                subBuilder.MergeFrom(UseBedTempRange);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              UseBedTempRange = subBuilder.BuildPartial();
              break;
            }
            case 786: {
              global::BTSPLUS.TProtoDtdt.Builder subBuilder = global::BTSPLUS.TProtoDtdt.CreateBuilder();
              if (result.hasDtdt) {
                subBuilder.MergeFrom(Dtdt);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Dtdt = subBuilder.BuildPartial();
              break;
            }
            case 794: {
              global::BTSPLUS.TProtoRateValueOnTime.Builder subBuilder = global::BTSPLUS.TProtoRateValueOnTime.CreateBuilder();
              if (result.hasRateValueOnTime) {
                subBuilder.MergeFrom(RateValueOnTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              RateValueOnTime = subBuilder.BuildPartial();
              break;
            }
            case 802: {
              global::BTSPLUS.TProtoVBBT.Builder subBuilder = global::BTSPLUS.TProtoVBBT.CreateBuilder();
              if (result.hasVBBT) {
                subBuilder.MergeFrom(VBBT);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VBBT = subBuilder.BuildPartial();
              break;
            }
            case 810: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasDeltaVUp) {
                subBuilder.MergeFrom(DeltaVUp);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              DeltaVUp = subBuilder.BuildPartial();
              break;
            }
            case 818: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasDeltaVDown) {
                subBuilder.MergeFrom(DeltaVDown);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              DeltaVDown = subBuilder.BuildPartial();
              break;
            }
            case 826: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasDeltaIUp) {
                subBuilder.MergeFrom(DeltaIUp);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              DeltaIUp = subBuilder.BuildPartial();
              break;
            }
            case 834: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasDeltaIDown) {
                subBuilder.MergeFrom(DeltaIDown);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              DeltaIDown = subBuilder.BuildPartial();
              break;
            }
            case 842: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasDeltaIDelayTime) {
                subBuilder.MergeFrom(DeltaIDelayTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              DeltaIDelayTime = subBuilder.BuildPartial();
              break;
            }
            case 850: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasTP1Up) {
                subBuilder.MergeFrom(TP1Up);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              TP1Up = subBuilder.BuildPartial();
              break;
            }
            case 858: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasTP1Down) {
                subBuilder.MergeFrom(TP1Down);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              TP1Down = subBuilder.BuildPartial();
              break;
            }
            case 866: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasTP2Up) {
                subBuilder.MergeFrom(TP2Up);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              TP2Up = subBuilder.BuildPartial();
              break;
            }
            case 874: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasTP2Down) {
                subBuilder.MergeFrom(TP2Down);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              TP2Down = subBuilder.BuildPartial();
              break;
            }
            case 882: {
              input.ReadMessageArray(tag, field_name, result.cVCurRiseRate_, global::BTSPLUS.TProtoSpeedSetting.DefaultInstance, extensionRegistry);
              break;
            }
            case 890: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasCurAbnormalProtect) {
                subBuilder.MergeFrom(CurAbnormalProtect);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CurAbnormalProtect = subBuilder.BuildPartial();
              break;
            }
            case 898:
            case 896: {
              input.ReadUInt32Array(tag, field_name, result.volDescendAbnormal_);
              break;
            }
            case 906:
            case 904: {
              input.ReadUInt32Array(tag, field_name, result.volRiseAbnormal_);
              break;
            }
            case 914:
            case 912: {
              input.ReadUInt32Array(tag, field_name, result.curRiseAbnormal_);
              break;
            }
            case 922: {
              global::BTSPLUS.TProtoTailBattery.Builder subBuilder = global::BTSPLUS.TProtoTailBattery.CreateBuilder();
              if (result.hasTailBattery) {
                subBuilder.MergeFrom(TailBattery);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              TailBattery = subBuilder.BuildPartial();
              break;
            }
            case 930: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasBMSCommunicationErr) {
                subBuilder.MergeFrom(BMSCommunicationErr);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              BMSCommunicationErr = subBuilder.BuildPartial();
              break;
            }
            case 938: {
              input.ReadMessageArray(tag, field_name, result.adjacentVoltDrop_, global::BTSPLUS.TProtoBiasDeviateCond.DefaultInstance, extensionRegistry);
              break;
            }
            case 946: {
              global::BTSPLUS.TProtoVoltOnTime.Builder subBuilder = global::BTSPLUS.TProtoVoltOnTime.CreateBuilder();
              if (result.hasVoltLessOnTime) {
                subBuilder.MergeFrom(VoltLessOnTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VoltLessOnTime = subBuilder.BuildPartial();
              break;
            }
            case 954: {
              global::BTSPLUS.TProtoVoltOnTime.Builder subBuilder = global::BTSPLUS.TProtoVoltOnTime.CreateBuilder();
              if (result.hasVoltGreaterOnTime) {
                subBuilder.MergeFrom(VoltGreaterOnTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VoltGreaterOnTime = subBuilder.BuildPartial();
              break;
            }
            case 962: {
              global::BTSPLUS.TProtoVoltRiseSpeed.Builder subBuilder = global::BTSPLUS.TProtoVoltRiseSpeed.CreateBuilder();
              if (result.hasVoltDrop) {
                subBuilder.MergeFrom(VoltDrop);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VoltDrop = subBuilder.BuildPartial();
              break;
            }
            case 970: {
              global::BTSPLUS.TProtoVoltRiseSpeed.Builder subBuilder = global::BTSPLUS.TProtoVoltRiseSpeed.CreateBuilder();
              if (result.hasCurrSurge) {
                subBuilder.MergeFrom(CurrSurge);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CurrSurge = subBuilder.BuildPartial();
              break;
            }
            case 978: {
              input.ReadMessageArray(tag, field_name, result.voltRiseSpeed_, global::BTSPLUS.TProtoVoltRiseSpeed.DefaultInstance, extensionRegistry);
              break;
            }
            case 986: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasVolInspectCond) {
                subBuilder.MergeFrom(VolInspectCond);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VolInspectCond = subBuilder.BuildPartial();
              break;
            }
            case 994: {
              global::BTSPLUS.TProtoVoltIntervalDeviation.Builder subBuilder = global::BTSPLUS.TProtoVoltIntervalDeviation.CreateBuilder();
              if (result.hasVoltIntervalDeviation) {
                subBuilder.MergeFrom(VoltIntervalDeviation);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VoltIntervalDeviation = subBuilder.BuildPartial();
              break;
            }
            case 1002: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasStepStartVoltDelay) {
                subBuilder.MergeFrom(StepStartVoltDelay);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              StepStartVoltDelay = subBuilder.BuildPartial();
              break;
            }
            case 1010: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasStepStartCurrDelay) {
                subBuilder.MergeFrom(StepStartCurrDelay);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              StepStartCurrDelay = subBuilder.BuildPartial();
              break;
            }
            case 1018: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasChgDchgTimePrt) {
                subBuilder.MergeFrom(ChgDchgTimePrt);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ChgDchgTimePrt = subBuilder.BuildPartial();
              break;
            }
            case 1026: {
              global::BTSPLUS.TProtoChgDchgStartVoltRate.Builder subBuilder = global::BTSPLUS.TProtoChgDchgStartVoltRate.CreateBuilder();
              if (result.hasChgDchgStartVoltRate) {
                subBuilder.MergeFrom(ChgDchgStartVoltRate);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ChgDchgStartVoltRate = subBuilder.BuildPartial();
              break;
            }
            case 1034: {
              global::BTSPLUS.TProtoCycleCap.Builder subBuilder = global::BTSPLUS.TProtoCycleCap.CreateBuilder();
              if (result.hasCycleCCapChange) {
                subBuilder.MergeFrom(CycleCCapChange);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CycleCCapChange = subBuilder.BuildPartial();
              break;
            }
            case 1042: {
              global::BTSPLUS.TProtoCycleCap.Builder subBuilder = global::BTSPLUS.TProtoCycleCap.CreateBuilder();
              if (result.hasCycleDCapChange) {
                subBuilder.MergeFrom(CycleDCapChange);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CycleDCapChange = subBuilder.BuildPartial();
              break;
            }
            case 1050: {
              global::BTSPLUS.TProtoCycleCap.Builder subBuilder = global::BTSPLUS.TProtoCycleCap.CreateBuilder();
              if (result.hasCycleEndCCap) {
                subBuilder.MergeFrom(CycleEndCCap);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CycleEndCCap = subBuilder.BuildPartial();
              break;
            }
            case 1058: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasCycleCapStatisticsEnable) {
                subBuilder.MergeFrom(CycleCapStatisticsEnable);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CycleCapStatisticsEnable = subBuilder.BuildPartial();
              break;
            }
            case 1066: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasCapStatisticsEnable) {
                subBuilder.MergeFrom(CapStatisticsEnable);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CapStatisticsEnable = subBuilder.BuildPartial();
              break;
            }
            case 1074: {
              global::google.protobuf.StringValue.Builder subBuilder = global::google.protobuf.StringValue.CreateBuilder();
              if (result.hasRemark) {
                subBuilder.MergeFrom(Remark);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Remark = subBuilder.BuildPartial();
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasCurUpper {
        get { return result.hasCurUpper; }
      }
      public global::google.protobuf.FloatValue CurUpper {
        get { return result.CurUpper; }
        set { SetCurUpper(value); }
      }
      public Builder SetCurUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCurUpper = true;
        result.curUpper_ = value;
        return this;
      }
      public Builder SetCurUpper(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCurUpper = true;
        result.curUpper_ = builderForValue.Build();
        return this;
      }
      public Builder MergeCurUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCurUpper &&
            result.curUpper_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.curUpper_ = global::google.protobuf.FloatValue.CreateBuilder(result.curUpper_).MergeFrom(value).BuildPartial();
        } else {
          result.curUpper_ = value;
        }
        result.hasCurUpper = true;
        return this;
      }
      public Builder ClearCurUpper() {
        PrepareBuilder();
        result.hasCurUpper = false;
        result.curUpper_ = null;
        return this;
      }
      
      public bool HasCurLower {
        get { return result.hasCurLower; }
      }
      public global::google.protobuf.FloatValue CurLower {
        get { return result.CurLower; }
        set { SetCurLower(value); }
      }
      public Builder SetCurLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCurLower = true;
        result.curLower_ = value;
        return this;
      }
      public Builder SetCurLower(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCurLower = true;
        result.curLower_ = builderForValue.Build();
        return this;
      }
      public Builder MergeCurLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCurLower &&
            result.curLower_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.curLower_ = global::google.protobuf.FloatValue.CreateBuilder(result.curLower_).MergeFrom(value).BuildPartial();
        } else {
          result.curLower_ = value;
        }
        result.hasCurLower = true;
        return this;
      }
      public Builder ClearCurLower() {
        PrepareBuilder();
        result.hasCurLower = false;
        result.curLower_ = null;
        return this;
      }
      
      public bool HasVolUpper {
        get { return result.hasVolUpper; }
      }
      public global::google.protobuf.FloatValue VolUpper {
        get { return result.VolUpper; }
        set { SetVolUpper(value); }
      }
      public Builder SetVolUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVolUpper = true;
        result.volUpper_ = value;
        return this;
      }
      public Builder SetVolUpper(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVolUpper = true;
        result.volUpper_ = builderForValue.Build();
        return this;
      }
      public Builder MergeVolUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVolUpper &&
            result.volUpper_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.volUpper_ = global::google.protobuf.FloatValue.CreateBuilder(result.volUpper_).MergeFrom(value).BuildPartial();
        } else {
          result.volUpper_ = value;
        }
        result.hasVolUpper = true;
        return this;
      }
      public Builder ClearVolUpper() {
        PrepareBuilder();
        result.hasVolUpper = false;
        result.volUpper_ = null;
        return this;
      }
      
      public bool HasVolLower {
        get { return result.hasVolLower; }
      }
      public global::google.protobuf.FloatValue VolLower {
        get { return result.VolLower; }
        set { SetVolLower(value); }
      }
      public Builder SetVolLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVolLower = true;
        result.volLower_ = value;
        return this;
      }
      public Builder SetVolLower(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVolLower = true;
        result.volLower_ = builderForValue.Build();
        return this;
      }
      public Builder MergeVolLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVolLower &&
            result.volLower_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.volLower_ = global::google.protobuf.FloatValue.CreateBuilder(result.volLower_).MergeFrom(value).BuildPartial();
        } else {
          result.volLower_ = value;
        }
        result.hasVolLower = true;
        return this;
      }
      public Builder ClearVolLower() {
        PrepareBuilder();
        result.hasVolLower = false;
        result.volLower_ = null;
        return this;
      }
      
      public bool HasDelayTime {
        get { return result.hasDelayTime; }
      }
      public global::google.protobuf.UInt32Value DelayTime {
        get { return result.DelayTime; }
        set { SetDelayTime(value); }
      }
      public Builder SetDelayTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDelayTime = true;
        result.delayTime_ = value;
        return this;
      }
      public Builder SetDelayTime(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasDelayTime = true;
        result.delayTime_ = builderForValue.Build();
        return this;
      }
      public Builder MergeDelayTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasDelayTime &&
            result.delayTime_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.delayTime_ = global::google.protobuf.UInt32Value.CreateBuilder(result.delayTime_).MergeFrom(value).BuildPartial();
        } else {
          result.delayTime_ = value;
        }
        result.hasDelayTime = true;
        return this;
      }
      public Builder ClearDelayTime() {
        PrepareBuilder();
        result.hasDelayTime = false;
        result.delayTime_ = null;
        return this;
      }
      
      public bool HasDetalVolTime {
        get { return result.hasDetalVolTime; }
      }
      public global::google.protobuf.UInt32Value DetalVolTime {
        get { return result.DetalVolTime; }
        set { SetDetalVolTime(value); }
      }
      public Builder SetDetalVolTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDetalVolTime = true;
        result.detalVolTime_ = value;
        return this;
      }
      public Builder SetDetalVolTime(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasDetalVolTime = true;
        result.detalVolTime_ = builderForValue.Build();
        return this;
      }
      public Builder MergeDetalVolTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasDetalVolTime &&
            result.detalVolTime_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.detalVolTime_ = global::google.protobuf.UInt32Value.CreateBuilder(result.detalVolTime_).MergeFrom(value).BuildPartial();
        } else {
          result.detalVolTime_ = value;
        }
        result.hasDetalVolTime = true;
        return this;
      }
      public Builder ClearDetalVolTime() {
        PrepareBuilder();
        result.hasDetalVolTime = false;
        result.detalVolTime_ = null;
        return this;
      }
      
      public bool HasDetalVol {
        get { return result.hasDetalVol; }
      }
      public global::google.protobuf.FloatValue DetalVol {
        get { return result.DetalVol; }
        set { SetDetalVol(value); }
      }
      public Builder SetDetalVol(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDetalVol = true;
        result.detalVol_ = value;
        return this;
      }
      public Builder SetDetalVol(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasDetalVol = true;
        result.detalVol_ = builderForValue.Build();
        return this;
      }
      public Builder MergeDetalVol(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasDetalVol &&
            result.detalVol_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.detalVol_ = global::google.protobuf.FloatValue.CreateBuilder(result.detalVol_).MergeFrom(value).BuildPartial();
        } else {
          result.detalVol_ = value;
        }
        result.hasDetalVol = true;
        return this;
      }
      public Builder ClearDetalVol() {
        PrepareBuilder();
        result.hasDetalVol = false;
        result.detalVol_ = null;
        return this;
      }
      
      public bool HasWXTempUpper {
        get { return result.hasWXTempUpper; }
      }
      public global::google.protobuf.FloatValue WXTempUpper {
        get { return result.WXTempUpper; }
        set { SetWXTempUpper(value); }
      }
      public Builder SetWXTempUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasWXTempUpper = true;
        result.wXTempUpper_ = value;
        return this;
      }
      public Builder SetWXTempUpper(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasWXTempUpper = true;
        result.wXTempUpper_ = builderForValue.Build();
        return this;
      }
      public Builder MergeWXTempUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasWXTempUpper &&
            result.wXTempUpper_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.wXTempUpper_ = global::google.protobuf.FloatValue.CreateBuilder(result.wXTempUpper_).MergeFrom(value).BuildPartial();
        } else {
          result.wXTempUpper_ = value;
        }
        result.hasWXTempUpper = true;
        return this;
      }
      public Builder ClearWXTempUpper() {
        PrepareBuilder();
        result.hasWXTempUpper = false;
        result.wXTempUpper_ = null;
        return this;
      }
      
      public bool HasWXTempLower {
        get { return result.hasWXTempLower; }
      }
      public global::google.protobuf.FloatValue WXTempLower {
        get { return result.WXTempLower; }
        set { SetWXTempLower(value); }
      }
      public Builder SetWXTempLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasWXTempLower = true;
        result.wXTempLower_ = value;
        return this;
      }
      public Builder SetWXTempLower(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasWXTempLower = true;
        result.wXTempLower_ = builderForValue.Build();
        return this;
      }
      public Builder MergeWXTempLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasWXTempLower &&
            result.wXTempLower_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.wXTempLower_ = global::google.protobuf.FloatValue.CreateBuilder(result.wXTempLower_).MergeFrom(value).BuildPartial();
        } else {
          result.wXTempLower_ = value;
        }
        result.hasWXTempLower = true;
        return this;
      }
      public Builder ClearWXTempLower() {
        PrepareBuilder();
        result.hasWXTempLower = false;
        result.wXTempLower_ = null;
        return this;
      }
      
      public bool HasPressUpper {
        get { return result.hasPressUpper; }
      }
      public global::google.protobuf.FloatValue PressUpper {
        get { return result.PressUpper; }
        set { SetPressUpper(value); }
      }
      public Builder SetPressUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPressUpper = true;
        result.pressUpper_ = value;
        return this;
      }
      public Builder SetPressUpper(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPressUpper = true;
        result.pressUpper_ = builderForValue.Build();
        return this;
      }
      public Builder MergePressUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPressUpper &&
            result.pressUpper_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.pressUpper_ = global::google.protobuf.FloatValue.CreateBuilder(result.pressUpper_).MergeFrom(value).BuildPartial();
        } else {
          result.pressUpper_ = value;
        }
        result.hasPressUpper = true;
        return this;
      }
      public Builder ClearPressUpper() {
        PrepareBuilder();
        result.hasPressUpper = false;
        result.pressUpper_ = null;
        return this;
      }
      
      public bool HasPressLower {
        get { return result.hasPressLower; }
      }
      public global::google.protobuf.FloatValue PressLower {
        get { return result.PressLower; }
        set { SetPressLower(value); }
      }
      public Builder SetPressLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPressLower = true;
        result.pressLower_ = value;
        return this;
      }
      public Builder SetPressLower(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPressLower = true;
        result.pressLower_ = builderForValue.Build();
        return this;
      }
      public Builder MergePressLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPressLower &&
            result.pressLower_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.pressLower_ = global::google.protobuf.FloatValue.CreateBuilder(result.pressLower_).MergeFrom(value).BuildPartial();
        } else {
          result.pressLower_ = value;
        }
        result.hasPressLower = true;
        return this;
      }
      public Builder ClearPressLower() {
        PrepareBuilder();
        result.hasPressLower = false;
        result.pressLower_ = null;
        return this;
      }
      
      public bool HasCCCTime {
        get { return result.hasCCCTime; }
      }
      public global::google.protobuf.UInt64Value CCCTime {
        get { return result.CCCTime; }
        set { SetCCCTime(value); }
      }
      public Builder SetCCCTime(global::google.protobuf.UInt64Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCCCTime = true;
        result.cCCTime_ = value;
        return this;
      }
      public Builder SetCCCTime(global::google.protobuf.UInt64Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCCCTime = true;
        result.cCCTime_ = builderForValue.Build();
        return this;
      }
      public Builder MergeCCCTime(global::google.protobuf.UInt64Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCCCTime &&
            result.cCCTime_ != global::google.protobuf.UInt64Value.DefaultInstance) {
            result.cCCTime_ = global::google.protobuf.UInt64Value.CreateBuilder(result.cCCTime_).MergeFrom(value).BuildPartial();
        } else {
          result.cCCTime_ = value;
        }
        result.hasCCCTime = true;
        return this;
      }
      public Builder ClearCCCTime() {
        PrepareBuilder();
        result.hasCCCTime = false;
        result.cCCTime_ = null;
        return this;
      }
      
      public bool HasCCCVolUpper {
        get { return result.hasCCCVolUpper; }
      }
      public global::google.protobuf.FloatValue CCCVolUpper {
        get { return result.CCCVolUpper; }
        set { SetCCCVolUpper(value); }
      }
      public Builder SetCCCVolUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCCCVolUpper = true;
        result.cCCVolUpper_ = value;
        return this;
      }
      public Builder SetCCCVolUpper(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCCCVolUpper = true;
        result.cCCVolUpper_ = builderForValue.Build();
        return this;
      }
      public Builder MergeCCCVolUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCCCVolUpper &&
            result.cCCVolUpper_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.cCCVolUpper_ = global::google.protobuf.FloatValue.CreateBuilder(result.cCCVolUpper_).MergeFrom(value).BuildPartial();
        } else {
          result.cCCVolUpper_ = value;
        }
        result.hasCCCVolUpper = true;
        return this;
      }
      public Builder ClearCCCVolUpper() {
        PrepareBuilder();
        result.hasCCCVolUpper = false;
        result.cCCVolUpper_ = null;
        return this;
      }
      
      public bool HasCCCVolLower {
        get { return result.hasCCCVolLower; }
      }
      public global::google.protobuf.FloatValue CCCVolLower {
        get { return result.CCCVolLower; }
        set { SetCCCVolLower(value); }
      }
      public Builder SetCCCVolLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCCCVolLower = true;
        result.cCCVolLower_ = value;
        return this;
      }
      public Builder SetCCCVolLower(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCCCVolLower = true;
        result.cCCVolLower_ = builderForValue.Build();
        return this;
      }
      public Builder MergeCCCVolLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCCCVolLower &&
            result.cCCVolLower_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.cCCVolLower_ = global::google.protobuf.FloatValue.CreateBuilder(result.cCCVolLower_).MergeFrom(value).BuildPartial();
        } else {
          result.cCCVolLower_ = value;
        }
        result.hasCCCVolLower = true;
        return this;
      }
      public Builder ClearCCCVolLower() {
        PrepareBuilder();
        result.hasCCCVolLower = false;
        result.cCCVolLower_ = null;
        return this;
      }
      
      public pbc::IPopsicleList<global::BTSPLUS.TProtoSpeedSetting> CCVolRiseRateList {
        get { return PrepareBuilder().cCVolRiseRate_; }
      }
      public int CCVolRiseRateCount {
        get { return result.CCVolRiseRateCount; }
      }
      public global::BTSPLUS.TProtoSpeedSetting GetCCVolRiseRate(int index) {
        return result.GetCCVolRiseRate(index);
      }
      public Builder SetCCVolRiseRate(int index, global::BTSPLUS.TProtoSpeedSetting value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.cCVolRiseRate_[index] = value;
        return this;
      }
      public Builder SetCCVolRiseRate(int index, global::BTSPLUS.TProtoSpeedSetting.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.cCVolRiseRate_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddCCVolRiseRate(global::BTSPLUS.TProtoSpeedSetting value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.cCVolRiseRate_.Add(value);
        return this;
      }
      public Builder AddCCVolRiseRate(global::BTSPLUS.TProtoSpeedSetting.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.cCVolRiseRate_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeCCVolRiseRate(scg::IEnumerable<global::BTSPLUS.TProtoSpeedSetting> values) {
        PrepareBuilder();
        result.cCVolRiseRate_.Add(values);
        return this;
      }
      public Builder ClearCCVolRiseRate() {
        PrepareBuilder();
        result.cCVolRiseRate_.Clear();
        return this;
      }
      
      public pbc::IPopsicleList<global::BTSPLUS.TProtoSpeedSetting> DCVolDescendRateList {
        get { return PrepareBuilder().dCVolDescendRate_; }
      }
      public int DCVolDescendRateCount {
        get { return result.DCVolDescendRateCount; }
      }
      public global::BTSPLUS.TProtoSpeedSetting GetDCVolDescendRate(int index) {
        return result.GetDCVolDescendRate(index);
      }
      public Builder SetDCVolDescendRate(int index, global::BTSPLUS.TProtoSpeedSetting value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.dCVolDescendRate_[index] = value;
        return this;
      }
      public Builder SetDCVolDescendRate(int index, global::BTSPLUS.TProtoSpeedSetting.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.dCVolDescendRate_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddDCVolDescendRate(global::BTSPLUS.TProtoSpeedSetting value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.dCVolDescendRate_.Add(value);
        return this;
      }
      public Builder AddDCVolDescendRate(global::BTSPLUS.TProtoSpeedSetting.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.dCVolDescendRate_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeDCVolDescendRate(scg::IEnumerable<global::BTSPLUS.TProtoSpeedSetting> values) {
        PrepareBuilder();
        result.dCVolDescendRate_.Add(values);
        return this;
      }
      public Builder ClearDCVolDescendRate() {
        PrepareBuilder();
        result.dCVolDescendRate_.Clear();
        return this;
      }
      
      public bool HasCurAbsSuperDiff {
        get { return result.hasCurAbsSuperDiff; }
      }
      public global::google.protobuf.FloatValue CurAbsSuperDiff {
        get { return result.CurAbsSuperDiff; }
        set { SetCurAbsSuperDiff(value); }
      }
      public Builder SetCurAbsSuperDiff(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCurAbsSuperDiff = true;
        result.curAbsSuperDiff_ = value;
        return this;
      }
      public Builder SetCurAbsSuperDiff(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCurAbsSuperDiff = true;
        result.curAbsSuperDiff_ = builderForValue.Build();
        return this;
      }
      public Builder MergeCurAbsSuperDiff(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCurAbsSuperDiff &&
            result.curAbsSuperDiff_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.curAbsSuperDiff_ = global::google.protobuf.FloatValue.CreateBuilder(result.curAbsSuperDiff_).MergeFrom(value).BuildPartial();
        } else {
          result.curAbsSuperDiff_ = value;
        }
        result.hasCurAbsSuperDiff = true;
        return this;
      }
      public Builder ClearCurAbsSuperDiff() {
        PrepareBuilder();
        result.hasCurAbsSuperDiff = false;
        result.curAbsSuperDiff_ = null;
        return this;
      }
      
      public bool HasCurPerSuperDiff {
        get { return result.hasCurPerSuperDiff; }
      }
      public global::google.protobuf.FloatValue CurPerSuperDiff {
        get { return result.CurPerSuperDiff; }
        set { SetCurPerSuperDiff(value); }
      }
      public Builder SetCurPerSuperDiff(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCurPerSuperDiff = true;
        result.curPerSuperDiff_ = value;
        return this;
      }
      public Builder SetCurPerSuperDiff(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCurPerSuperDiff = true;
        result.curPerSuperDiff_ = builderForValue.Build();
        return this;
      }
      public Builder MergeCurPerSuperDiff(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCurPerSuperDiff &&
            result.curPerSuperDiff_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.curPerSuperDiff_ = global::google.protobuf.FloatValue.CreateBuilder(result.curPerSuperDiff_).MergeFrom(value).BuildPartial();
        } else {
          result.curPerSuperDiff_ = value;
        }
        result.hasCurPerSuperDiff = true;
        return this;
      }
      public Builder ClearCurPerSuperDiff() {
        PrepareBuilder();
        result.hasCurPerSuperDiff = false;
        result.curPerSuperDiff_ = null;
        return this;
      }
      
      public bool HasCurrErrCountPrt {
        get { return result.hasCurrErrCountPrt; }
      }
      public global::BTSPLUS.CurrErrCount CurrErrCountPrt {
        get { return result.CurrErrCountPrt; }
        set { SetCurrErrCountPrt(value); }
      }
      public Builder SetCurrErrCountPrt(global::BTSPLUS.CurrErrCount value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCurrErrCountPrt = true;
        result.currErrCountPrt_ = value;
        return this;
      }
      public Builder SetCurrErrCountPrt(global::BTSPLUS.CurrErrCount.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCurrErrCountPrt = true;
        result.currErrCountPrt_ = builderForValue.Build();
        return this;
      }
      public Builder MergeCurrErrCountPrt(global::BTSPLUS.CurrErrCount value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCurrErrCountPrt &&
            result.currErrCountPrt_ != global::BTSPLUS.CurrErrCount.DefaultInstance) {
            result.currErrCountPrt_ = global::BTSPLUS.CurrErrCount.CreateBuilder(result.currErrCountPrt_).MergeFrom(value).BuildPartial();
        } else {
          result.currErrCountPrt_ = value;
        }
        result.hasCurrErrCountPrt = true;
        return this;
      }
      public Builder ClearCurrErrCountPrt() {
        PrepareBuilder();
        result.hasCurrErrCountPrt = false;
        result.currErrCountPrt_ = null;
        return this;
      }
      
      public pbc::IPopsicleList<global::BTSPLUS.TProtoBiasDeviate> VolViasDeviateList {
        get { return PrepareBuilder().volViasDeviate_; }
      }
      public int VolViasDeviateCount {
        get { return result.VolViasDeviateCount; }
      }
      public global::BTSPLUS.TProtoBiasDeviate GetVolViasDeviate(int index) {
        return result.GetVolViasDeviate(index);
      }
      public Builder SetVolViasDeviate(int index, global::BTSPLUS.TProtoBiasDeviate value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.volViasDeviate_[index] = value;
        return this;
      }
      public Builder SetVolViasDeviate(int index, global::BTSPLUS.TProtoBiasDeviate.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.volViasDeviate_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddVolViasDeviate(global::BTSPLUS.TProtoBiasDeviate value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.volViasDeviate_.Add(value);
        return this;
      }
      public Builder AddVolViasDeviate(global::BTSPLUS.TProtoBiasDeviate.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.volViasDeviate_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeVolViasDeviate(scg::IEnumerable<global::BTSPLUS.TProtoBiasDeviate> values) {
        PrepareBuilder();
        result.volViasDeviate_.Add(values);
        return this;
      }
      public Builder ClearVolViasDeviate() {
        PrepareBuilder();
        result.volViasDeviate_.Clear();
        return this;
      }
      
      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> VolDescendErrorCountList {
        get { return PrepareBuilder().volDescendErrorCount_; }
      }
      public int VolDescendErrorCountCount {
        get { return result.VolDescendErrorCountCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetVolDescendErrorCount(int index) {
        return result.GetVolDescendErrorCount(index);
      }
      [global::System.CLSCompliant(false)]
      public Builder SetVolDescendErrorCount(int index, uint value) {
        PrepareBuilder();
        result.volDescendErrorCount_[index] = value;
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddVolDescendErrorCount(uint value) {
        PrepareBuilder();
        result.volDescendErrorCount_.Add(value);
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddRangeVolDescendErrorCount(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.volDescendErrorCount_.Add(values);
        return this;
      }
      public Builder ClearVolDescendErrorCount() {
        PrepareBuilder();
        result.volDescendErrorCount_.Clear();
        return this;
      }
      
      public bool HasVolAbsSupperDiff {
        get { return result.hasVolAbsSupperDiff; }
      }
      public global::google.protobuf.FloatValue VolAbsSupperDiff {
        get { return result.VolAbsSupperDiff; }
        set { SetVolAbsSupperDiff(value); }
      }
      public Builder SetVolAbsSupperDiff(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVolAbsSupperDiff = true;
        result.volAbsSupperDiff_ = value;
        return this;
      }
      public Builder SetVolAbsSupperDiff(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVolAbsSupperDiff = true;
        result.volAbsSupperDiff_ = builderForValue.Build();
        return this;
      }
      public Builder MergeVolAbsSupperDiff(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVolAbsSupperDiff &&
            result.volAbsSupperDiff_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.volAbsSupperDiff_ = global::google.protobuf.FloatValue.CreateBuilder(result.volAbsSupperDiff_).MergeFrom(value).BuildPartial();
        } else {
          result.volAbsSupperDiff_ = value;
        }
        result.hasVolAbsSupperDiff = true;
        return this;
      }
      public Builder ClearVolAbsSupperDiff() {
        PrepareBuilder();
        result.hasVolAbsSupperDiff = false;
        result.volAbsSupperDiff_ = null;
        return this;
      }
      
      public bool HasVolPerSuperDiff {
        get { return result.hasVolPerSuperDiff; }
      }
      public global::google.protobuf.FloatValue VolPerSuperDiff {
        get { return result.VolPerSuperDiff; }
        set { SetVolPerSuperDiff(value); }
      }
      public Builder SetVolPerSuperDiff(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVolPerSuperDiff = true;
        result.volPerSuperDiff_ = value;
        return this;
      }
      public Builder SetVolPerSuperDiff(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVolPerSuperDiff = true;
        result.volPerSuperDiff_ = builderForValue.Build();
        return this;
      }
      public Builder MergeVolPerSuperDiff(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVolPerSuperDiff &&
            result.volPerSuperDiff_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.volPerSuperDiff_ = global::google.protobuf.FloatValue.CreateBuilder(result.volPerSuperDiff_).MergeFrom(value).BuildPartial();
        } else {
          result.volPerSuperDiff_ = value;
        }
        result.hasVolPerSuperDiff = true;
        return this;
      }
      public Builder ClearVolPerSuperDiff() {
        PrepareBuilder();
        result.hasVolPerSuperDiff = false;
        result.volPerSuperDiff_ = null;
        return this;
      }
      
      public pbc::IPopsicleList<global::BTSPLUS.TProtoBiasDeviate> CurBiasDeviateList {
        get { return PrepareBuilder().curBiasDeviate_; }
      }
      public int CurBiasDeviateCount {
        get { return result.CurBiasDeviateCount; }
      }
      public global::BTSPLUS.TProtoBiasDeviate GetCurBiasDeviate(int index) {
        return result.GetCurBiasDeviate(index);
      }
      public Builder SetCurBiasDeviate(int index, global::BTSPLUS.TProtoBiasDeviate value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.curBiasDeviate_[index] = value;
        return this;
      }
      public Builder SetCurBiasDeviate(int index, global::BTSPLUS.TProtoBiasDeviate.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.curBiasDeviate_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddCurBiasDeviate(global::BTSPLUS.TProtoBiasDeviate value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.curBiasDeviate_.Add(value);
        return this;
      }
      public Builder AddCurBiasDeviate(global::BTSPLUS.TProtoBiasDeviate.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.curBiasDeviate_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeCurBiasDeviate(scg::IEnumerable<global::BTSPLUS.TProtoBiasDeviate> values) {
        PrepareBuilder();
        result.curBiasDeviate_.Add(values);
        return this;
      }
      public Builder ClearCurBiasDeviate() {
        PrepareBuilder();
        result.curBiasDeviate_.Clear();
        return this;
      }
      
      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> CurRiseErrorCountList {
        get { return PrepareBuilder().curRiseErrorCount_; }
      }
      public int CurRiseErrorCountCount {
        get { return result.CurRiseErrorCountCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetCurRiseErrorCount(int index) {
        return result.GetCurRiseErrorCount(index);
      }
      [global::System.CLSCompliant(false)]
      public Builder SetCurRiseErrorCount(int index, uint value) {
        PrepareBuilder();
        result.curRiseErrorCount_[index] = value;
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddCurRiseErrorCount(uint value) {
        PrepareBuilder();
        result.curRiseErrorCount_.Add(value);
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddRangeCurRiseErrorCount(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.curRiseErrorCount_.Add(values);
        return this;
      }
      public Builder ClearCurRiseErrorCount() {
        PrepareBuilder();
        result.curRiseErrorCount_.Clear();
        return this;
      }
      
      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> VolRiseErrorCountList {
        get { return PrepareBuilder().volRiseErrorCount_; }
      }
      public int VolRiseErrorCountCount {
        get { return result.VolRiseErrorCountCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetVolRiseErrorCount(int index) {
        return result.GetVolRiseErrorCount(index);
      }
      [global::System.CLSCompliant(false)]
      public Builder SetVolRiseErrorCount(int index, uint value) {
        PrepareBuilder();
        result.volRiseErrorCount_[index] = value;
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddVolRiseErrorCount(uint value) {
        PrepareBuilder();
        result.volRiseErrorCount_.Add(value);
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddRangeVolRiseErrorCount(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.volRiseErrorCount_.Add(values);
        return this;
      }
      public Builder ClearVolRiseErrorCount() {
        PrepareBuilder();
        result.volRiseErrorCount_.Clear();
        return this;
      }
      
      public bool HasPowerVolUpper {
        get { return result.hasPowerVolUpper; }
      }
      public global::google.protobuf.FloatValue PowerVolUpper {
        get { return result.PowerVolUpper; }
        set { SetPowerVolUpper(value); }
      }
      public Builder SetPowerVolUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPowerVolUpper = true;
        result.powerVolUpper_ = value;
        return this;
      }
      public Builder SetPowerVolUpper(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPowerVolUpper = true;
        result.powerVolUpper_ = builderForValue.Build();
        return this;
      }
      public Builder MergePowerVolUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPowerVolUpper &&
            result.powerVolUpper_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.powerVolUpper_ = global::google.protobuf.FloatValue.CreateBuilder(result.powerVolUpper_).MergeFrom(value).BuildPartial();
        } else {
          result.powerVolUpper_ = value;
        }
        result.hasPowerVolUpper = true;
        return this;
      }
      public Builder ClearPowerVolUpper() {
        PrepareBuilder();
        result.hasPowerVolUpper = false;
        result.powerVolUpper_ = null;
        return this;
      }
      
      public bool HasPowerVolLower {
        get { return result.hasPowerVolLower; }
      }
      public global::google.protobuf.FloatValue PowerVolLower {
        get { return result.PowerVolLower; }
        set { SetPowerVolLower(value); }
      }
      public Builder SetPowerVolLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPowerVolLower = true;
        result.powerVolLower_ = value;
        return this;
      }
      public Builder SetPowerVolLower(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPowerVolLower = true;
        result.powerVolLower_ = builderForValue.Build();
        return this;
      }
      public Builder MergePowerVolLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPowerVolLower &&
            result.powerVolLower_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.powerVolLower_ = global::google.protobuf.FloatValue.CreateBuilder(result.powerVolLower_).MergeFrom(value).BuildPartial();
        } else {
          result.powerVolLower_ = value;
        }
        result.hasPowerVolLower = true;
        return this;
      }
      public Builder ClearPowerVolLower() {
        PrepareBuilder();
        result.hasPowerVolLower = false;
        result.powerVolLower_ = null;
        return this;
      }
      
      public bool HasCurSuperDiffCCCVC {
        get { return result.hasCurSuperDiffCCCVC; }
      }
      public global::google.protobuf.FloatValue CurSuperDiffCCCVC {
        get { return result.CurSuperDiffCCCVC; }
        set { SetCurSuperDiffCCCVC(value); }
      }
      public Builder SetCurSuperDiffCCCVC(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCurSuperDiffCCCVC = true;
        result.curSuperDiffCCCVC_ = value;
        return this;
      }
      public Builder SetCurSuperDiffCCCVC(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCurSuperDiffCCCVC = true;
        result.curSuperDiffCCCVC_ = builderForValue.Build();
        return this;
      }
      public Builder MergeCurSuperDiffCCCVC(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCurSuperDiffCCCVC &&
            result.curSuperDiffCCCVC_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.curSuperDiffCCCVC_ = global::google.protobuf.FloatValue.CreateBuilder(result.curSuperDiffCCCVC_).MergeFrom(value).BuildPartial();
        } else {
          result.curSuperDiffCCCVC_ = value;
        }
        result.hasCurSuperDiffCCCVC = true;
        return this;
      }
      public Builder ClearCurSuperDiffCCCVC() {
        PrepareBuilder();
        result.hasCurSuperDiffCCCVC = false;
        result.curSuperDiffCCCVC_ = null;
        return this;
      }
      
      public bool HasCurSuperDiffPer {
        get { return result.hasCurSuperDiffPer; }
      }
      public global::google.protobuf.FloatValue CurSuperDiffPer {
        get { return result.CurSuperDiffPer; }
        set { SetCurSuperDiffPer(value); }
      }
      public Builder SetCurSuperDiffPer(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCurSuperDiffPer = true;
        result.curSuperDiffPer_ = value;
        return this;
      }
      public Builder SetCurSuperDiffPer(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCurSuperDiffPer = true;
        result.curSuperDiffPer_ = builderForValue.Build();
        return this;
      }
      public Builder MergeCurSuperDiffPer(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCurSuperDiffPer &&
            result.curSuperDiffPer_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.curSuperDiffPer_ = global::google.protobuf.FloatValue.CreateBuilder(result.curSuperDiffPer_).MergeFrom(value).BuildPartial();
        } else {
          result.curSuperDiffPer_ = value;
        }
        result.hasCurSuperDiffPer = true;
        return this;
      }
      public Builder ClearCurSuperDiffPer() {
        PrepareBuilder();
        result.hasCurSuperDiffPer = false;
        result.curSuperDiffPer_ = null;
        return this;
      }
      
      public bool HasVolSuperDiffCCCVC {
        get { return result.hasVolSuperDiffCCCVC; }
      }
      public global::google.protobuf.FloatValue VolSuperDiffCCCVC {
        get { return result.VolSuperDiffCCCVC; }
        set { SetVolSuperDiffCCCVC(value); }
      }
      public Builder SetVolSuperDiffCCCVC(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVolSuperDiffCCCVC = true;
        result.volSuperDiffCCCVC_ = value;
        return this;
      }
      public Builder SetVolSuperDiffCCCVC(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVolSuperDiffCCCVC = true;
        result.volSuperDiffCCCVC_ = builderForValue.Build();
        return this;
      }
      public Builder MergeVolSuperDiffCCCVC(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVolSuperDiffCCCVC &&
            result.volSuperDiffCCCVC_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.volSuperDiffCCCVC_ = global::google.protobuf.FloatValue.CreateBuilder(result.volSuperDiffCCCVC_).MergeFrom(value).BuildPartial();
        } else {
          result.volSuperDiffCCCVC_ = value;
        }
        result.hasVolSuperDiffCCCVC = true;
        return this;
      }
      public Builder ClearVolSuperDiffCCCVC() {
        PrepareBuilder();
        result.hasVolSuperDiffCCCVC = false;
        result.volSuperDiffCCCVC_ = null;
        return this;
      }
      
      public bool HasVolChangeSud {
        get { return result.hasVolChangeSud; }
      }
      public global::google.protobuf.FloatValue VolChangeSud {
        get { return result.VolChangeSud; }
        set { SetVolChangeSud(value); }
      }
      public Builder SetVolChangeSud(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVolChangeSud = true;
        result.volChangeSud_ = value;
        return this;
      }
      public Builder SetVolChangeSud(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVolChangeSud = true;
        result.volChangeSud_ = builderForValue.Build();
        return this;
      }
      public Builder MergeVolChangeSud(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVolChangeSud &&
            result.volChangeSud_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.volChangeSud_ = global::google.protobuf.FloatValue.CreateBuilder(result.volChangeSud_).MergeFrom(value).BuildPartial();
        } else {
          result.volChangeSud_ = value;
        }
        result.hasVolChangeSud = true;
        return this;
      }
      public Builder ClearVolChangeSud() {
        PrepareBuilder();
        result.hasVolChangeSud = false;
        result.volChangeSud_ = null;
        return this;
      }
      
      public bool HasHasVolChangeOpen {
        get { return result.hasHasVolChangeOpen; }
      }
      public global::google.protobuf.BoolValue HasVolChangeOpen {
        get { return result.HasVolChangeOpen; }
        set { SetHasVolChangeOpen(value); }
      }
      public Builder SetHasVolChangeOpen(global::google.protobuf.BoolValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasHasVolChangeOpen = true;
        result.hasVolChangeOpen_ = value;
        return this;
      }
      public Builder SetHasVolChangeOpen(global::google.protobuf.BoolValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasHasVolChangeOpen = true;
        result.hasVolChangeOpen_ = builderForValue.Build();
        return this;
      }
      public Builder MergeHasVolChangeOpen(global::google.protobuf.BoolValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasHasVolChangeOpen &&
            result.hasVolChangeOpen_ != global::google.protobuf.BoolValue.DefaultInstance) {
            result.hasVolChangeOpen_ = global::google.protobuf.BoolValue.CreateBuilder(result.hasVolChangeOpen_).MergeFrom(value).BuildPartial();
        } else {
          result.hasVolChangeOpen_ = value;
        }
        result.hasHasVolChangeOpen = true;
        return this;
      }
      public Builder ClearHasVolChangeOpen() {
        PrepareBuilder();
        result.hasHasVolChangeOpen = false;
        result.hasVolChangeOpen_ = null;
        return this;
      }
      
      public bool HasAllStopWhenFree {
        get { return result.hasAllStopWhenFree; }
      }
      public global::google.protobuf.Int32Value AllStopWhenFree {
        get { return result.AllStopWhenFree; }
        set { SetAllStopWhenFree(value); }
      }
      public Builder SetAllStopWhenFree(global::google.protobuf.Int32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAllStopWhenFree = true;
        result.allStopWhenFree_ = value;
        return this;
      }
      public Builder SetAllStopWhenFree(global::google.protobuf.Int32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAllStopWhenFree = true;
        result.allStopWhenFree_ = builderForValue.Build();
        return this;
      }
      public Builder MergeAllStopWhenFree(global::google.protobuf.Int32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAllStopWhenFree &&
            result.allStopWhenFree_ != global::google.protobuf.Int32Value.DefaultInstance) {
            result.allStopWhenFree_ = global::google.protobuf.Int32Value.CreateBuilder(result.allStopWhenFree_).MergeFrom(value).BuildPartial();
        } else {
          result.allStopWhenFree_ = value;
        }
        result.hasAllStopWhenFree = true;
        return this;
      }
      public Builder ClearAllStopWhenFree() {
        PrepareBuilder();
        result.hasAllStopWhenFree = false;
        result.allStopWhenFree_ = null;
        return this;
      }
      
      public bool HasAddVolt {
        get { return result.hasAddVolt; }
      }
      public global::BTSPLUS.TProtoAddVolt AddVolt {
        get { return result.AddVolt; }
        set { SetAddVolt(value); }
      }
      public Builder SetAddVolt(global::BTSPLUS.TProtoAddVolt value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAddVolt = true;
        result.addVolt_ = value;
        return this;
      }
      public Builder SetAddVolt(global::BTSPLUS.TProtoAddVolt.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAddVolt = true;
        result.addVolt_ = builderForValue.Build();
        return this;
      }
      public Builder MergeAddVolt(global::BTSPLUS.TProtoAddVolt value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAddVolt &&
            result.addVolt_ != global::BTSPLUS.TProtoAddVolt.DefaultInstance) {
            result.addVolt_ = global::BTSPLUS.TProtoAddVolt.CreateBuilder(result.addVolt_).MergeFrom(value).BuildPartial();
        } else {
          result.addVolt_ = value;
        }
        result.hasAddVolt = true;
        return this;
      }
      public Builder ClearAddVolt() {
        PrepareBuilder();
        result.hasAddVolt = false;
        result.addVolt_ = null;
        return this;
      }
      
      public bool HasGlobalVoltUpLow {
        get { return result.hasGlobalVoltUpLow; }
      }
      public global::BTSPLUS.TProtoGlobalVoltUpLow GlobalVoltUpLow {
        get { return result.GlobalVoltUpLow; }
        set { SetGlobalVoltUpLow(value); }
      }
      public Builder SetGlobalVoltUpLow(global::BTSPLUS.TProtoGlobalVoltUpLow value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGlobalVoltUpLow = true;
        result.globalVoltUpLow_ = value;
        return this;
      }
      public Builder SetGlobalVoltUpLow(global::BTSPLUS.TProtoGlobalVoltUpLow.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasGlobalVoltUpLow = true;
        result.globalVoltUpLow_ = builderForValue.Build();
        return this;
      }
      public Builder MergeGlobalVoltUpLow(global::BTSPLUS.TProtoGlobalVoltUpLow value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasGlobalVoltUpLow &&
            result.globalVoltUpLow_ != global::BTSPLUS.TProtoGlobalVoltUpLow.DefaultInstance) {
            result.globalVoltUpLow_ = global::BTSPLUS.TProtoGlobalVoltUpLow.CreateBuilder(result.globalVoltUpLow_).MergeFrom(value).BuildPartial();
        } else {
          result.globalVoltUpLow_ = value;
        }
        result.hasGlobalVoltUpLow = true;
        return this;
      }
      public Builder ClearGlobalVoltUpLow() {
        PrepareBuilder();
        result.hasGlobalVoltUpLow = false;
        result.globalVoltUpLow_ = null;
        return this;
      }
      
      public bool HasPowUpLow {
        get { return result.hasPowUpLow; }
      }
      public global::BTSPLUS.TProtoGlobalPowUpLow PowUpLow {
        get { return result.PowUpLow; }
        set { SetPowUpLow(value); }
      }
      public Builder SetPowUpLow(global::BTSPLUS.TProtoGlobalPowUpLow value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPowUpLow = true;
        result.powUpLow_ = value;
        return this;
      }
      public Builder SetPowUpLow(global::BTSPLUS.TProtoGlobalPowUpLow.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPowUpLow = true;
        result.powUpLow_ = builderForValue.Build();
        return this;
      }
      public Builder MergePowUpLow(global::BTSPLUS.TProtoGlobalPowUpLow value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPowUpLow &&
            result.powUpLow_ != global::BTSPLUS.TProtoGlobalPowUpLow.DefaultInstance) {
            result.powUpLow_ = global::BTSPLUS.TProtoGlobalPowUpLow.CreateBuilder(result.powUpLow_).MergeFrom(value).BuildPartial();
        } else {
          result.powUpLow_ = value;
        }
        result.hasPowUpLow = true;
        return this;
      }
      public Builder ClearPowUpLow() {
        PrepareBuilder();
        result.hasPowUpLow = false;
        result.powUpLow_ = null;
        return this;
      }
      
      public bool HasVolJumpValue {
        get { return result.hasVolJumpValue; }
      }
      public global::google.protobuf.FloatValue VolJumpValue {
        get { return result.VolJumpValue; }
        set { SetVolJumpValue(value); }
      }
      public Builder SetVolJumpValue(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVolJumpValue = true;
        result.volJumpValue_ = value;
        return this;
      }
      public Builder SetVolJumpValue(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVolJumpValue = true;
        result.volJumpValue_ = builderForValue.Build();
        return this;
      }
      public Builder MergeVolJumpValue(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVolJumpValue &&
            result.volJumpValue_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.volJumpValue_ = global::google.protobuf.FloatValue.CreateBuilder(result.volJumpValue_).MergeFrom(value).BuildPartial();
        } else {
          result.volJumpValue_ = value;
        }
        result.hasVolJumpValue = true;
        return this;
      }
      public Builder ClearVolJumpValue() {
        PrepareBuilder();
        result.hasVolJumpValue = false;
        result.volJumpValue_ = null;
        return this;
      }
      
      public bool HasVolInspect {
        get { return result.hasVolInspect; }
      }
      public global::google.protobuf.FloatValue VolInspect {
        get { return result.VolInspect; }
        set { SetVolInspect(value); }
      }
      public Builder SetVolInspect(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVolInspect = true;
        result.volInspect_ = value;
        return this;
      }
      public Builder SetVolInspect(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVolInspect = true;
        result.volInspect_ = builderForValue.Build();
        return this;
      }
      public Builder MergeVolInspect(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVolInspect &&
            result.volInspect_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.volInspect_ = global::google.protobuf.FloatValue.CreateBuilder(result.volInspect_).MergeFrom(value).BuildPartial();
        } else {
          result.volInspect_ = value;
        }
        result.hasVolInspect = true;
        return this;
      }
      public Builder ClearVolInspect() {
        PrepareBuilder();
        result.hasVolInspect = false;
        result.volInspect_ = null;
        return this;
      }
      
      public bool HasVolJumpValue2 {
        get { return result.hasVolJumpValue2; }
      }
      public global::google.protobuf.FloatValue VolJumpValue2 {
        get { return result.VolJumpValue2; }
        set { SetVolJumpValue2(value); }
      }
      public Builder SetVolJumpValue2(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVolJumpValue2 = true;
        result.volJumpValue2_ = value;
        return this;
      }
      public Builder SetVolJumpValue2(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVolJumpValue2 = true;
        result.volJumpValue2_ = builderForValue.Build();
        return this;
      }
      public Builder MergeVolJumpValue2(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVolJumpValue2 &&
            result.volJumpValue2_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.volJumpValue2_ = global::google.protobuf.FloatValue.CreateBuilder(result.volJumpValue2_).MergeFrom(value).BuildPartial();
        } else {
          result.volJumpValue2_ = value;
        }
        result.hasVolJumpValue2 = true;
        return this;
      }
      public Builder ClearVolJumpValue2() {
        PrepareBuilder();
        result.hasVolJumpValue2 = false;
        result.volJumpValue2_ = null;
        return this;
      }
      
      public bool HasVoltWiringPrt {
        get { return result.hasVoltWiringPrt; }
      }
      public global::google.protobuf.FloatValue VoltWiringPrt {
        get { return result.VoltWiringPrt; }
        set { SetVoltWiringPrt(value); }
      }
      public Builder SetVoltWiringPrt(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVoltWiringPrt = true;
        result.voltWiringPrt_ = value;
        return this;
      }
      public Builder SetVoltWiringPrt(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVoltWiringPrt = true;
        result.voltWiringPrt_ = builderForValue.Build();
        return this;
      }
      public Builder MergeVoltWiringPrt(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVoltWiringPrt &&
            result.voltWiringPrt_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.voltWiringPrt_ = global::google.protobuf.FloatValue.CreateBuilder(result.voltWiringPrt_).MergeFrom(value).BuildPartial();
        } else {
          result.voltWiringPrt_ = value;
        }
        result.hasVoltWiringPrt = true;
        return this;
      }
      public Builder ClearVoltWiringPrt() {
        PrepareBuilder();
        result.hasVoltWiringPrt = false;
        result.voltWiringPrt_ = null;
        return this;
      }
      
      public bool HasCapMult {
        get { return result.hasCapMult; }
      }
      public global::google.protobuf.DoubleValue CapMult {
        get { return result.CapMult; }
        set { SetCapMult(value); }
      }
      public Builder SetCapMult(global::google.protobuf.DoubleValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCapMult = true;
        result.capMult_ = value;
        return this;
      }
      public Builder SetCapMult(global::google.protobuf.DoubleValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCapMult = true;
        result.capMult_ = builderForValue.Build();
        return this;
      }
      public Builder MergeCapMult(global::google.protobuf.DoubleValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCapMult &&
            result.capMult_ != global::google.protobuf.DoubleValue.DefaultInstance) {
            result.capMult_ = global::google.protobuf.DoubleValue.CreateBuilder(result.capMult_).MergeFrom(value).BuildPartial();
        } else {
          result.capMult_ = value;
        }
        result.hasCapMult = true;
        return this;
      }
      public Builder ClearCapMult() {
        PrepareBuilder();
        result.hasCapMult = false;
        result.capMult_ = null;
        return this;
      }
      
      public bool HasCapMultUpper {
        get { return result.hasCapMultUpper; }
      }
      public global::google.protobuf.DoubleValue CapMultUpper {
        get { return result.CapMultUpper; }
        set { SetCapMultUpper(value); }
      }
      public Builder SetCapMultUpper(global::google.protobuf.DoubleValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCapMultUpper = true;
        result.capMultUpper_ = value;
        return this;
      }
      public Builder SetCapMultUpper(global::google.protobuf.DoubleValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCapMultUpper = true;
        result.capMultUpper_ = builderForValue.Build();
        return this;
      }
      public Builder MergeCapMultUpper(global::google.protobuf.DoubleValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCapMultUpper &&
            result.capMultUpper_ != global::google.protobuf.DoubleValue.DefaultInstance) {
            result.capMultUpper_ = global::google.protobuf.DoubleValue.CreateBuilder(result.capMultUpper_).MergeFrom(value).BuildPartial();
        } else {
          result.capMultUpper_ = value;
        }
        result.hasCapMultUpper = true;
        return this;
      }
      public Builder ClearCapMultUpper() {
        PrepareBuilder();
        result.hasCapMultUpper = false;
        result.capMultUpper_ = null;
        return this;
      }
      
      public bool HasCapMultLower {
        get { return result.hasCapMultLower; }
      }
      public global::google.protobuf.DoubleValue CapMultLower {
        get { return result.CapMultLower; }
        set { SetCapMultLower(value); }
      }
      public Builder SetCapMultLower(global::google.protobuf.DoubleValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCapMultLower = true;
        result.capMultLower_ = value;
        return this;
      }
      public Builder SetCapMultLower(global::google.protobuf.DoubleValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCapMultLower = true;
        result.capMultLower_ = builderForValue.Build();
        return this;
      }
      public Builder MergeCapMultLower(global::google.protobuf.DoubleValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCapMultLower &&
            result.capMultLower_ != global::google.protobuf.DoubleValue.DefaultInstance) {
            result.capMultLower_ = global::google.protobuf.DoubleValue.CreateBuilder(result.capMultLower_).MergeFrom(value).BuildPartial();
        } else {
          result.capMultLower_ = value;
        }
        result.hasCapMultLower = true;
        return this;
      }
      public Builder ClearCapMultLower() {
        PrepareBuilder();
        result.hasCapMultLower = false;
        result.capMultLower_ = null;
        return this;
      }
      
      public bool HasCapEngBaseValue {
        get { return result.hasCapEngBaseValue; }
      }
      public global::BTSPLUS.TProtoCapEngBaseValue CapEngBaseValue {
        get { return result.CapEngBaseValue; }
        set { SetCapEngBaseValue(value); }
      }
      public Builder SetCapEngBaseValue(global::BTSPLUS.TProtoCapEngBaseValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCapEngBaseValue = true;
        result.capEngBaseValue_ = value;
        return this;
      }
      public Builder SetCapEngBaseValue(global::BTSPLUS.TProtoCapEngBaseValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCapEngBaseValue = true;
        result.capEngBaseValue_ = builderForValue.Build();
        return this;
      }
      public Builder MergeCapEngBaseValue(global::BTSPLUS.TProtoCapEngBaseValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCapEngBaseValue &&
            result.capEngBaseValue_ != global::BTSPLUS.TProtoCapEngBaseValue.DefaultInstance) {
            result.capEngBaseValue_ = global::BTSPLUS.TProtoCapEngBaseValue.CreateBuilder(result.capEngBaseValue_).MergeFrom(value).BuildPartial();
        } else {
          result.capEngBaseValue_ = value;
        }
        result.hasCapEngBaseValue = true;
        return this;
      }
      public Builder ClearCapEngBaseValue() {
        PrepareBuilder();
        result.hasCapEngBaseValue = false;
        result.capEngBaseValue_ = null;
        return this;
      }
      
      public bool HasCapUpper {
        get { return result.hasCapUpper; }
      }
      public global::google.protobuf.FloatValue CapUpper {
        get { return result.CapUpper; }
        set { SetCapUpper(value); }
      }
      public Builder SetCapUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCapUpper = true;
        result.capUpper_ = value;
        return this;
      }
      public Builder SetCapUpper(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCapUpper = true;
        result.capUpper_ = builderForValue.Build();
        return this;
      }
      public Builder MergeCapUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCapUpper &&
            result.capUpper_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.capUpper_ = global::google.protobuf.FloatValue.CreateBuilder(result.capUpper_).MergeFrom(value).BuildPartial();
        } else {
          result.capUpper_ = value;
        }
        result.hasCapUpper = true;
        return this;
      }
      public Builder ClearCapUpper() {
        PrepareBuilder();
        result.hasCapUpper = false;
        result.capUpper_ = null;
        return this;
      }
      
      public bool HasEndCapLower {
        get { return result.hasEndCapLower; }
      }
      public global::google.protobuf.DoubleValue EndCapLower {
        get { return result.EndCapLower; }
        set { SetEndCapLower(value); }
      }
      public Builder SetEndCapLower(global::google.protobuf.DoubleValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasEndCapLower = true;
        result.endCapLower_ = value;
        return this;
      }
      public Builder SetEndCapLower(global::google.protobuf.DoubleValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasEndCapLower = true;
        result.endCapLower_ = builderForValue.Build();
        return this;
      }
      public Builder MergeEndCapLower(global::google.protobuf.DoubleValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasEndCapLower &&
            result.endCapLower_ != global::google.protobuf.DoubleValue.DefaultInstance) {
            result.endCapLower_ = global::google.protobuf.DoubleValue.CreateBuilder(result.endCapLower_).MergeFrom(value).BuildPartial();
        } else {
          result.endCapLower_ = value;
        }
        result.hasEndCapLower = true;
        return this;
      }
      public Builder ClearEndCapLower() {
        PrepareBuilder();
        result.hasEndCapLower = false;
        result.endCapLower_ = null;
        return this;
      }
      
      public bool HasStepDelayTime {
        get { return result.hasStepDelayTime; }
      }
      public global::google.protobuf.UInt32Value StepDelayTime {
        get { return result.StepDelayTime; }
        set { SetStepDelayTime(value); }
      }
      public Builder SetStepDelayTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStepDelayTime = true;
        result.stepDelayTime_ = value;
        return this;
      }
      public Builder SetStepDelayTime(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasStepDelayTime = true;
        result.stepDelayTime_ = builderForValue.Build();
        return this;
      }
      public Builder MergeStepDelayTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasStepDelayTime &&
            result.stepDelayTime_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.stepDelayTime_ = global::google.protobuf.UInt32Value.CreateBuilder(result.stepDelayTime_).MergeFrom(value).BuildPartial();
        } else {
          result.stepDelayTime_ = value;
        }
        result.hasStepDelayTime = true;
        return this;
      }
      public Builder ClearStepDelayTime() {
        PrepareBuilder();
        result.hasStepDelayTime = false;
        result.stepDelayTime_ = null;
        return this;
      }
      
      public bool HasResumeDelayTime {
        get { return result.hasResumeDelayTime; }
      }
      public global::google.protobuf.UInt32Value ResumeDelayTime {
        get { return result.ResumeDelayTime; }
        set { SetResumeDelayTime(value); }
      }
      public Builder SetResumeDelayTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasResumeDelayTime = true;
        result.resumeDelayTime_ = value;
        return this;
      }
      public Builder SetResumeDelayTime(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasResumeDelayTime = true;
        result.resumeDelayTime_ = builderForValue.Build();
        return this;
      }
      public Builder MergeResumeDelayTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasResumeDelayTime &&
            result.resumeDelayTime_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.resumeDelayTime_ = global::google.protobuf.UInt32Value.CreateBuilder(result.resumeDelayTime_).MergeFrom(value).BuildPartial();
        } else {
          result.resumeDelayTime_ = value;
        }
        result.hasResumeDelayTime = true;
        return this;
      }
      public Builder ClearResumeDelayTime() {
        PrepareBuilder();
        result.hasResumeDelayTime = false;
        result.resumeDelayTime_ = null;
        return this;
      }
      
      public bool HasVLowerResumeDelayTime {
        get { return result.hasVLowerResumeDelayTime; }
      }
      public global::google.protobuf.FloatValue VLowerResumeDelayTime {
        get { return result.VLowerResumeDelayTime; }
        set { SetVLowerResumeDelayTime(value); }
      }
      public Builder SetVLowerResumeDelayTime(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVLowerResumeDelayTime = true;
        result.vLowerResumeDelayTime_ = value;
        return this;
      }
      public Builder SetVLowerResumeDelayTime(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVLowerResumeDelayTime = true;
        result.vLowerResumeDelayTime_ = builderForValue.Build();
        return this;
      }
      public Builder MergeVLowerResumeDelayTime(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVLowerResumeDelayTime &&
            result.vLowerResumeDelayTime_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.vLowerResumeDelayTime_ = global::google.protobuf.FloatValue.CreateBuilder(result.vLowerResumeDelayTime_).MergeFrom(value).BuildPartial();
        } else {
          result.vLowerResumeDelayTime_ = value;
        }
        result.hasVLowerResumeDelayTime = true;
        return this;
      }
      public Builder ClearVLowerResumeDelayTime() {
        PrepareBuilder();
        result.hasVLowerResumeDelayTime = false;
        result.vLowerResumeDelayTime_ = null;
        return this;
      }
      
      public bool HasMultTemp {
        get { return result.hasMultTemp; }
      }
      public global::BTSPLUS.TProtoMultTemp MultTemp {
        get { return result.MultTemp; }
        set { SetMultTemp(value); }
      }
      public Builder SetMultTemp(global::BTSPLUS.TProtoMultTemp value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMultTemp = true;
        result.multTemp_ = value;
        return this;
      }
      public Builder SetMultTemp(global::BTSPLUS.TProtoMultTemp.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMultTemp = true;
        result.multTemp_ = builderForValue.Build();
        return this;
      }
      public Builder MergeMultTemp(global::BTSPLUS.TProtoMultTemp value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMultTemp &&
            result.multTemp_ != global::BTSPLUS.TProtoMultTemp.DefaultInstance) {
            result.multTemp_ = global::BTSPLUS.TProtoMultTemp.CreateBuilder(result.multTemp_).MergeFrom(value).BuildPartial();
        } else {
          result.multTemp_ = value;
        }
        result.hasMultTemp = true;
        return this;
      }
      public Builder ClearMultTemp() {
        PrepareBuilder();
        result.hasMultTemp = false;
        result.multTemp_ = null;
        return this;
      }
      
      public bool HasAuxTempRiseSud {
        get { return result.hasAuxTempRiseSud; }
      }
      public global::google.protobuf.FloatValue AuxTempRiseSud {
        get { return result.AuxTempRiseSud; }
        set { SetAuxTempRiseSud(value); }
      }
      public Builder SetAuxTempRiseSud(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAuxTempRiseSud = true;
        result.auxTempRiseSud_ = value;
        return this;
      }
      public Builder SetAuxTempRiseSud(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAuxTempRiseSud = true;
        result.auxTempRiseSud_ = builderForValue.Build();
        return this;
      }
      public Builder MergeAuxTempRiseSud(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAuxTempRiseSud &&
            result.auxTempRiseSud_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.auxTempRiseSud_ = global::google.protobuf.FloatValue.CreateBuilder(result.auxTempRiseSud_).MergeFrom(value).BuildPartial();
        } else {
          result.auxTempRiseSud_ = value;
        }
        result.hasAuxTempRiseSud = true;
        return this;
      }
      public Builder ClearAuxTempRiseSud() {
        PrepareBuilder();
        result.hasAuxTempRiseSud = false;
        result.auxTempRiseSud_ = null;
        return this;
      }
      
      public bool HasIntervalVolDeviate {
        get { return result.hasIntervalVolDeviate; }
      }
      public global::BTSPLUS.TProtoIntervalVolDeviate IntervalVolDeviate {
        get { return result.IntervalVolDeviate; }
        set { SetIntervalVolDeviate(value); }
      }
      public Builder SetIntervalVolDeviate(global::BTSPLUS.TProtoIntervalVolDeviate value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasIntervalVolDeviate = true;
        result.intervalVolDeviate_ = value;
        return this;
      }
      public Builder SetIntervalVolDeviate(global::BTSPLUS.TProtoIntervalVolDeviate.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasIntervalVolDeviate = true;
        result.intervalVolDeviate_ = builderForValue.Build();
        return this;
      }
      public Builder MergeIntervalVolDeviate(global::BTSPLUS.TProtoIntervalVolDeviate value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasIntervalVolDeviate &&
            result.intervalVolDeviate_ != global::BTSPLUS.TProtoIntervalVolDeviate.DefaultInstance) {
            result.intervalVolDeviate_ = global::BTSPLUS.TProtoIntervalVolDeviate.CreateBuilder(result.intervalVolDeviate_).MergeFrom(value).BuildPartial();
        } else {
          result.intervalVolDeviate_ = value;
        }
        result.hasIntervalVolDeviate = true;
        return this;
      }
      public Builder ClearIntervalVolDeviate() {
        PrepareBuilder();
        result.hasIntervalVolDeviate = false;
        result.intervalVolDeviate_ = null;
        return this;
      }
      
      public bool HasAuxTempUpper {
        get { return result.hasAuxTempUpper; }
      }
      public global::google.protobuf.FloatValue AuxTempUpper {
        get { return result.AuxTempUpper; }
        set { SetAuxTempUpper(value); }
      }
      public Builder SetAuxTempUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAuxTempUpper = true;
        result.auxTempUpper_ = value;
        return this;
      }
      public Builder SetAuxTempUpper(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAuxTempUpper = true;
        result.auxTempUpper_ = builderForValue.Build();
        return this;
      }
      public Builder MergeAuxTempUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAuxTempUpper &&
            result.auxTempUpper_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.auxTempUpper_ = global::google.protobuf.FloatValue.CreateBuilder(result.auxTempUpper_).MergeFrom(value).BuildPartial();
        } else {
          result.auxTempUpper_ = value;
        }
        result.hasAuxTempUpper = true;
        return this;
      }
      public Builder ClearAuxTempUpper() {
        PrepareBuilder();
        result.hasAuxTempUpper = false;
        result.auxTempUpper_ = null;
        return this;
      }
      
      public bool HasAuxTempLower {
        get { return result.hasAuxTempLower; }
      }
      public global::google.protobuf.FloatValue AuxTempLower {
        get { return result.AuxTempLower; }
        set { SetAuxTempLower(value); }
      }
      public Builder SetAuxTempLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAuxTempLower = true;
        result.auxTempLower_ = value;
        return this;
      }
      public Builder SetAuxTempLower(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAuxTempLower = true;
        result.auxTempLower_ = builderForValue.Build();
        return this;
      }
      public Builder MergeAuxTempLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAuxTempLower &&
            result.auxTempLower_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.auxTempLower_ = global::google.protobuf.FloatValue.CreateBuilder(result.auxTempLower_).MergeFrom(value).BuildPartial();
        } else {
          result.auxTempLower_ = value;
        }
        result.hasAuxTempLower = true;
        return this;
      }
      public Builder ClearAuxTempLower() {
        PrepareBuilder();
        result.hasAuxTempLower = false;
        result.auxTempLower_ = null;
        return this;
      }
      
      public bool HasAuxVolUpper {
        get { return result.hasAuxVolUpper; }
      }
      public global::google.protobuf.FloatValue AuxVolUpper {
        get { return result.AuxVolUpper; }
        set { SetAuxVolUpper(value); }
      }
      public Builder SetAuxVolUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAuxVolUpper = true;
        result.auxVolUpper_ = value;
        return this;
      }
      public Builder SetAuxVolUpper(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAuxVolUpper = true;
        result.auxVolUpper_ = builderForValue.Build();
        return this;
      }
      public Builder MergeAuxVolUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAuxVolUpper &&
            result.auxVolUpper_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.auxVolUpper_ = global::google.protobuf.FloatValue.CreateBuilder(result.auxVolUpper_).MergeFrom(value).BuildPartial();
        } else {
          result.auxVolUpper_ = value;
        }
        result.hasAuxVolUpper = true;
        return this;
      }
      public Builder ClearAuxVolUpper() {
        PrepareBuilder();
        result.hasAuxVolUpper = false;
        result.auxVolUpper_ = null;
        return this;
      }
      
      public bool HasAuxVolLower {
        get { return result.hasAuxVolLower; }
      }
      public global::google.protobuf.FloatValue AuxVolLower {
        get { return result.AuxVolLower; }
        set { SetAuxVolLower(value); }
      }
      public Builder SetAuxVolLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAuxVolLower = true;
        result.auxVolLower_ = value;
        return this;
      }
      public Builder SetAuxVolLower(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAuxVolLower = true;
        result.auxVolLower_ = builderForValue.Build();
        return this;
      }
      public Builder MergeAuxVolLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAuxVolLower &&
            result.auxVolLower_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.auxVolLower_ = global::google.protobuf.FloatValue.CreateBuilder(result.auxVolLower_).MergeFrom(value).BuildPartial();
        } else {
          result.auxVolLower_ = value;
        }
        result.hasAuxVolLower = true;
        return this;
      }
      public Builder ClearAuxVolLower() {
        PrepareBuilder();
        result.hasAuxVolLower = false;
        result.auxVolLower_ = null;
        return this;
      }
      
      public bool HasMainAuxDelayTime {
        get { return result.hasMainAuxDelayTime; }
      }
      public global::google.protobuf.UInt32Value MainAuxDelayTime {
        get { return result.MainAuxDelayTime; }
        set { SetMainAuxDelayTime(value); }
      }
      public Builder SetMainAuxDelayTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMainAuxDelayTime = true;
        result.mainAuxDelayTime_ = value;
        return this;
      }
      public Builder SetMainAuxDelayTime(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMainAuxDelayTime = true;
        result.mainAuxDelayTime_ = builderForValue.Build();
        return this;
      }
      public Builder MergeMainAuxDelayTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMainAuxDelayTime &&
            result.mainAuxDelayTime_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.mainAuxDelayTime_ = global::google.protobuf.UInt32Value.CreateBuilder(result.mainAuxDelayTime_).MergeFrom(value).BuildPartial();
        } else {
          result.mainAuxDelayTime_ = value;
        }
        result.hasMainAuxDelayTime = true;
        return this;
      }
      public Builder ClearMainAuxDelayTime() {
        PrepareBuilder();
        result.hasMainAuxDelayTime = false;
        result.mainAuxDelayTime_ = null;
        return this;
      }
      
      public bool HasAuxMaxMinVol {
        get { return result.hasAuxMaxMinVol; }
      }
      public global::google.protobuf.FloatValue AuxMaxMinVol {
        get { return result.AuxMaxMinVol; }
        set { SetAuxMaxMinVol(value); }
      }
      public Builder SetAuxMaxMinVol(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAuxMaxMinVol = true;
        result.auxMaxMinVol_ = value;
        return this;
      }
      public Builder SetAuxMaxMinVol(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAuxMaxMinVol = true;
        result.auxMaxMinVol_ = builderForValue.Build();
        return this;
      }
      public Builder MergeAuxMaxMinVol(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAuxMaxMinVol &&
            result.auxMaxMinVol_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.auxMaxMinVol_ = global::google.protobuf.FloatValue.CreateBuilder(result.auxMaxMinVol_).MergeFrom(value).BuildPartial();
        } else {
          result.auxMaxMinVol_ = value;
        }
        result.hasAuxMaxMinVol = true;
        return this;
      }
      public Builder ClearAuxMaxMinVol() {
        PrepareBuilder();
        result.hasAuxMaxMinVol = false;
        result.auxMaxMinVol_ = null;
        return this;
      }
      
      public pbc::IPopsicleList<float> LeadTempUpperList {
        get { return PrepareBuilder().leadTempUpper_; }
      }
      public int LeadTempUpperCount {
        get { return result.LeadTempUpperCount; }
      }
      public float GetLeadTempUpper(int index) {
        return result.GetLeadTempUpper(index);
      }
      public Builder SetLeadTempUpper(int index, float value) {
        PrepareBuilder();
        result.leadTempUpper_[index] = value;
        return this;
      }
      public Builder AddLeadTempUpper(float value) {
        PrepareBuilder();
        result.leadTempUpper_.Add(value);
        return this;
      }
      public Builder AddRangeLeadTempUpper(scg::IEnumerable<float> values) {
        PrepareBuilder();
        result.leadTempUpper_.Add(values);
        return this;
      }
      public Builder ClearLeadTempUpper() {
        PrepareBuilder();
        result.leadTempUpper_.Clear();
        return this;
      }
      
      public pbc::IPopsicleList<float> LeadTempLowerList {
        get { return PrepareBuilder().leadTempLower_; }
      }
      public int LeadTempLowerCount {
        get { return result.LeadTempLowerCount; }
      }
      public float GetLeadTempLower(int index) {
        return result.GetLeadTempLower(index);
      }
      public Builder SetLeadTempLower(int index, float value) {
        PrepareBuilder();
        result.leadTempLower_[index] = value;
        return this;
      }
      public Builder AddLeadTempLower(float value) {
        PrepareBuilder();
        result.leadTempLower_.Add(value);
        return this;
      }
      public Builder AddRangeLeadTempLower(scg::IEnumerable<float> values) {
        PrepareBuilder();
        result.leadTempLower_.Add(values);
        return this;
      }
      public Builder ClearLeadTempLower() {
        PrepareBuilder();
        result.leadTempLower_.Clear();
        return this;
      }
      
      public bool HasAuxPressUpper {
        get { return result.hasAuxPressUpper; }
      }
      public global::google.protobuf.FloatValue AuxPressUpper {
        get { return result.AuxPressUpper; }
        set { SetAuxPressUpper(value); }
      }
      public Builder SetAuxPressUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAuxPressUpper = true;
        result.auxPressUpper_ = value;
        return this;
      }
      public Builder SetAuxPressUpper(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAuxPressUpper = true;
        result.auxPressUpper_ = builderForValue.Build();
        return this;
      }
      public Builder MergeAuxPressUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAuxPressUpper &&
            result.auxPressUpper_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.auxPressUpper_ = global::google.protobuf.FloatValue.CreateBuilder(result.auxPressUpper_).MergeFrom(value).BuildPartial();
        } else {
          result.auxPressUpper_ = value;
        }
        result.hasAuxPressUpper = true;
        return this;
      }
      public Builder ClearAuxPressUpper() {
        PrepareBuilder();
        result.hasAuxPressUpper = false;
        result.auxPressUpper_ = null;
        return this;
      }
      
      public bool HasAuxPressLower {
        get { return result.hasAuxPressLower; }
      }
      public global::google.protobuf.FloatValue AuxPressLower {
        get { return result.AuxPressLower; }
        set { SetAuxPressLower(value); }
      }
      public Builder SetAuxPressLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAuxPressLower = true;
        result.auxPressLower_ = value;
        return this;
      }
      public Builder SetAuxPressLower(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAuxPressLower = true;
        result.auxPressLower_ = builderForValue.Build();
        return this;
      }
      public Builder MergeAuxPressLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAuxPressLower &&
            result.auxPressLower_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.auxPressLower_ = global::google.protobuf.FloatValue.CreateBuilder(result.auxPressLower_).MergeFrom(value).BuildPartial();
        } else {
          result.auxPressLower_ = value;
        }
        result.hasAuxPressLower = true;
        return this;
      }
      public Builder ClearAuxPressLower() {
        PrepareBuilder();
        result.hasAuxPressLower = false;
        result.auxPressLower_ = null;
        return this;
      }
      
      public bool HasVacuumLeakRate {
        get { return result.hasVacuumLeakRate; }
      }
      public global::google.protobuf.FloatValue VacuumLeakRate {
        get { return result.VacuumLeakRate; }
        set { SetVacuumLeakRate(value); }
      }
      public Builder SetVacuumLeakRate(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVacuumLeakRate = true;
        result.vacuumLeakRate_ = value;
        return this;
      }
      public Builder SetVacuumLeakRate(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVacuumLeakRate = true;
        result.vacuumLeakRate_ = builderForValue.Build();
        return this;
      }
      public Builder MergeVacuumLeakRate(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVacuumLeakRate &&
            result.vacuumLeakRate_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.vacuumLeakRate_ = global::google.protobuf.FloatValue.CreateBuilder(result.vacuumLeakRate_).MergeFrom(value).BuildPartial();
        } else {
          result.vacuumLeakRate_ = value;
        }
        result.hasVacuumLeakRate = true;
        return this;
      }
      public Builder ClearVacuumLeakRate() {
        PrepareBuilder();
        result.hasVacuumLeakRate = false;
        result.vacuumLeakRate_ = null;
        return this;
      }
      
      public bool HasVacuumLeakRateTime {
        get { return result.hasVacuumLeakRateTime; }
      }
      public global::google.protobuf.UInt32Value VacuumLeakRateTime {
        get { return result.VacuumLeakRateTime; }
        set { SetVacuumLeakRateTime(value); }
      }
      public Builder SetVacuumLeakRateTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVacuumLeakRateTime = true;
        result.vacuumLeakRateTime_ = value;
        return this;
      }
      public Builder SetVacuumLeakRateTime(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVacuumLeakRateTime = true;
        result.vacuumLeakRateTime_ = builderForValue.Build();
        return this;
      }
      public Builder MergeVacuumLeakRateTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVacuumLeakRateTime &&
            result.vacuumLeakRateTime_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.vacuumLeakRateTime_ = global::google.protobuf.UInt32Value.CreateBuilder(result.vacuumLeakRateTime_).MergeFrom(value).BuildPartial();
        } else {
          result.vacuumLeakRateTime_ = value;
        }
        result.hasVacuumLeakRateTime = true;
        return this;
      }
      public Builder ClearVacuumLeakRateTime() {
        PrepareBuilder();
        result.hasVacuumLeakRateTime = false;
        result.vacuumLeakRateTime_ = null;
        return this;
      }
      
      public bool HasVacuumValue {
        get { return result.hasVacuumValue; }
      }
      public global::google.protobuf.FloatValue VacuumValue {
        get { return result.VacuumValue; }
        set { SetVacuumValue(value); }
      }
      public Builder SetVacuumValue(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVacuumValue = true;
        result.vacuumValue_ = value;
        return this;
      }
      public Builder SetVacuumValue(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVacuumValue = true;
        result.vacuumValue_ = builderForValue.Build();
        return this;
      }
      public Builder MergeVacuumValue(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVacuumValue &&
            result.vacuumValue_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.vacuumValue_ = global::google.protobuf.FloatValue.CreateBuilder(result.vacuumValue_).MergeFrom(value).BuildPartial();
        } else {
          result.vacuumValue_ = value;
        }
        result.hasVacuumValue = true;
        return this;
      }
      public Builder ClearVacuumValue() {
        PrepareBuilder();
        result.hasVacuumValue = false;
        result.vacuumValue_ = null;
        return this;
      }
      
      public bool HasReleaseTime {
        get { return result.hasReleaseTime; }
      }
      public global::google.protobuf.UInt32Value ReleaseTime {
        get { return result.ReleaseTime; }
        set { SetReleaseTime(value); }
      }
      public Builder SetReleaseTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasReleaseTime = true;
        result.releaseTime_ = value;
        return this;
      }
      public Builder SetReleaseTime(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasReleaseTime = true;
        result.releaseTime_ = builderForValue.Build();
        return this;
      }
      public Builder MergeReleaseTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasReleaseTime &&
            result.releaseTime_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.releaseTime_ = global::google.protobuf.UInt32Value.CreateBuilder(result.releaseTime_).MergeFrom(value).BuildPartial();
        } else {
          result.releaseTime_ = value;
        }
        result.hasReleaseTime = true;
        return this;
      }
      public Builder ClearReleaseTime() {
        PrepareBuilder();
        result.hasReleaseTime = false;
        result.releaseTime_ = null;
        return this;
      }
      
      public bool HasHoldAirDelayTime {
        get { return result.hasHoldAirDelayTime; }
      }
      public global::google.protobuf.UInt32Value HoldAirDelayTime {
        get { return result.HoldAirDelayTime; }
        set { SetHoldAirDelayTime(value); }
      }
      public Builder SetHoldAirDelayTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasHoldAirDelayTime = true;
        result.holdAirDelayTime_ = value;
        return this;
      }
      public Builder SetHoldAirDelayTime(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasHoldAirDelayTime = true;
        result.holdAirDelayTime_ = builderForValue.Build();
        return this;
      }
      public Builder MergeHoldAirDelayTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasHoldAirDelayTime &&
            result.holdAirDelayTime_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.holdAirDelayTime_ = global::google.protobuf.UInt32Value.CreateBuilder(result.holdAirDelayTime_).MergeFrom(value).BuildPartial();
        } else {
          result.holdAirDelayTime_ = value;
        }
        result.hasHoldAirDelayTime = true;
        return this;
      }
      public Builder ClearHoldAirDelayTime() {
        PrepareBuilder();
        result.hasHoldAirDelayTime = false;
        result.holdAirDelayTime_ = null;
        return this;
      }
      
      public bool HasSteadyPressTime {
        get { return result.hasSteadyPressTime; }
      }
      public global::google.protobuf.UInt32Value SteadyPressTime {
        get { return result.SteadyPressTime; }
        set { SetSteadyPressTime(value); }
      }
      public Builder SetSteadyPressTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSteadyPressTime = true;
        result.steadyPressTime_ = value;
        return this;
      }
      public Builder SetSteadyPressTime(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSteadyPressTime = true;
        result.steadyPressTime_ = builderForValue.Build();
        return this;
      }
      public Builder MergeSteadyPressTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSteadyPressTime &&
            result.steadyPressTime_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.steadyPressTime_ = global::google.protobuf.UInt32Value.CreateBuilder(result.steadyPressTime_).MergeFrom(value).BuildPartial();
        } else {
          result.steadyPressTime_ = value;
        }
        result.hasSteadyPressTime = true;
        return this;
      }
      public Builder ClearSteadyPressTime() {
        PrepareBuilder();
        result.hasSteadyPressTime = false;
        result.steadyPressTime_ = null;
        return this;
      }
      
      public bool HasAirPressDelayTime {
        get { return result.hasAirPressDelayTime; }
      }
      public global::google.protobuf.UInt32Value AirPressDelayTime {
        get { return result.AirPressDelayTime; }
        set { SetAirPressDelayTime(value); }
      }
      public Builder SetAirPressDelayTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAirPressDelayTime = true;
        result.airPressDelayTime_ = value;
        return this;
      }
      public Builder SetAirPressDelayTime(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAirPressDelayTime = true;
        result.airPressDelayTime_ = builderForValue.Build();
        return this;
      }
      public Builder MergeAirPressDelayTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAirPressDelayTime &&
            result.airPressDelayTime_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.airPressDelayTime_ = global::google.protobuf.UInt32Value.CreateBuilder(result.airPressDelayTime_).MergeFrom(value).BuildPartial();
        } else {
          result.airPressDelayTime_ = value;
        }
        result.hasAirPressDelayTime = true;
        return this;
      }
      public Builder ClearAirPressDelayTime() {
        PrepareBuilder();
        result.hasAirPressDelayTime = false;
        result.airPressDelayTime_ = null;
        return this;
      }
      
      public bool HasAirPressHoldTime {
        get { return result.hasAirPressHoldTime; }
      }
      public global::google.protobuf.UInt32Value AirPressHoldTime {
        get { return result.AirPressHoldTime; }
        set { SetAirPressHoldTime(value); }
      }
      public Builder SetAirPressHoldTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAirPressHoldTime = true;
        result.airPressHoldTime_ = value;
        return this;
      }
      public Builder SetAirPressHoldTime(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAirPressHoldTime = true;
        result.airPressHoldTime_ = builderForValue.Build();
        return this;
      }
      public Builder MergeAirPressHoldTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAirPressHoldTime &&
            result.airPressHoldTime_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.airPressHoldTime_ = global::google.protobuf.UInt32Value.CreateBuilder(result.airPressHoldTime_).MergeFrom(value).BuildPartial();
        } else {
          result.airPressHoldTime_ = value;
        }
        result.hasAirPressHoldTime = true;
        return this;
      }
      public Builder ClearAirPressHoldTime() {
        PrepareBuilder();
        result.hasAirPressHoldTime = false;
        result.airPressHoldTime_ = null;
        return this;
      }
      
      public bool HasHasVolUpperBefStart {
        get { return result.hasHasVolUpperBefStart; }
      }
      public global::google.protobuf.BoolValue HasVolUpperBefStart {
        get { return result.HasVolUpperBefStart; }
        set { SetHasVolUpperBefStart(value); }
      }
      public Builder SetHasVolUpperBefStart(global::google.protobuf.BoolValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasHasVolUpperBefStart = true;
        result.hasVolUpperBefStart_ = value;
        return this;
      }
      public Builder SetHasVolUpperBefStart(global::google.protobuf.BoolValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasHasVolUpperBefStart = true;
        result.hasVolUpperBefStart_ = builderForValue.Build();
        return this;
      }
      public Builder MergeHasVolUpperBefStart(global::google.protobuf.BoolValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasHasVolUpperBefStart &&
            result.hasVolUpperBefStart_ != global::google.protobuf.BoolValue.DefaultInstance) {
            result.hasVolUpperBefStart_ = global::google.protobuf.BoolValue.CreateBuilder(result.hasVolUpperBefStart_).MergeFrom(value).BuildPartial();
        } else {
          result.hasVolUpperBefStart_ = value;
        }
        result.hasHasVolUpperBefStart = true;
        return this;
      }
      public Builder ClearHasVolUpperBefStart() {
        PrepareBuilder();
        result.hasHasVolUpperBefStart = false;
        result.hasVolUpperBefStart_ = null;
        return this;
      }
      
      public bool HasHasVolLowerBefStart {
        get { return result.hasHasVolLowerBefStart; }
      }
      public global::google.protobuf.BoolValue HasVolLowerBefStart {
        get { return result.HasVolLowerBefStart; }
        set { SetHasVolLowerBefStart(value); }
      }
      public Builder SetHasVolLowerBefStart(global::google.protobuf.BoolValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasHasVolLowerBefStart = true;
        result.hasVolLowerBefStart_ = value;
        return this;
      }
      public Builder SetHasVolLowerBefStart(global::google.protobuf.BoolValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasHasVolLowerBefStart = true;
        result.hasVolLowerBefStart_ = builderForValue.Build();
        return this;
      }
      public Builder MergeHasVolLowerBefStart(global::google.protobuf.BoolValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasHasVolLowerBefStart &&
            result.hasVolLowerBefStart_ != global::google.protobuf.BoolValue.DefaultInstance) {
            result.hasVolLowerBefStart_ = global::google.protobuf.BoolValue.CreateBuilder(result.hasVolLowerBefStart_).MergeFrom(value).BuildPartial();
        } else {
          result.hasVolLowerBefStart_ = value;
        }
        result.hasHasVolLowerBefStart = true;
        return this;
      }
      public Builder ClearHasVolLowerBefStart() {
        PrepareBuilder();
        result.hasHasVolLowerBefStart = false;
        result.hasVolLowerBefStart_ = null;
        return this;
      }
      
      public bool HasStepStartCurrLowerDelay {
        get { return result.hasStepStartCurrLowerDelay; }
      }
      public global::google.protobuf.Int32Value StepStartCurrLowerDelay {
        get { return result.StepStartCurrLowerDelay; }
        set { SetStepStartCurrLowerDelay(value); }
      }
      public Builder SetStepStartCurrLowerDelay(global::google.protobuf.Int32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStepStartCurrLowerDelay = true;
        result.stepStartCurrLowerDelay_ = value;
        return this;
      }
      public Builder SetStepStartCurrLowerDelay(global::google.protobuf.Int32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasStepStartCurrLowerDelay = true;
        result.stepStartCurrLowerDelay_ = builderForValue.Build();
        return this;
      }
      public Builder MergeStepStartCurrLowerDelay(global::google.protobuf.Int32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasStepStartCurrLowerDelay &&
            result.stepStartCurrLowerDelay_ != global::google.protobuf.Int32Value.DefaultInstance) {
            result.stepStartCurrLowerDelay_ = global::google.protobuf.Int32Value.CreateBuilder(result.stepStartCurrLowerDelay_).MergeFrom(value).BuildPartial();
        } else {
          result.stepStartCurrLowerDelay_ = value;
        }
        result.hasStepStartCurrLowerDelay = true;
        return this;
      }
      public Builder ClearStepStartCurrLowerDelay() {
        PrepareBuilder();
        result.hasStepStartCurrLowerDelay = false;
        result.stepStartCurrLowerDelay_ = null;
        return this;
      }
      
      public bool HasSecondVoltUpper {
        get { return result.hasSecondVoltUpper; }
      }
      public global::google.protobuf.FloatValue SecondVoltUpper {
        get { return result.SecondVoltUpper; }
        set { SetSecondVoltUpper(value); }
      }
      public Builder SetSecondVoltUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSecondVoltUpper = true;
        result.secondVoltUpper_ = value;
        return this;
      }
      public Builder SetSecondVoltUpper(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSecondVoltUpper = true;
        result.secondVoltUpper_ = builderForValue.Build();
        return this;
      }
      public Builder MergeSecondVoltUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSecondVoltUpper &&
            result.secondVoltUpper_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.secondVoltUpper_ = global::google.protobuf.FloatValue.CreateBuilder(result.secondVoltUpper_).MergeFrom(value).BuildPartial();
        } else {
          result.secondVoltUpper_ = value;
        }
        result.hasSecondVoltUpper = true;
        return this;
      }
      public Builder ClearSecondVoltUpper() {
        PrepareBuilder();
        result.hasSecondVoltUpper = false;
        result.secondVoltUpper_ = null;
        return this;
      }
      
      public bool HasSecondVoltLower {
        get { return result.hasSecondVoltLower; }
      }
      public global::google.protobuf.FloatValue SecondVoltLower {
        get { return result.SecondVoltLower; }
        set { SetSecondVoltLower(value); }
      }
      public Builder SetSecondVoltLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSecondVoltLower = true;
        result.secondVoltLower_ = value;
        return this;
      }
      public Builder SetSecondVoltLower(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSecondVoltLower = true;
        result.secondVoltLower_ = builderForValue.Build();
        return this;
      }
      public Builder MergeSecondVoltLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSecondVoltLower &&
            result.secondVoltLower_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.secondVoltLower_ = global::google.protobuf.FloatValue.CreateBuilder(result.secondVoltLower_).MergeFrom(value).BuildPartial();
        } else {
          result.secondVoltLower_ = value;
        }
        result.hasSecondVoltLower = true;
        return this;
      }
      public Builder ClearSecondVoltLower() {
        PrepareBuilder();
        result.hasSecondVoltLower = false;
        result.secondVoltLower_ = null;
        return this;
      }
      
      public bool HasAuxSecondVoltUpper {
        get { return result.hasAuxSecondVoltUpper; }
      }
      public global::google.protobuf.FloatValue AuxSecondVoltUpper {
        get { return result.AuxSecondVoltUpper; }
        set { SetAuxSecondVoltUpper(value); }
      }
      public Builder SetAuxSecondVoltUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAuxSecondVoltUpper = true;
        result.auxSecondVoltUpper_ = value;
        return this;
      }
      public Builder SetAuxSecondVoltUpper(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAuxSecondVoltUpper = true;
        result.auxSecondVoltUpper_ = builderForValue.Build();
        return this;
      }
      public Builder MergeAuxSecondVoltUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAuxSecondVoltUpper &&
            result.auxSecondVoltUpper_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.auxSecondVoltUpper_ = global::google.protobuf.FloatValue.CreateBuilder(result.auxSecondVoltUpper_).MergeFrom(value).BuildPartial();
        } else {
          result.auxSecondVoltUpper_ = value;
        }
        result.hasAuxSecondVoltUpper = true;
        return this;
      }
      public Builder ClearAuxSecondVoltUpper() {
        PrepareBuilder();
        result.hasAuxSecondVoltUpper = false;
        result.auxSecondVoltUpper_ = null;
        return this;
      }
      
      public bool HasAuxSecondVoltLower {
        get { return result.hasAuxSecondVoltLower; }
      }
      public global::google.protobuf.FloatValue AuxSecondVoltLower {
        get { return result.AuxSecondVoltLower; }
        set { SetAuxSecondVoltLower(value); }
      }
      public Builder SetAuxSecondVoltLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAuxSecondVoltLower = true;
        result.auxSecondVoltLower_ = value;
        return this;
      }
      public Builder SetAuxSecondVoltLower(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAuxSecondVoltLower = true;
        result.auxSecondVoltLower_ = builderForValue.Build();
        return this;
      }
      public Builder MergeAuxSecondVoltLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAuxSecondVoltLower &&
            result.auxSecondVoltLower_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.auxSecondVoltLower_ = global::google.protobuf.FloatValue.CreateBuilder(result.auxSecondVoltLower_).MergeFrom(value).BuildPartial();
        } else {
          result.auxSecondVoltLower_ = value;
        }
        result.hasAuxSecondVoltLower = true;
        return this;
      }
      public Builder ClearAuxSecondVoltLower() {
        PrepareBuilder();
        result.hasAuxSecondVoltLower = false;
        result.auxSecondVoltLower_ = null;
        return this;
      }
      
      public bool HasAuxSecondTempUpper {
        get { return result.hasAuxSecondTempUpper; }
      }
      public global::google.protobuf.FloatValue AuxSecondTempUpper {
        get { return result.AuxSecondTempUpper; }
        set { SetAuxSecondTempUpper(value); }
      }
      public Builder SetAuxSecondTempUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAuxSecondTempUpper = true;
        result.auxSecondTempUpper_ = value;
        return this;
      }
      public Builder SetAuxSecondTempUpper(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAuxSecondTempUpper = true;
        result.auxSecondTempUpper_ = builderForValue.Build();
        return this;
      }
      public Builder MergeAuxSecondTempUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAuxSecondTempUpper &&
            result.auxSecondTempUpper_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.auxSecondTempUpper_ = global::google.protobuf.FloatValue.CreateBuilder(result.auxSecondTempUpper_).MergeFrom(value).BuildPartial();
        } else {
          result.auxSecondTempUpper_ = value;
        }
        result.hasAuxSecondTempUpper = true;
        return this;
      }
      public Builder ClearAuxSecondTempUpper() {
        PrepareBuilder();
        result.hasAuxSecondTempUpper = false;
        result.auxSecondTempUpper_ = null;
        return this;
      }
      
      public bool HasAuxSecondTempLower {
        get { return result.hasAuxSecondTempLower; }
      }
      public global::google.protobuf.FloatValue AuxSecondTempLower {
        get { return result.AuxSecondTempLower; }
        set { SetAuxSecondTempLower(value); }
      }
      public Builder SetAuxSecondTempLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAuxSecondTempLower = true;
        result.auxSecondTempLower_ = value;
        return this;
      }
      public Builder SetAuxSecondTempLower(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAuxSecondTempLower = true;
        result.auxSecondTempLower_ = builderForValue.Build();
        return this;
      }
      public Builder MergeAuxSecondTempLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAuxSecondTempLower &&
            result.auxSecondTempLower_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.auxSecondTempLower_ = global::google.protobuf.FloatValue.CreateBuilder(result.auxSecondTempLower_).MergeFrom(value).BuildPartial();
        } else {
          result.auxSecondTempLower_ = value;
        }
        result.hasAuxSecondTempLower = true;
        return this;
      }
      public Builder ClearAuxSecondTempLower() {
        PrepareBuilder();
        result.hasAuxSecondTempLower = false;
        result.auxSecondTempLower_ = null;
        return this;
      }
      
      public bool HasPrtVoltDrop {
        get { return result.hasPrtVoltDrop; }
      }
      public global::BTSPLUS.TProtoPrtVoltDrop PrtVoltDrop {
        get { return result.PrtVoltDrop; }
        set { SetPrtVoltDrop(value); }
      }
      public Builder SetPrtVoltDrop(global::BTSPLUS.TProtoPrtVoltDrop value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPrtVoltDrop = true;
        result.prtVoltDrop_ = value;
        return this;
      }
      public Builder SetPrtVoltDrop(global::BTSPLUS.TProtoPrtVoltDrop.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPrtVoltDrop = true;
        result.prtVoltDrop_ = builderForValue.Build();
        return this;
      }
      public Builder MergePrtVoltDrop(global::BTSPLUS.TProtoPrtVoltDrop value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPrtVoltDrop &&
            result.prtVoltDrop_ != global::BTSPLUS.TProtoPrtVoltDrop.DefaultInstance) {
            result.prtVoltDrop_ = global::BTSPLUS.TProtoPrtVoltDrop.CreateBuilder(result.prtVoltDrop_).MergeFrom(value).BuildPartial();
        } else {
          result.prtVoltDrop_ = value;
        }
        result.hasPrtVoltDrop = true;
        return this;
      }
      public Builder ClearPrtVoltDrop() {
        PrepareBuilder();
        result.hasPrtVoltDrop = false;
        result.prtVoltDrop_ = null;
        return this;
      }
      
      public bool HasSecTempUnion {
        get { return result.hasSecTempUnion; }
      }
      public global::BTSPLUS.TProtoSecTempUnion SecTempUnion {
        get { return result.SecTempUnion; }
        set { SetSecTempUnion(value); }
      }
      public Builder SetSecTempUnion(global::BTSPLUS.TProtoSecTempUnion value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSecTempUnion = true;
        result.secTempUnion_ = value;
        return this;
      }
      public Builder SetSecTempUnion(global::BTSPLUS.TProtoSecTempUnion.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSecTempUnion = true;
        result.secTempUnion_ = builderForValue.Build();
        return this;
      }
      public Builder MergeSecTempUnion(global::BTSPLUS.TProtoSecTempUnion value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSecTempUnion &&
            result.secTempUnion_ != global::BTSPLUS.TProtoSecTempUnion.DefaultInstance) {
            result.secTempUnion_ = global::BTSPLUS.TProtoSecTempUnion.CreateBuilder(result.secTempUnion_).MergeFrom(value).BuildPartial();
        } else {
          result.secTempUnion_ = value;
        }
        result.hasSecTempUnion = true;
        return this;
      }
      public Builder ClearSecTempUnion() {
        PrepareBuilder();
        result.hasSecTempUnion = false;
        result.secTempUnion_ = null;
        return this;
      }
      
      public bool HasIdleVolRiseSud {
        get { return result.hasIdleVolRiseSud; }
      }
      public global::google.protobuf.FloatValue IdleVolRiseSud {
        get { return result.IdleVolRiseSud; }
        set { SetIdleVolRiseSud(value); }
      }
      public Builder SetIdleVolRiseSud(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasIdleVolRiseSud = true;
        result.idleVolRiseSud_ = value;
        return this;
      }
      public Builder SetIdleVolRiseSud(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasIdleVolRiseSud = true;
        result.idleVolRiseSud_ = builderForValue.Build();
        return this;
      }
      public Builder MergeIdleVolRiseSud(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasIdleVolRiseSud &&
            result.idleVolRiseSud_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.idleVolRiseSud_ = global::google.protobuf.FloatValue.CreateBuilder(result.idleVolRiseSud_).MergeFrom(value).BuildPartial();
        } else {
          result.idleVolRiseSud_ = value;
        }
        result.hasIdleVolRiseSud = true;
        return this;
      }
      public Builder ClearIdleVolRiseSud() {
        PrepareBuilder();
        result.hasIdleVolRiseSud = false;
        result.idleVolRiseSud_ = null;
        return this;
      }
      
      public bool HasIdleVolDesendSud {
        get { return result.hasIdleVolDesendSud; }
      }
      public global::google.protobuf.FloatValue IdleVolDesendSud {
        get { return result.IdleVolDesendSud; }
        set { SetIdleVolDesendSud(value); }
      }
      public Builder SetIdleVolDesendSud(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasIdleVolDesendSud = true;
        result.idleVolDesendSud_ = value;
        return this;
      }
      public Builder SetIdleVolDesendSud(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasIdleVolDesendSud = true;
        result.idleVolDesendSud_ = builderForValue.Build();
        return this;
      }
      public Builder MergeIdleVolDesendSud(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasIdleVolDesendSud &&
            result.idleVolDesendSud_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.idleVolDesendSud_ = global::google.protobuf.FloatValue.CreateBuilder(result.idleVolDesendSud_).MergeFrom(value).BuildPartial();
        } else {
          result.idleVolDesendSud_ = value;
        }
        result.hasIdleVolDesendSud = true;
        return this;
      }
      public Builder ClearIdleVolDesendSud() {
        PrepareBuilder();
        result.hasIdleVolDesendSud = false;
        result.idleVolDesendSud_ = null;
        return this;
      }
      
      public bool HasRestVolRiseSud {
        get { return result.hasRestVolRiseSud; }
      }
      public global::google.protobuf.FloatValue RestVolRiseSud {
        get { return result.RestVolRiseSud; }
        set { SetRestVolRiseSud(value); }
      }
      public Builder SetRestVolRiseSud(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRestVolRiseSud = true;
        result.restVolRiseSud_ = value;
        return this;
      }
      public Builder SetRestVolRiseSud(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasRestVolRiseSud = true;
        result.restVolRiseSud_ = builderForValue.Build();
        return this;
      }
      public Builder MergeRestVolRiseSud(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasRestVolRiseSud &&
            result.restVolRiseSud_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.restVolRiseSud_ = global::google.protobuf.FloatValue.CreateBuilder(result.restVolRiseSud_).MergeFrom(value).BuildPartial();
        } else {
          result.restVolRiseSud_ = value;
        }
        result.hasRestVolRiseSud = true;
        return this;
      }
      public Builder ClearRestVolRiseSud() {
        PrepareBuilder();
        result.hasRestVolRiseSud = false;
        result.restVolRiseSud_ = null;
        return this;
      }
      
      public bool HasRestVolDesendSud {
        get { return result.hasRestVolDesendSud; }
      }
      public global::google.protobuf.FloatValue RestVolDesendSud {
        get { return result.RestVolDesendSud; }
        set { SetRestVolDesendSud(value); }
      }
      public Builder SetRestVolDesendSud(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRestVolDesendSud = true;
        result.restVolDesendSud_ = value;
        return this;
      }
      public Builder SetRestVolDesendSud(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasRestVolDesendSud = true;
        result.restVolDesendSud_ = builderForValue.Build();
        return this;
      }
      public Builder MergeRestVolDesendSud(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasRestVolDesendSud &&
            result.restVolDesendSud_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.restVolDesendSud_ = global::google.protobuf.FloatValue.CreateBuilder(result.restVolDesendSud_).MergeFrom(value).BuildPartial();
        } else {
          result.restVolDesendSud_ = value;
        }
        result.hasRestVolDesendSud = true;
        return this;
      }
      public Builder ClearRestVolDesendSud() {
        PrepareBuilder();
        result.hasRestVolDesendSud = false;
        result.restVolDesendSud_ = null;
        return this;
      }
      
      public bool HasRestVolSudTime {
        get { return result.hasRestVolSudTime; }
      }
      public global::google.protobuf.UInt32Value RestVolSudTime {
        get { return result.RestVolSudTime; }
        set { SetRestVolSudTime(value); }
      }
      public Builder SetRestVolSudTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRestVolSudTime = true;
        result.restVolSudTime_ = value;
        return this;
      }
      public Builder SetRestVolSudTime(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasRestVolSudTime = true;
        result.restVolSudTime_ = builderForValue.Build();
        return this;
      }
      public Builder MergeRestVolSudTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasRestVolSudTime &&
            result.restVolSudTime_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.restVolSudTime_ = global::google.protobuf.UInt32Value.CreateBuilder(result.restVolSudTime_).MergeFrom(value).BuildPartial();
        } else {
          result.restVolSudTime_ = value;
        }
        result.hasRestVolSudTime = true;
        return this;
      }
      public Builder ClearRestVolSudTime() {
        PrepareBuilder();
        result.hasRestVolSudTime = false;
        result.restVolSudTime_ = null;
        return this;
      }
      
      public bool HasAuxIdleTempRiseSud {
        get { return result.hasAuxIdleTempRiseSud; }
      }
      public global::google.protobuf.FloatValue AuxIdleTempRiseSud {
        get { return result.AuxIdleTempRiseSud; }
        set { SetAuxIdleTempRiseSud(value); }
      }
      public Builder SetAuxIdleTempRiseSud(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAuxIdleTempRiseSud = true;
        result.auxIdleTempRiseSud_ = value;
        return this;
      }
      public Builder SetAuxIdleTempRiseSud(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAuxIdleTempRiseSud = true;
        result.auxIdleTempRiseSud_ = builderForValue.Build();
        return this;
      }
      public Builder MergeAuxIdleTempRiseSud(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAuxIdleTempRiseSud &&
            result.auxIdleTempRiseSud_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.auxIdleTempRiseSud_ = global::google.protobuf.FloatValue.CreateBuilder(result.auxIdleTempRiseSud_).MergeFrom(value).BuildPartial();
        } else {
          result.auxIdleTempRiseSud_ = value;
        }
        result.hasAuxIdleTempRiseSud = true;
        return this;
      }
      public Builder ClearAuxIdleTempRiseSud() {
        PrepareBuilder();
        result.hasAuxIdleTempRiseSud = false;
        result.auxIdleTempRiseSud_ = null;
        return this;
      }
      
      public bool HasAuxIdleTempDesendSud {
        get { return result.hasAuxIdleTempDesendSud; }
      }
      public global::google.protobuf.FloatValue AuxIdleTempDesendSud {
        get { return result.AuxIdleTempDesendSud; }
        set { SetAuxIdleTempDesendSud(value); }
      }
      public Builder SetAuxIdleTempDesendSud(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAuxIdleTempDesendSud = true;
        result.auxIdleTempDesendSud_ = value;
        return this;
      }
      public Builder SetAuxIdleTempDesendSud(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAuxIdleTempDesendSud = true;
        result.auxIdleTempDesendSud_ = builderForValue.Build();
        return this;
      }
      public Builder MergeAuxIdleTempDesendSud(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAuxIdleTempDesendSud &&
            result.auxIdleTempDesendSud_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.auxIdleTempDesendSud_ = global::google.protobuf.FloatValue.CreateBuilder(result.auxIdleTempDesendSud_).MergeFrom(value).BuildPartial();
        } else {
          result.auxIdleTempDesendSud_ = value;
        }
        result.hasAuxIdleTempDesendSud = true;
        return this;
      }
      public Builder ClearAuxIdleTempDesendSud() {
        PrepareBuilder();
        result.hasAuxIdleTempDesendSud = false;
        result.auxIdleTempDesendSud_ = null;
        return this;
      }
      
      public bool HasFreeCurr {
        get { return result.hasFreeCurr; }
      }
      public global::BTSPLUS.TProtoFreeCurr FreeCurr {
        get { return result.FreeCurr; }
        set { SetFreeCurr(value); }
      }
      public Builder SetFreeCurr(global::BTSPLUS.TProtoFreeCurr value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFreeCurr = true;
        result.freeCurr_ = value;
        return this;
      }
      public Builder SetFreeCurr(global::BTSPLUS.TProtoFreeCurr.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFreeCurr = true;
        result.freeCurr_ = builderForValue.Build();
        return this;
      }
      public Builder MergeFreeCurr(global::BTSPLUS.TProtoFreeCurr value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFreeCurr &&
            result.freeCurr_ != global::BTSPLUS.TProtoFreeCurr.DefaultInstance) {
            result.freeCurr_ = global::BTSPLUS.TProtoFreeCurr.CreateBuilder(result.freeCurr_).MergeFrom(value).BuildPartial();
        } else {
          result.freeCurr_ = value;
        }
        result.hasFreeCurr = true;
        return this;
      }
      public Builder ClearFreeCurr() {
        PrepareBuilder();
        result.hasFreeCurr = false;
        result.freeCurr_ = null;
        return this;
      }
      
      public bool HasThridPartyVolUpper {
        get { return result.hasThridPartyVolUpper; }
      }
      public global::google.protobuf.FloatValue ThridPartyVolUpper {
        get { return result.ThridPartyVolUpper; }
        set { SetThridPartyVolUpper(value); }
      }
      public Builder SetThridPartyVolUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasThridPartyVolUpper = true;
        result.thridPartyVolUpper_ = value;
        return this;
      }
      public Builder SetThridPartyVolUpper(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasThridPartyVolUpper = true;
        result.thridPartyVolUpper_ = builderForValue.Build();
        return this;
      }
      public Builder MergeThridPartyVolUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasThridPartyVolUpper &&
            result.thridPartyVolUpper_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.thridPartyVolUpper_ = global::google.protobuf.FloatValue.CreateBuilder(result.thridPartyVolUpper_).MergeFrom(value).BuildPartial();
        } else {
          result.thridPartyVolUpper_ = value;
        }
        result.hasThridPartyVolUpper = true;
        return this;
      }
      public Builder ClearThridPartyVolUpper() {
        PrepareBuilder();
        result.hasThridPartyVolUpper = false;
        result.thridPartyVolUpper_ = null;
        return this;
      }
      
      public bool HasThridPartyVolLower {
        get { return result.hasThridPartyVolLower; }
      }
      public global::google.protobuf.FloatValue ThridPartyVolLower {
        get { return result.ThridPartyVolLower; }
        set { SetThridPartyVolLower(value); }
      }
      public Builder SetThridPartyVolLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasThridPartyVolLower = true;
        result.thridPartyVolLower_ = value;
        return this;
      }
      public Builder SetThridPartyVolLower(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasThridPartyVolLower = true;
        result.thridPartyVolLower_ = builderForValue.Build();
        return this;
      }
      public Builder MergeThridPartyVolLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasThridPartyVolLower &&
            result.thridPartyVolLower_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.thridPartyVolLower_ = global::google.protobuf.FloatValue.CreateBuilder(result.thridPartyVolLower_).MergeFrom(value).BuildPartial();
        } else {
          result.thridPartyVolLower_ = value;
        }
        result.hasThridPartyVolLower = true;
        return this;
      }
      public Builder ClearThridPartyVolLower() {
        PrepareBuilder();
        result.hasThridPartyVolLower = false;
        result.thridPartyVolLower_ = null;
        return this;
      }
      
      public bool HasLoopResi {
        get { return result.hasLoopResi; }
      }
      public global::BTSPLUS.TProtoLoopResi LoopResi {
        get { return result.LoopResi; }
        set { SetLoopResi(value); }
      }
      public Builder SetLoopResi(global::BTSPLUS.TProtoLoopResi value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasLoopResi = true;
        result.loopResi_ = value;
        return this;
      }
      public Builder SetLoopResi(global::BTSPLUS.TProtoLoopResi.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasLoopResi = true;
        result.loopResi_ = builderForValue.Build();
        return this;
      }
      public Builder MergeLoopResi(global::BTSPLUS.TProtoLoopResi value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasLoopResi &&
            result.loopResi_ != global::BTSPLUS.TProtoLoopResi.DefaultInstance) {
            result.loopResi_ = global::BTSPLUS.TProtoLoopResi.CreateBuilder(result.loopResi_).MergeFrom(value).BuildPartial();
        } else {
          result.loopResi_ = value;
        }
        result.hasLoopResi = true;
        return this;
      }
      public Builder ClearLoopResi() {
        PrepareBuilder();
        result.hasLoopResi = false;
        result.loopResi_ = null;
        return this;
      }
      
      public bool HasTResumAuto {
        get { return result.hasTResumAuto; }
      }
      public global::BTSPLUS.TProtoTempResumAuto TResumAuto {
        get { return result.TResumAuto; }
        set { SetTResumAuto(value); }
      }
      public Builder SetTResumAuto(global::BTSPLUS.TProtoTempResumAuto value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTResumAuto = true;
        result.tResumAuto_ = value;
        return this;
      }
      public Builder SetTResumAuto(global::BTSPLUS.TProtoTempResumAuto.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTResumAuto = true;
        result.tResumAuto_ = builderForValue.Build();
        return this;
      }
      public Builder MergeTResumAuto(global::BTSPLUS.TProtoTempResumAuto value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTResumAuto &&
            result.tResumAuto_ != global::BTSPLUS.TProtoTempResumAuto.DefaultInstance) {
            result.tResumAuto_ = global::BTSPLUS.TProtoTempResumAuto.CreateBuilder(result.tResumAuto_).MergeFrom(value).BuildPartial();
        } else {
          result.tResumAuto_ = value;
        }
        result.hasTResumAuto = true;
        return this;
      }
      public Builder ClearTResumAuto() {
        PrepareBuilder();
        result.hasTResumAuto = false;
        result.tResumAuto_ = null;
        return this;
      }
      
      public bool HasN2User {
        get { return result.hasN2User; }
      }
      public global::BTSPLUS.TProtoN2User N2User {
        get { return result.N2User; }
        set { SetN2User(value); }
      }
      public Builder SetN2User(global::BTSPLUS.TProtoN2User value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasN2User = true;
        result.n2User_ = value;
        return this;
      }
      public Builder SetN2User(global::BTSPLUS.TProtoN2User.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasN2User = true;
        result.n2User_ = builderForValue.Build();
        return this;
      }
      public Builder MergeN2User(global::BTSPLUS.TProtoN2User value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasN2User &&
            result.n2User_ != global::BTSPLUS.TProtoN2User.DefaultInstance) {
            result.n2User_ = global::BTSPLUS.TProtoN2User.CreateBuilder(result.n2User_).MergeFrom(value).BuildPartial();
        } else {
          result.n2User_ = value;
        }
        result.hasN2User = true;
        return this;
      }
      public Builder ClearN2User() {
        PrepareBuilder();
        result.hasN2User = false;
        result.n2User_ = null;
        return this;
      }
      
      public bool HasPPMUser {
        get { return result.hasPPMUser; }
      }
      public global::BTSPLUS.TProtoPPMUser PPMUser {
        get { return result.PPMUser; }
        set { SetPPMUser(value); }
      }
      public Builder SetPPMUser(global::BTSPLUS.TProtoPPMUser value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPPMUser = true;
        result.pPMUser_ = value;
        return this;
      }
      public Builder SetPPMUser(global::BTSPLUS.TProtoPPMUser.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPPMUser = true;
        result.pPMUser_ = builderForValue.Build();
        return this;
      }
      public Builder MergePPMUser(global::BTSPLUS.TProtoPPMUser value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPPMUser &&
            result.pPMUser_ != global::BTSPLUS.TProtoPPMUser.DefaultInstance) {
            result.pPMUser_ = global::BTSPLUS.TProtoPPMUser.CreateBuilder(result.pPMUser_).MergeFrom(value).BuildPartial();
        } else {
          result.pPMUser_ = value;
        }
        result.hasPPMUser = true;
        return this;
      }
      public Builder ClearPPMUser() {
        PrepareBuilder();
        result.hasPPMUser = false;
        result.pPMUser_ = null;
        return this;
      }
      
      public bool HasUseBedTempRange {
        get { return result.hasUseBedTempRange; }
      }
      public global::google.protobuf.UInt32Value UseBedTempRange {
        get { return result.UseBedTempRange; }
        set { SetUseBedTempRange(value); }
      }
      public Builder SetUseBedTempRange(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasUseBedTempRange = true;
        result.useBedTempRange_ = value;
        return this;
      }
      public Builder SetUseBedTempRange(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasUseBedTempRange = true;
        result.useBedTempRange_ = builderForValue.Build();
        return this;
      }
      public Builder MergeUseBedTempRange(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasUseBedTempRange &&
            result.useBedTempRange_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.useBedTempRange_ = global::google.protobuf.UInt32Value.CreateBuilder(result.useBedTempRange_).MergeFrom(value).BuildPartial();
        } else {
          result.useBedTempRange_ = value;
        }
        result.hasUseBedTempRange = true;
        return this;
      }
      public Builder ClearUseBedTempRange() {
        PrepareBuilder();
        result.hasUseBedTempRange = false;
        result.useBedTempRange_ = null;
        return this;
      }
      
      public bool HasDtdt {
        get { return result.hasDtdt; }
      }
      public global::BTSPLUS.TProtoDtdt Dtdt {
        get { return result.Dtdt; }
        set { SetDtdt(value); }
      }
      public Builder SetDtdt(global::BTSPLUS.TProtoDtdt value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDtdt = true;
        result.dtdt_ = value;
        return this;
      }
      public Builder SetDtdt(global::BTSPLUS.TProtoDtdt.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasDtdt = true;
        result.dtdt_ = builderForValue.Build();
        return this;
      }
      public Builder MergeDtdt(global::BTSPLUS.TProtoDtdt value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasDtdt &&
            result.dtdt_ != global::BTSPLUS.TProtoDtdt.DefaultInstance) {
            result.dtdt_ = global::BTSPLUS.TProtoDtdt.CreateBuilder(result.dtdt_).MergeFrom(value).BuildPartial();
        } else {
          result.dtdt_ = value;
        }
        result.hasDtdt = true;
        return this;
      }
      public Builder ClearDtdt() {
        PrepareBuilder();
        result.hasDtdt = false;
        result.dtdt_ = null;
        return this;
      }
      
      public bool HasRateValueOnTime {
        get { return result.hasRateValueOnTime; }
      }
      public global::BTSPLUS.TProtoRateValueOnTime RateValueOnTime {
        get { return result.RateValueOnTime; }
        set { SetRateValueOnTime(value); }
      }
      public Builder SetRateValueOnTime(global::BTSPLUS.TProtoRateValueOnTime value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRateValueOnTime = true;
        result.rateValueOnTime_ = value;
        return this;
      }
      public Builder SetRateValueOnTime(global::BTSPLUS.TProtoRateValueOnTime.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasRateValueOnTime = true;
        result.rateValueOnTime_ = builderForValue.Build();
        return this;
      }
      public Builder MergeRateValueOnTime(global::BTSPLUS.TProtoRateValueOnTime value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasRateValueOnTime &&
            result.rateValueOnTime_ != global::BTSPLUS.TProtoRateValueOnTime.DefaultInstance) {
            result.rateValueOnTime_ = global::BTSPLUS.TProtoRateValueOnTime.CreateBuilder(result.rateValueOnTime_).MergeFrom(value).BuildPartial();
        } else {
          result.rateValueOnTime_ = value;
        }
        result.hasRateValueOnTime = true;
        return this;
      }
      public Builder ClearRateValueOnTime() {
        PrepareBuilder();
        result.hasRateValueOnTime = false;
        result.rateValueOnTime_ = null;
        return this;
      }
      
      public bool HasVBBT {
        get { return result.hasVBBT; }
      }
      public global::BTSPLUS.TProtoVBBT VBBT {
        get { return result.VBBT; }
        set { SetVBBT(value); }
      }
      public Builder SetVBBT(global::BTSPLUS.TProtoVBBT value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVBBT = true;
        result.vBBT_ = value;
        return this;
      }
      public Builder SetVBBT(global::BTSPLUS.TProtoVBBT.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVBBT = true;
        result.vBBT_ = builderForValue.Build();
        return this;
      }
      public Builder MergeVBBT(global::BTSPLUS.TProtoVBBT value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVBBT &&
            result.vBBT_ != global::BTSPLUS.TProtoVBBT.DefaultInstance) {
            result.vBBT_ = global::BTSPLUS.TProtoVBBT.CreateBuilder(result.vBBT_).MergeFrom(value).BuildPartial();
        } else {
          result.vBBT_ = value;
        }
        result.hasVBBT = true;
        return this;
      }
      public Builder ClearVBBT() {
        PrepareBuilder();
        result.hasVBBT = false;
        result.vBBT_ = null;
        return this;
      }
      
      public bool HasDeltaVUp {
        get { return result.hasDeltaVUp; }
      }
      public global::google.protobuf.FloatValue DeltaVUp {
        get { return result.DeltaVUp; }
        set { SetDeltaVUp(value); }
      }
      public Builder SetDeltaVUp(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDeltaVUp = true;
        result.deltaVUp_ = value;
        return this;
      }
      public Builder SetDeltaVUp(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasDeltaVUp = true;
        result.deltaVUp_ = builderForValue.Build();
        return this;
      }
      public Builder MergeDeltaVUp(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasDeltaVUp &&
            result.deltaVUp_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.deltaVUp_ = global::google.protobuf.FloatValue.CreateBuilder(result.deltaVUp_).MergeFrom(value).BuildPartial();
        } else {
          result.deltaVUp_ = value;
        }
        result.hasDeltaVUp = true;
        return this;
      }
      public Builder ClearDeltaVUp() {
        PrepareBuilder();
        result.hasDeltaVUp = false;
        result.deltaVUp_ = null;
        return this;
      }
      
      public bool HasDeltaVDown {
        get { return result.hasDeltaVDown; }
      }
      public global::google.protobuf.FloatValue DeltaVDown {
        get { return result.DeltaVDown; }
        set { SetDeltaVDown(value); }
      }
      public Builder SetDeltaVDown(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDeltaVDown = true;
        result.deltaVDown_ = value;
        return this;
      }
      public Builder SetDeltaVDown(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasDeltaVDown = true;
        result.deltaVDown_ = builderForValue.Build();
        return this;
      }
      public Builder MergeDeltaVDown(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasDeltaVDown &&
            result.deltaVDown_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.deltaVDown_ = global::google.protobuf.FloatValue.CreateBuilder(result.deltaVDown_).MergeFrom(value).BuildPartial();
        } else {
          result.deltaVDown_ = value;
        }
        result.hasDeltaVDown = true;
        return this;
      }
      public Builder ClearDeltaVDown() {
        PrepareBuilder();
        result.hasDeltaVDown = false;
        result.deltaVDown_ = null;
        return this;
      }
      
      public bool HasDeltaIUp {
        get { return result.hasDeltaIUp; }
      }
      public global::google.protobuf.FloatValue DeltaIUp {
        get { return result.DeltaIUp; }
        set { SetDeltaIUp(value); }
      }
      public Builder SetDeltaIUp(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDeltaIUp = true;
        result.deltaIUp_ = value;
        return this;
      }
      public Builder SetDeltaIUp(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasDeltaIUp = true;
        result.deltaIUp_ = builderForValue.Build();
        return this;
      }
      public Builder MergeDeltaIUp(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasDeltaIUp &&
            result.deltaIUp_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.deltaIUp_ = global::google.protobuf.FloatValue.CreateBuilder(result.deltaIUp_).MergeFrom(value).BuildPartial();
        } else {
          result.deltaIUp_ = value;
        }
        result.hasDeltaIUp = true;
        return this;
      }
      public Builder ClearDeltaIUp() {
        PrepareBuilder();
        result.hasDeltaIUp = false;
        result.deltaIUp_ = null;
        return this;
      }
      
      public bool HasDeltaIDown {
        get { return result.hasDeltaIDown; }
      }
      public global::google.protobuf.FloatValue DeltaIDown {
        get { return result.DeltaIDown; }
        set { SetDeltaIDown(value); }
      }
      public Builder SetDeltaIDown(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDeltaIDown = true;
        result.deltaIDown_ = value;
        return this;
      }
      public Builder SetDeltaIDown(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasDeltaIDown = true;
        result.deltaIDown_ = builderForValue.Build();
        return this;
      }
      public Builder MergeDeltaIDown(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasDeltaIDown &&
            result.deltaIDown_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.deltaIDown_ = global::google.protobuf.FloatValue.CreateBuilder(result.deltaIDown_).MergeFrom(value).BuildPartial();
        } else {
          result.deltaIDown_ = value;
        }
        result.hasDeltaIDown = true;
        return this;
      }
      public Builder ClearDeltaIDown() {
        PrepareBuilder();
        result.hasDeltaIDown = false;
        result.deltaIDown_ = null;
        return this;
      }
      
      public bool HasDeltaIDelayTime {
        get { return result.hasDeltaIDelayTime; }
      }
      public global::google.protobuf.UInt32Value DeltaIDelayTime {
        get { return result.DeltaIDelayTime; }
        set { SetDeltaIDelayTime(value); }
      }
      public Builder SetDeltaIDelayTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDeltaIDelayTime = true;
        result.deltaIDelayTime_ = value;
        return this;
      }
      public Builder SetDeltaIDelayTime(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasDeltaIDelayTime = true;
        result.deltaIDelayTime_ = builderForValue.Build();
        return this;
      }
      public Builder MergeDeltaIDelayTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasDeltaIDelayTime &&
            result.deltaIDelayTime_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.deltaIDelayTime_ = global::google.protobuf.UInt32Value.CreateBuilder(result.deltaIDelayTime_).MergeFrom(value).BuildPartial();
        } else {
          result.deltaIDelayTime_ = value;
        }
        result.hasDeltaIDelayTime = true;
        return this;
      }
      public Builder ClearDeltaIDelayTime() {
        PrepareBuilder();
        result.hasDeltaIDelayTime = false;
        result.deltaIDelayTime_ = null;
        return this;
      }
      
      public bool HasTP1Up {
        get { return result.hasTP1Up; }
      }
      public global::google.protobuf.FloatValue TP1Up {
        get { return result.TP1Up; }
        set { SetTP1Up(value); }
      }
      public Builder SetTP1Up(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTP1Up = true;
        result.tP1Up_ = value;
        return this;
      }
      public Builder SetTP1Up(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTP1Up = true;
        result.tP1Up_ = builderForValue.Build();
        return this;
      }
      public Builder MergeTP1Up(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTP1Up &&
            result.tP1Up_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.tP1Up_ = global::google.protobuf.FloatValue.CreateBuilder(result.tP1Up_).MergeFrom(value).BuildPartial();
        } else {
          result.tP1Up_ = value;
        }
        result.hasTP1Up = true;
        return this;
      }
      public Builder ClearTP1Up() {
        PrepareBuilder();
        result.hasTP1Up = false;
        result.tP1Up_ = null;
        return this;
      }
      
      public bool HasTP1Down {
        get { return result.hasTP1Down; }
      }
      public global::google.protobuf.FloatValue TP1Down {
        get { return result.TP1Down; }
        set { SetTP1Down(value); }
      }
      public Builder SetTP1Down(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTP1Down = true;
        result.tP1Down_ = value;
        return this;
      }
      public Builder SetTP1Down(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTP1Down = true;
        result.tP1Down_ = builderForValue.Build();
        return this;
      }
      public Builder MergeTP1Down(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTP1Down &&
            result.tP1Down_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.tP1Down_ = global::google.protobuf.FloatValue.CreateBuilder(result.tP1Down_).MergeFrom(value).BuildPartial();
        } else {
          result.tP1Down_ = value;
        }
        result.hasTP1Down = true;
        return this;
      }
      public Builder ClearTP1Down() {
        PrepareBuilder();
        result.hasTP1Down = false;
        result.tP1Down_ = null;
        return this;
      }
      
      public bool HasTP2Up {
        get { return result.hasTP2Up; }
      }
      public global::google.protobuf.FloatValue TP2Up {
        get { return result.TP2Up; }
        set { SetTP2Up(value); }
      }
      public Builder SetTP2Up(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTP2Up = true;
        result.tP2Up_ = value;
        return this;
      }
      public Builder SetTP2Up(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTP2Up = true;
        result.tP2Up_ = builderForValue.Build();
        return this;
      }
      public Builder MergeTP2Up(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTP2Up &&
            result.tP2Up_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.tP2Up_ = global::google.protobuf.FloatValue.CreateBuilder(result.tP2Up_).MergeFrom(value).BuildPartial();
        } else {
          result.tP2Up_ = value;
        }
        result.hasTP2Up = true;
        return this;
      }
      public Builder ClearTP2Up() {
        PrepareBuilder();
        result.hasTP2Up = false;
        result.tP2Up_ = null;
        return this;
      }
      
      public bool HasTP2Down {
        get { return result.hasTP2Down; }
      }
      public global::google.protobuf.FloatValue TP2Down {
        get { return result.TP2Down; }
        set { SetTP2Down(value); }
      }
      public Builder SetTP2Down(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTP2Down = true;
        result.tP2Down_ = value;
        return this;
      }
      public Builder SetTP2Down(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTP2Down = true;
        result.tP2Down_ = builderForValue.Build();
        return this;
      }
      public Builder MergeTP2Down(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTP2Down &&
            result.tP2Down_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.tP2Down_ = global::google.protobuf.FloatValue.CreateBuilder(result.tP2Down_).MergeFrom(value).BuildPartial();
        } else {
          result.tP2Down_ = value;
        }
        result.hasTP2Down = true;
        return this;
      }
      public Builder ClearTP2Down() {
        PrepareBuilder();
        result.hasTP2Down = false;
        result.tP2Down_ = null;
        return this;
      }
      
      public pbc::IPopsicleList<global::BTSPLUS.TProtoSpeedSetting> CVCurRiseRateList {
        get { return PrepareBuilder().cVCurRiseRate_; }
      }
      public int CVCurRiseRateCount {
        get { return result.CVCurRiseRateCount; }
      }
      public global::BTSPLUS.TProtoSpeedSetting GetCVCurRiseRate(int index) {
        return result.GetCVCurRiseRate(index);
      }
      public Builder SetCVCurRiseRate(int index, global::BTSPLUS.TProtoSpeedSetting value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.cVCurRiseRate_[index] = value;
        return this;
      }
      public Builder SetCVCurRiseRate(int index, global::BTSPLUS.TProtoSpeedSetting.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.cVCurRiseRate_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddCVCurRiseRate(global::BTSPLUS.TProtoSpeedSetting value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.cVCurRiseRate_.Add(value);
        return this;
      }
      public Builder AddCVCurRiseRate(global::BTSPLUS.TProtoSpeedSetting.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.cVCurRiseRate_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeCVCurRiseRate(scg::IEnumerable<global::BTSPLUS.TProtoSpeedSetting> values) {
        PrepareBuilder();
        result.cVCurRiseRate_.Add(values);
        return this;
      }
      public Builder ClearCVCurRiseRate() {
        PrepareBuilder();
        result.cVCurRiseRate_.Clear();
        return this;
      }
      
      public bool HasCurAbnormalProtect {
        get { return result.hasCurAbnormalProtect; }
      }
      public global::google.protobuf.FloatValue CurAbnormalProtect {
        get { return result.CurAbnormalProtect; }
        set { SetCurAbnormalProtect(value); }
      }
      public Builder SetCurAbnormalProtect(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCurAbnormalProtect = true;
        result.curAbnormalProtect_ = value;
        return this;
      }
      public Builder SetCurAbnormalProtect(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCurAbnormalProtect = true;
        result.curAbnormalProtect_ = builderForValue.Build();
        return this;
      }
      public Builder MergeCurAbnormalProtect(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCurAbnormalProtect &&
            result.curAbnormalProtect_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.curAbnormalProtect_ = global::google.protobuf.FloatValue.CreateBuilder(result.curAbnormalProtect_).MergeFrom(value).BuildPartial();
        } else {
          result.curAbnormalProtect_ = value;
        }
        result.hasCurAbnormalProtect = true;
        return this;
      }
      public Builder ClearCurAbnormalProtect() {
        PrepareBuilder();
        result.hasCurAbnormalProtect = false;
        result.curAbnormalProtect_ = null;
        return this;
      }
      
      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> VolDescendAbnormalList {
        get { return PrepareBuilder().volDescendAbnormal_; }
      }
      public int VolDescendAbnormalCount {
        get { return result.VolDescendAbnormalCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetVolDescendAbnormal(int index) {
        return result.GetVolDescendAbnormal(index);
      }
      [global::System.CLSCompliant(false)]
      public Builder SetVolDescendAbnormal(int index, uint value) {
        PrepareBuilder();
        result.volDescendAbnormal_[index] = value;
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddVolDescendAbnormal(uint value) {
        PrepareBuilder();
        result.volDescendAbnormal_.Add(value);
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddRangeVolDescendAbnormal(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.volDescendAbnormal_.Add(values);
        return this;
      }
      public Builder ClearVolDescendAbnormal() {
        PrepareBuilder();
        result.volDescendAbnormal_.Clear();
        return this;
      }
      
      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> VolRiseAbnormalList {
        get { return PrepareBuilder().volRiseAbnormal_; }
      }
      public int VolRiseAbnormalCount {
        get { return result.VolRiseAbnormalCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetVolRiseAbnormal(int index) {
        return result.GetVolRiseAbnormal(index);
      }
      [global::System.CLSCompliant(false)]
      public Builder SetVolRiseAbnormal(int index, uint value) {
        PrepareBuilder();
        result.volRiseAbnormal_[index] = value;
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddVolRiseAbnormal(uint value) {
        PrepareBuilder();
        result.volRiseAbnormal_.Add(value);
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddRangeVolRiseAbnormal(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.volRiseAbnormal_.Add(values);
        return this;
      }
      public Builder ClearVolRiseAbnormal() {
        PrepareBuilder();
        result.volRiseAbnormal_.Clear();
        return this;
      }
      
      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> CurRiseAbnormalList {
        get { return PrepareBuilder().curRiseAbnormal_; }
      }
      public int CurRiseAbnormalCount {
        get { return result.CurRiseAbnormalCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetCurRiseAbnormal(int index) {
        return result.GetCurRiseAbnormal(index);
      }
      [global::System.CLSCompliant(false)]
      public Builder SetCurRiseAbnormal(int index, uint value) {
        PrepareBuilder();
        result.curRiseAbnormal_[index] = value;
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddCurRiseAbnormal(uint value) {
        PrepareBuilder();
        result.curRiseAbnormal_.Add(value);
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddRangeCurRiseAbnormal(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.curRiseAbnormal_.Add(values);
        return this;
      }
      public Builder ClearCurRiseAbnormal() {
        PrepareBuilder();
        result.curRiseAbnormal_.Clear();
        return this;
      }
      
      public bool HasTailBattery {
        get { return result.hasTailBattery; }
      }
      public global::BTSPLUS.TProtoTailBattery TailBattery {
        get { return result.TailBattery; }
        set { SetTailBattery(value); }
      }
      public Builder SetTailBattery(global::BTSPLUS.TProtoTailBattery value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTailBattery = true;
        result.tailBattery_ = value;
        return this;
      }
      public Builder SetTailBattery(global::BTSPLUS.TProtoTailBattery.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTailBattery = true;
        result.tailBattery_ = builderForValue.Build();
        return this;
      }
      public Builder MergeTailBattery(global::BTSPLUS.TProtoTailBattery value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTailBattery &&
            result.tailBattery_ != global::BTSPLUS.TProtoTailBattery.DefaultInstance) {
            result.tailBattery_ = global::BTSPLUS.TProtoTailBattery.CreateBuilder(result.tailBattery_).MergeFrom(value).BuildPartial();
        } else {
          result.tailBattery_ = value;
        }
        result.hasTailBattery = true;
        return this;
      }
      public Builder ClearTailBattery() {
        PrepareBuilder();
        result.hasTailBattery = false;
        result.tailBattery_ = null;
        return this;
      }
      
      public bool HasBMSCommunicationErr {
        get { return result.hasBMSCommunicationErr; }
      }
      public global::google.protobuf.UInt32Value BMSCommunicationErr {
        get { return result.BMSCommunicationErr; }
        set { SetBMSCommunicationErr(value); }
      }
      public Builder SetBMSCommunicationErr(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBMSCommunicationErr = true;
        result.bMSCommunicationErr_ = value;
        return this;
      }
      public Builder SetBMSCommunicationErr(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasBMSCommunicationErr = true;
        result.bMSCommunicationErr_ = builderForValue.Build();
        return this;
      }
      public Builder MergeBMSCommunicationErr(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasBMSCommunicationErr &&
            result.bMSCommunicationErr_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.bMSCommunicationErr_ = global::google.protobuf.UInt32Value.CreateBuilder(result.bMSCommunicationErr_).MergeFrom(value).BuildPartial();
        } else {
          result.bMSCommunicationErr_ = value;
        }
        result.hasBMSCommunicationErr = true;
        return this;
      }
      public Builder ClearBMSCommunicationErr() {
        PrepareBuilder();
        result.hasBMSCommunicationErr = false;
        result.bMSCommunicationErr_ = null;
        return this;
      }
      
      public pbc::IPopsicleList<global::BTSPLUS.TProtoBiasDeviateCond> AdjacentVoltDropList {
        get { return PrepareBuilder().adjacentVoltDrop_; }
      }
      public int AdjacentVoltDropCount {
        get { return result.AdjacentVoltDropCount; }
      }
      public global::BTSPLUS.TProtoBiasDeviateCond GetAdjacentVoltDrop(int index) {
        return result.GetAdjacentVoltDrop(index);
      }
      public Builder SetAdjacentVoltDrop(int index, global::BTSPLUS.TProtoBiasDeviateCond value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.adjacentVoltDrop_[index] = value;
        return this;
      }
      public Builder SetAdjacentVoltDrop(int index, global::BTSPLUS.TProtoBiasDeviateCond.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.adjacentVoltDrop_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddAdjacentVoltDrop(global::BTSPLUS.TProtoBiasDeviateCond value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.adjacentVoltDrop_.Add(value);
        return this;
      }
      public Builder AddAdjacentVoltDrop(global::BTSPLUS.TProtoBiasDeviateCond.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.adjacentVoltDrop_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeAdjacentVoltDrop(scg::IEnumerable<global::BTSPLUS.TProtoBiasDeviateCond> values) {
        PrepareBuilder();
        result.adjacentVoltDrop_.Add(values);
        return this;
      }
      public Builder ClearAdjacentVoltDrop() {
        PrepareBuilder();
        result.adjacentVoltDrop_.Clear();
        return this;
      }
      
      public bool HasVoltLessOnTime {
        get { return result.hasVoltLessOnTime; }
      }
      public global::BTSPLUS.TProtoVoltOnTime VoltLessOnTime {
        get { return result.VoltLessOnTime; }
        set { SetVoltLessOnTime(value); }
      }
      public Builder SetVoltLessOnTime(global::BTSPLUS.TProtoVoltOnTime value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVoltLessOnTime = true;
        result.voltLessOnTime_ = value;
        return this;
      }
      public Builder SetVoltLessOnTime(global::BTSPLUS.TProtoVoltOnTime.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVoltLessOnTime = true;
        result.voltLessOnTime_ = builderForValue.Build();
        return this;
      }
      public Builder MergeVoltLessOnTime(global::BTSPLUS.TProtoVoltOnTime value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVoltLessOnTime &&
            result.voltLessOnTime_ != global::BTSPLUS.TProtoVoltOnTime.DefaultInstance) {
            result.voltLessOnTime_ = global::BTSPLUS.TProtoVoltOnTime.CreateBuilder(result.voltLessOnTime_).MergeFrom(value).BuildPartial();
        } else {
          result.voltLessOnTime_ = value;
        }
        result.hasVoltLessOnTime = true;
        return this;
      }
      public Builder ClearVoltLessOnTime() {
        PrepareBuilder();
        result.hasVoltLessOnTime = false;
        result.voltLessOnTime_ = null;
        return this;
      }
      
      public bool HasVoltGreaterOnTime {
        get { return result.hasVoltGreaterOnTime; }
      }
      public global::BTSPLUS.TProtoVoltOnTime VoltGreaterOnTime {
        get { return result.VoltGreaterOnTime; }
        set { SetVoltGreaterOnTime(value); }
      }
      public Builder SetVoltGreaterOnTime(global::BTSPLUS.TProtoVoltOnTime value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVoltGreaterOnTime = true;
        result.voltGreaterOnTime_ = value;
        return this;
      }
      public Builder SetVoltGreaterOnTime(global::BTSPLUS.TProtoVoltOnTime.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVoltGreaterOnTime = true;
        result.voltGreaterOnTime_ = builderForValue.Build();
        return this;
      }
      public Builder MergeVoltGreaterOnTime(global::BTSPLUS.TProtoVoltOnTime value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVoltGreaterOnTime &&
            result.voltGreaterOnTime_ != global::BTSPLUS.TProtoVoltOnTime.DefaultInstance) {
            result.voltGreaterOnTime_ = global::BTSPLUS.TProtoVoltOnTime.CreateBuilder(result.voltGreaterOnTime_).MergeFrom(value).BuildPartial();
        } else {
          result.voltGreaterOnTime_ = value;
        }
        result.hasVoltGreaterOnTime = true;
        return this;
      }
      public Builder ClearVoltGreaterOnTime() {
        PrepareBuilder();
        result.hasVoltGreaterOnTime = false;
        result.voltGreaterOnTime_ = null;
        return this;
      }
      
      public bool HasVoltDrop {
        get { return result.hasVoltDrop; }
      }
      public global::BTSPLUS.TProtoVoltRiseSpeed VoltDrop {
        get { return result.VoltDrop; }
        set { SetVoltDrop(value); }
      }
      public Builder SetVoltDrop(global::BTSPLUS.TProtoVoltRiseSpeed value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVoltDrop = true;
        result.voltDrop_ = value;
        return this;
      }
      public Builder SetVoltDrop(global::BTSPLUS.TProtoVoltRiseSpeed.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVoltDrop = true;
        result.voltDrop_ = builderForValue.Build();
        return this;
      }
      public Builder MergeVoltDrop(global::BTSPLUS.TProtoVoltRiseSpeed value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVoltDrop &&
            result.voltDrop_ != global::BTSPLUS.TProtoVoltRiseSpeed.DefaultInstance) {
            result.voltDrop_ = global::BTSPLUS.TProtoVoltRiseSpeed.CreateBuilder(result.voltDrop_).MergeFrom(value).BuildPartial();
        } else {
          result.voltDrop_ = value;
        }
        result.hasVoltDrop = true;
        return this;
      }
      public Builder ClearVoltDrop() {
        PrepareBuilder();
        result.hasVoltDrop = false;
        result.voltDrop_ = null;
        return this;
      }
      
      public bool HasCurrSurge {
        get { return result.hasCurrSurge; }
      }
      public global::BTSPLUS.TProtoVoltRiseSpeed CurrSurge {
        get { return result.CurrSurge; }
        set { SetCurrSurge(value); }
      }
      public Builder SetCurrSurge(global::BTSPLUS.TProtoVoltRiseSpeed value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCurrSurge = true;
        result.currSurge_ = value;
        return this;
      }
      public Builder SetCurrSurge(global::BTSPLUS.TProtoVoltRiseSpeed.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCurrSurge = true;
        result.currSurge_ = builderForValue.Build();
        return this;
      }
      public Builder MergeCurrSurge(global::BTSPLUS.TProtoVoltRiseSpeed value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCurrSurge &&
            result.currSurge_ != global::BTSPLUS.TProtoVoltRiseSpeed.DefaultInstance) {
            result.currSurge_ = global::BTSPLUS.TProtoVoltRiseSpeed.CreateBuilder(result.currSurge_).MergeFrom(value).BuildPartial();
        } else {
          result.currSurge_ = value;
        }
        result.hasCurrSurge = true;
        return this;
      }
      public Builder ClearCurrSurge() {
        PrepareBuilder();
        result.hasCurrSurge = false;
        result.currSurge_ = null;
        return this;
      }
      
      public pbc::IPopsicleList<global::BTSPLUS.TProtoVoltRiseSpeed> VoltRiseSpeedList {
        get { return PrepareBuilder().voltRiseSpeed_; }
      }
      public int VoltRiseSpeedCount {
        get { return result.VoltRiseSpeedCount; }
      }
      public global::BTSPLUS.TProtoVoltRiseSpeed GetVoltRiseSpeed(int index) {
        return result.GetVoltRiseSpeed(index);
      }
      public Builder SetVoltRiseSpeed(int index, global::BTSPLUS.TProtoVoltRiseSpeed value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.voltRiseSpeed_[index] = value;
        return this;
      }
      public Builder SetVoltRiseSpeed(int index, global::BTSPLUS.TProtoVoltRiseSpeed.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.voltRiseSpeed_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddVoltRiseSpeed(global::BTSPLUS.TProtoVoltRiseSpeed value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.voltRiseSpeed_.Add(value);
        return this;
      }
      public Builder AddVoltRiseSpeed(global::BTSPLUS.TProtoVoltRiseSpeed.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.voltRiseSpeed_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeVoltRiseSpeed(scg::IEnumerable<global::BTSPLUS.TProtoVoltRiseSpeed> values) {
        PrepareBuilder();
        result.voltRiseSpeed_.Add(values);
        return this;
      }
      public Builder ClearVoltRiseSpeed() {
        PrepareBuilder();
        result.voltRiseSpeed_.Clear();
        return this;
      }
      
      public bool HasVolInspectCond {
        get { return result.hasVolInspectCond; }
      }
      public global::google.protobuf.FloatValue VolInspectCond {
        get { return result.VolInspectCond; }
        set { SetVolInspectCond(value); }
      }
      public Builder SetVolInspectCond(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVolInspectCond = true;
        result.volInspectCond_ = value;
        return this;
      }
      public Builder SetVolInspectCond(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVolInspectCond = true;
        result.volInspectCond_ = builderForValue.Build();
        return this;
      }
      public Builder MergeVolInspectCond(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVolInspectCond &&
            result.volInspectCond_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.volInspectCond_ = global::google.protobuf.FloatValue.CreateBuilder(result.volInspectCond_).MergeFrom(value).BuildPartial();
        } else {
          result.volInspectCond_ = value;
        }
        result.hasVolInspectCond = true;
        return this;
      }
      public Builder ClearVolInspectCond() {
        PrepareBuilder();
        result.hasVolInspectCond = false;
        result.volInspectCond_ = null;
        return this;
      }
      
      public bool HasVoltIntervalDeviation {
        get { return result.hasVoltIntervalDeviation; }
      }
      public global::BTSPLUS.TProtoVoltIntervalDeviation VoltIntervalDeviation {
        get { return result.VoltIntervalDeviation; }
        set { SetVoltIntervalDeviation(value); }
      }
      public Builder SetVoltIntervalDeviation(global::BTSPLUS.TProtoVoltIntervalDeviation value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVoltIntervalDeviation = true;
        result.voltIntervalDeviation_ = value;
        return this;
      }
      public Builder SetVoltIntervalDeviation(global::BTSPLUS.TProtoVoltIntervalDeviation.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVoltIntervalDeviation = true;
        result.voltIntervalDeviation_ = builderForValue.Build();
        return this;
      }
      public Builder MergeVoltIntervalDeviation(global::BTSPLUS.TProtoVoltIntervalDeviation value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVoltIntervalDeviation &&
            result.voltIntervalDeviation_ != global::BTSPLUS.TProtoVoltIntervalDeviation.DefaultInstance) {
            result.voltIntervalDeviation_ = global::BTSPLUS.TProtoVoltIntervalDeviation.CreateBuilder(result.voltIntervalDeviation_).MergeFrom(value).BuildPartial();
        } else {
          result.voltIntervalDeviation_ = value;
        }
        result.hasVoltIntervalDeviation = true;
        return this;
      }
      public Builder ClearVoltIntervalDeviation() {
        PrepareBuilder();
        result.hasVoltIntervalDeviation = false;
        result.voltIntervalDeviation_ = null;
        return this;
      }
      
      public bool HasStepStartVoltDelay {
        get { return result.hasStepStartVoltDelay; }
      }
      public global::google.protobuf.UInt32Value StepStartVoltDelay {
        get { return result.StepStartVoltDelay; }
        set { SetStepStartVoltDelay(value); }
      }
      public Builder SetStepStartVoltDelay(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStepStartVoltDelay = true;
        result.stepStartVoltDelay_ = value;
        return this;
      }
      public Builder SetStepStartVoltDelay(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasStepStartVoltDelay = true;
        result.stepStartVoltDelay_ = builderForValue.Build();
        return this;
      }
      public Builder MergeStepStartVoltDelay(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasStepStartVoltDelay &&
            result.stepStartVoltDelay_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.stepStartVoltDelay_ = global::google.protobuf.UInt32Value.CreateBuilder(result.stepStartVoltDelay_).MergeFrom(value).BuildPartial();
        } else {
          result.stepStartVoltDelay_ = value;
        }
        result.hasStepStartVoltDelay = true;
        return this;
      }
      public Builder ClearStepStartVoltDelay() {
        PrepareBuilder();
        result.hasStepStartVoltDelay = false;
        result.stepStartVoltDelay_ = null;
        return this;
      }
      
      public bool HasStepStartCurrDelay {
        get { return result.hasStepStartCurrDelay; }
      }
      public global::google.protobuf.UInt32Value StepStartCurrDelay {
        get { return result.StepStartCurrDelay; }
        set { SetStepStartCurrDelay(value); }
      }
      public Builder SetStepStartCurrDelay(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStepStartCurrDelay = true;
        result.stepStartCurrDelay_ = value;
        return this;
      }
      public Builder SetStepStartCurrDelay(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasStepStartCurrDelay = true;
        result.stepStartCurrDelay_ = builderForValue.Build();
        return this;
      }
      public Builder MergeStepStartCurrDelay(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasStepStartCurrDelay &&
            result.stepStartCurrDelay_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.stepStartCurrDelay_ = global::google.protobuf.UInt32Value.CreateBuilder(result.stepStartCurrDelay_).MergeFrom(value).BuildPartial();
        } else {
          result.stepStartCurrDelay_ = value;
        }
        result.hasStepStartCurrDelay = true;
        return this;
      }
      public Builder ClearStepStartCurrDelay() {
        PrepareBuilder();
        result.hasStepStartCurrDelay = false;
        result.stepStartCurrDelay_ = null;
        return this;
      }
      
      public bool HasChgDchgTimePrt {
        get { return result.hasChgDchgTimePrt; }
      }
      public global::google.protobuf.UInt32Value ChgDchgTimePrt {
        get { return result.ChgDchgTimePrt; }
        set { SetChgDchgTimePrt(value); }
      }
      public Builder SetChgDchgTimePrt(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasChgDchgTimePrt = true;
        result.chgDchgTimePrt_ = value;
        return this;
      }
      public Builder SetChgDchgTimePrt(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasChgDchgTimePrt = true;
        result.chgDchgTimePrt_ = builderForValue.Build();
        return this;
      }
      public Builder MergeChgDchgTimePrt(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasChgDchgTimePrt &&
            result.chgDchgTimePrt_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.chgDchgTimePrt_ = global::google.protobuf.UInt32Value.CreateBuilder(result.chgDchgTimePrt_).MergeFrom(value).BuildPartial();
        } else {
          result.chgDchgTimePrt_ = value;
        }
        result.hasChgDchgTimePrt = true;
        return this;
      }
      public Builder ClearChgDchgTimePrt() {
        PrepareBuilder();
        result.hasChgDchgTimePrt = false;
        result.chgDchgTimePrt_ = null;
        return this;
      }
      
      public bool HasChgDchgStartVoltRate {
        get { return result.hasChgDchgStartVoltRate; }
      }
      public global::BTSPLUS.TProtoChgDchgStartVoltRate ChgDchgStartVoltRate {
        get { return result.ChgDchgStartVoltRate; }
        set { SetChgDchgStartVoltRate(value); }
      }
      public Builder SetChgDchgStartVoltRate(global::BTSPLUS.TProtoChgDchgStartVoltRate value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasChgDchgStartVoltRate = true;
        result.chgDchgStartVoltRate_ = value;
        return this;
      }
      public Builder SetChgDchgStartVoltRate(global::BTSPLUS.TProtoChgDchgStartVoltRate.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasChgDchgStartVoltRate = true;
        result.chgDchgStartVoltRate_ = builderForValue.Build();
        return this;
      }
      public Builder MergeChgDchgStartVoltRate(global::BTSPLUS.TProtoChgDchgStartVoltRate value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasChgDchgStartVoltRate &&
            result.chgDchgStartVoltRate_ != global::BTSPLUS.TProtoChgDchgStartVoltRate.DefaultInstance) {
            result.chgDchgStartVoltRate_ = global::BTSPLUS.TProtoChgDchgStartVoltRate.CreateBuilder(result.chgDchgStartVoltRate_).MergeFrom(value).BuildPartial();
        } else {
          result.chgDchgStartVoltRate_ = value;
        }
        result.hasChgDchgStartVoltRate = true;
        return this;
      }
      public Builder ClearChgDchgStartVoltRate() {
        PrepareBuilder();
        result.hasChgDchgStartVoltRate = false;
        result.chgDchgStartVoltRate_ = null;
        return this;
      }
      
      public bool HasCycleCCapChange {
        get { return result.hasCycleCCapChange; }
      }
      public global::BTSPLUS.TProtoCycleCap CycleCCapChange {
        get { return result.CycleCCapChange; }
        set { SetCycleCCapChange(value); }
      }
      public Builder SetCycleCCapChange(global::BTSPLUS.TProtoCycleCap value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCycleCCapChange = true;
        result.cycleCCapChange_ = value;
        return this;
      }
      public Builder SetCycleCCapChange(global::BTSPLUS.TProtoCycleCap.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCycleCCapChange = true;
        result.cycleCCapChange_ = builderForValue.Build();
        return this;
      }
      public Builder MergeCycleCCapChange(global::BTSPLUS.TProtoCycleCap value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCycleCCapChange &&
            result.cycleCCapChange_ != global::BTSPLUS.TProtoCycleCap.DefaultInstance) {
            result.cycleCCapChange_ = global::BTSPLUS.TProtoCycleCap.CreateBuilder(result.cycleCCapChange_).MergeFrom(value).BuildPartial();
        } else {
          result.cycleCCapChange_ = value;
        }
        result.hasCycleCCapChange = true;
        return this;
      }
      public Builder ClearCycleCCapChange() {
        PrepareBuilder();
        result.hasCycleCCapChange = false;
        result.cycleCCapChange_ = null;
        return this;
      }
      
      public bool HasCycleDCapChange {
        get { return result.hasCycleDCapChange; }
      }
      public global::BTSPLUS.TProtoCycleCap CycleDCapChange {
        get { return result.CycleDCapChange; }
        set { SetCycleDCapChange(value); }
      }
      public Builder SetCycleDCapChange(global::BTSPLUS.TProtoCycleCap value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCycleDCapChange = true;
        result.cycleDCapChange_ = value;
        return this;
      }
      public Builder SetCycleDCapChange(global::BTSPLUS.TProtoCycleCap.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCycleDCapChange = true;
        result.cycleDCapChange_ = builderForValue.Build();
        return this;
      }
      public Builder MergeCycleDCapChange(global::BTSPLUS.TProtoCycleCap value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCycleDCapChange &&
            result.cycleDCapChange_ != global::BTSPLUS.TProtoCycleCap.DefaultInstance) {
            result.cycleDCapChange_ = global::BTSPLUS.TProtoCycleCap.CreateBuilder(result.cycleDCapChange_).MergeFrom(value).BuildPartial();
        } else {
          result.cycleDCapChange_ = value;
        }
        result.hasCycleDCapChange = true;
        return this;
      }
      public Builder ClearCycleDCapChange() {
        PrepareBuilder();
        result.hasCycleDCapChange = false;
        result.cycleDCapChange_ = null;
        return this;
      }
      
      public bool HasCycleEndCCap {
        get { return result.hasCycleEndCCap; }
      }
      public global::BTSPLUS.TProtoCycleCap CycleEndCCap {
        get { return result.CycleEndCCap; }
        set { SetCycleEndCCap(value); }
      }
      public Builder SetCycleEndCCap(global::BTSPLUS.TProtoCycleCap value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCycleEndCCap = true;
        result.cycleEndCCap_ = value;
        return this;
      }
      public Builder SetCycleEndCCap(global::BTSPLUS.TProtoCycleCap.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCycleEndCCap = true;
        result.cycleEndCCap_ = builderForValue.Build();
        return this;
      }
      public Builder MergeCycleEndCCap(global::BTSPLUS.TProtoCycleCap value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCycleEndCCap &&
            result.cycleEndCCap_ != global::BTSPLUS.TProtoCycleCap.DefaultInstance) {
            result.cycleEndCCap_ = global::BTSPLUS.TProtoCycleCap.CreateBuilder(result.cycleEndCCap_).MergeFrom(value).BuildPartial();
        } else {
          result.cycleEndCCap_ = value;
        }
        result.hasCycleEndCCap = true;
        return this;
      }
      public Builder ClearCycleEndCCap() {
        PrepareBuilder();
        result.hasCycleEndCCap = false;
        result.cycleEndCCap_ = null;
        return this;
      }
      
      public bool HasCycleCapStatisticsEnable {
        get { return result.hasCycleCapStatisticsEnable; }
      }
      public global::google.protobuf.UInt32Value CycleCapStatisticsEnable {
        get { return result.CycleCapStatisticsEnable; }
        set { SetCycleCapStatisticsEnable(value); }
      }
      public Builder SetCycleCapStatisticsEnable(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCycleCapStatisticsEnable = true;
        result.cycleCapStatisticsEnable_ = value;
        return this;
      }
      public Builder SetCycleCapStatisticsEnable(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCycleCapStatisticsEnable = true;
        result.cycleCapStatisticsEnable_ = builderForValue.Build();
        return this;
      }
      public Builder MergeCycleCapStatisticsEnable(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCycleCapStatisticsEnable &&
            result.cycleCapStatisticsEnable_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.cycleCapStatisticsEnable_ = global::google.protobuf.UInt32Value.CreateBuilder(result.cycleCapStatisticsEnable_).MergeFrom(value).BuildPartial();
        } else {
          result.cycleCapStatisticsEnable_ = value;
        }
        result.hasCycleCapStatisticsEnable = true;
        return this;
      }
      public Builder ClearCycleCapStatisticsEnable() {
        PrepareBuilder();
        result.hasCycleCapStatisticsEnable = false;
        result.cycleCapStatisticsEnable_ = null;
        return this;
      }
      
      public bool HasCapStatisticsEnable {
        get { return result.hasCapStatisticsEnable; }
      }
      public global::google.protobuf.UInt32Value CapStatisticsEnable {
        get { return result.CapStatisticsEnable; }
        set { SetCapStatisticsEnable(value); }
      }
      public Builder SetCapStatisticsEnable(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCapStatisticsEnable = true;
        result.capStatisticsEnable_ = value;
        return this;
      }
      public Builder SetCapStatisticsEnable(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCapStatisticsEnable = true;
        result.capStatisticsEnable_ = builderForValue.Build();
        return this;
      }
      public Builder MergeCapStatisticsEnable(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCapStatisticsEnable &&
            result.capStatisticsEnable_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.capStatisticsEnable_ = global::google.protobuf.UInt32Value.CreateBuilder(result.capStatisticsEnable_).MergeFrom(value).BuildPartial();
        } else {
          result.capStatisticsEnable_ = value;
        }
        result.hasCapStatisticsEnable = true;
        return this;
      }
      public Builder ClearCapStatisticsEnable() {
        PrepareBuilder();
        result.hasCapStatisticsEnable = false;
        result.capStatisticsEnable_ = null;
        return this;
      }
      
      public bool HasRemark {
        get { return result.hasRemark; }
      }
      public global::google.protobuf.StringValue Remark {
        get { return result.Remark; }
        set { SetRemark(value); }
      }
      public Builder SetRemark(global::google.protobuf.StringValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRemark = true;
        result.remark_ = value;
        return this;
      }
      public Builder SetRemark(global::google.protobuf.StringValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasRemark = true;
        result.remark_ = builderForValue.Build();
        return this;
      }
      public Builder MergeRemark(global::google.protobuf.StringValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasRemark &&
            result.remark_ != global::google.protobuf.StringValue.DefaultInstance) {
            result.remark_ = global::google.protobuf.StringValue.CreateBuilder(result.remark_).MergeFrom(value).BuildPartial();
        } else {
          result.remark_ = value;
        }
        result.hasRemark = true;
        return this;
      }
      public Builder ClearRemark() {
        PrepareBuilder();
        result.hasRemark = false;
        result.remark_ = null;
        return this;
      }
      
    }
  }
  
}

#endregion Designer generated code
