/*
 * Turns move and resumed-history commands into events queued for the parent, works out which
 * optional server features may be used, and looks up devices and channels in the client's shared
 * collections. The four event senders each build a NetEvent subclass from the command and add it
 * to _listMsgToParent under _lockMsgToParent. They log any failure and don't rethrow it. The
 * feature gates compare SvrVersion with fixed version constants and compare the build date that
 * SvrData parses from SvrVerStr with a fixed cut-off. Some gates let newer versions skip the date
 * test, others treat the version only as a minimum, and three test the date alone. The lookups
 * read _dicDev, _dicChls, _dicChlInDev and _dicChlReal, all keyed by ValueValidate.MakeDevUid of
 * device type and ID, along with _listChl and the combination maps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using SysVersion = Common.Version.ServerVersion;

namespace Network
{
    public partial class Client : OnLineEx, IClient
    {
        #region 命令转发消息

        /// <summary>
        /// 通道转移成功
        /// </summary>
        /// <param name="cmd"></param>
        private void SendEventMove(CmdMovePlus cmd)
        {
            // Every failure while building or queuing the event is caught here, so SendEventMove
            // never throws to its caller. When that happens the event is not delivered.
            try
            {
                // Builds a MoveSuccess event with the source and target channel IDs and the XML
                // payload, then queues it for the parent.
                NetEventMove netEvent = new NetEventMove();
                // Client and SvrIP are copied onto the event, so it carries the client and server
                // address that produced it.
                netEvent.Client = this;
                netEvent.SvrIP = this.SvrIP;
                // The source channel's four identity parts (type, device, unit and channel) go
                // into the MoveFrom properties, in the same order as the target's go into the
                // plain ones below.
                netEvent.MoveFromDevTypee = cmd.MoveFromChl.DevType;
                netEvent.MoveFromDevID = cmd.MoveFromChl.DevID;
                netEvent.MoveFromUnitID = cmd.MoveFromChl.UnitID;
                netEvent.MoveFromChlID = cmd.MoveFromChl.ChlID;

                // The event's own identity fields name the destination channel. Code that reads an
                // event by DevID, UnitID and ChlID therefore gets the channel the test moved to,
                // not the one it left.
                netEvent.DevTypee = cmd.MoveToChl.DevType;                
                netEvent.DevID = cmd.MoveToChl.DevID;
                netEvent.UnitID = cmd.MoveToChl.UnitID;
                netEvent.ChlID = cmd.MoveToChl.ChlID;
                // Both SendEventMove overloads set MoveSuccess. They produce events of the same
                // type and shape and differ only in which command class they read.
                netEvent.MsgType = NetEvent.type.MoveSuccess;
                // The command's XML text is passed unchanged in Msg1. Move events leave Msg2
                // unset, unlike the history-continue events further down.
                netEvent.Msg1 = cmd.XmlInfo;
                // The parent reads this queue from another thread, so adding to it must hold
                // _lockMsgToParent.
                lock (this._lockMsgToParent)
                {
                    // The event is fully filled in before Add, so a reader holding the same lock
                    // never sees a half-built event. Only the Add itself sits inside the lock.
                    this._listMsgToParent.Add(netEvent);
                }
            }
            catch (System.ObjectDisposedException ex)
            {
                // A disposed object met while building or queuing goes only to the debug log, and
                // the event is dropped.
                this.LogDebug(ex.ToString());
            }
            catch (System.Exception ex)
            {
                // Any other exception is written to the error log with its full text. The event is
                // dropped and nothing is rethrown.
                LogFile.LogErr(string.Format("SendEventMove:{0}c", ex.ToString()));
            }
        }

        /// <summary>
        /// 通道转移成功
        /// </summary>
        /// <param name="cmd"></param>
        private void SendEventMove(CmdUpgradeMovePlus cmd)
        {
            // Same steps as the CmdMovePlus overload, reading MoveFromChl, MoveToChl and XmlInfo
            // from a CmdUpgradeMovePlus instead.
            try
            {
                NetEventMove netEvent = new NetEventMove();
                netEvent.Client = this;
                netEvent.SvrIP = this.SvrIP;
                netEvent.MoveFromDevTypee = cmd.MoveFromChl.DevType;
                netEvent.MoveFromDevID = cmd.MoveFromChl.DevID;
                netEvent.MoveFromUnitID = cmd.MoveFromChl.UnitID;
                netEvent.MoveFromChlID = cmd.MoveFromChl.ChlID;
                                
                // The destination channel fills the event's main identity fields, exactly as in
                // the other overload.
                netEvent.DevTypee = cmd.MoveToChl.DevType;
                netEvent.DevID = cmd.MoveToChl.DevID;
                netEvent.UnitID = cmd.MoveToChl.UnitID;
                netEvent.ChlID = cmd.MoveToChl.ChlID;
                // This is the same MoveSuccess type as the other overload, so the event itself
                // gives no sign of which command class raised it.
                netEvent.MsgType = NetEvent.type.MoveSuccess;
                netEvent.Msg1 = cmd.XmlInfo;
                // Every event sender in this file locks the same _lockMsgToParent object before
                // adding to _listMsgToParent.
                lock (this._lockMsgToParent)
                {
                    this._listMsgToParent.Add(netEvent);
                }
            }
            catch (System.ObjectDisposedException ex)
            {
                // Disposal is handled as in the other overload: a debug log entry, and the event
                // is lost.
                this.LogDebug(ex.ToString());
            }
            catch (System.Exception ex)
            {
                // Both overloads log under the SendEventMove prefix, so only the exception text in
                // the message tells them apart.
                LogFile.LogErr(string.Format("SendEventMove:{0}c", ex.ToString()));
            }
        }

        /// <summary>
        /// 历史记录继续成功
        /// </summary>
        /// <param name="cmd"></param>
        private void SendEventHisConginue(CmdHisContinue83 cmd)
        {
            // The whole build-and-queue step sits in this try. A command whose ChlHis or Chl is
            // missing therefore ends up in the logs instead of reaching the caller.
            try
            {
                // A resumed history records the old channel and test as the "move from" side and
                // the current channel as the target. BackupTask goes in Msg2.
                NetEventHisContinue netEvent = new NetEventHisContinue();
                // The event is tagged with this client and its server address, as the move events
                // are.
                netEvent.Client = this;
                netEvent.SvrIP = this.SvrIP;
                netEvent.MoveFromDevTypee = cmd.ChlHis.DevType;
                netEvent.MoveFromDevID = cmd.ChlHis.DevID;
                netEvent.MoveFromUnitID = cmd.ChlHis.UnitID;
                netEvent.MoveFromChlID = cmd.ChlHis.ChlID;
                // HisTestID is read from the history channel object here. The CmdHisContinue
                // overload reads it from a separate HisContinueTestID field on the command.
                netEvent.HisTestID = cmd.ChlHis.TestID;
                // The current channel fills the event's main identity fields, including UnitID,
                // which the CmdHisContinue overload does not set.
                netEvent.DevTypee = cmd.Chl.DevType;
                netEvent.DevID = cmd.Chl.DevID;
                netEvent.UnitID = cmd.Chl.UnitID;
                netEvent.ChlID = cmd.Chl.ChlID;
                // Both history overloads use HisContinueSuccess as the event type.
                netEvent.MsgType = NetEvent.type.HisContinueSuccess;
                netEvent.Msg1 = cmd.XmlInfo;
                // Msg2 holds BackupTask next to the XML in Msg1. The move events carry nothing in
                // Msg2.
                netEvent.Msg2 = cmd.BackupTask;
                // The event is queued under the same lock as every other event sent to the parent.
                lock (this._lockMsgToParent)
                {
                    this._listMsgToParent.Add(netEvent);
                }
            }
            catch (System.ObjectDisposedException ex)
            {
                // A disposal is only debug-logged, and the event is dropped.
                this.LogDebug(ex.ToString());
            }
            catch (System.Exception ex)
            {
                // Other failures are error-logged under the SendEventHisConginue prefix, which the
                // other overload shares.
                LogFile.LogErr(string.Format("SendEventHisConginue:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Builds the same HisContinueSuccess event from a CmdHisContinue. This command gives its
        /// target channel as flat DevType, DevID and ChlID fields instead of a channel object.
        /// </summary>
        private void SendEventHisConginue(CmdHisContinue cmd)
        {
            try
            {
                NetEventHisContinue netEvent = new NetEventHisContinue();
                netEvent.Client = this;
                netEvent.SvrIP = this.SvrIP;
                // The history source channel comes from HisContinueChl, while its test ID comes
                // from a separate field on the command.
                netEvent.MoveFromDevTypee = cmd.HisContinueChl.DevType;
                netEvent.MoveFromDevID = cmd.HisContinueChl.DevID;
                netEvent.MoveFromUnitID = cmd.HisContinueChl.UnitID;
                netEvent.MoveFromChlID = cmd.HisContinueChl.ChlID;
                netEvent.HisTestID = cmd.HisContinueTestID;
                // This overload has no unit number, so UnitID stays at its default, and the
                // channel ID is narrowed to int.
                netEvent.DevType = cmd.DevType;
                netEvent.DevID = cmd.DevID;
                netEvent.ChlID = (int)cmd.ChlID;
                // Same event type as the CmdHisContinue83 overload, so consumers handle both the
                // same way.
                netEvent.MsgType = NetEvent.type.HisContinueSuccess;
                netEvent.Msg1 = cmd.XmlInfo;
                // Msg1 and Msg2 carry XmlInfo and BackupTask, matching the other overload.
                netEvent.Msg2 = cmd.BackupTask;
                lock (this._lockMsgToParent)
                {
                    // Queued under the shared _lockMsgToParent, like the other three senders.
                    this._listMsgToParent.Add(netEvent);
                }
            }
            catch (System.ObjectDisposedException ex)
            {
                this.LogDebug(ex.ToString());
            }
            catch (System.Exception ex)
            {
                // Logged under the same prefix as the CmdHisContinue83 overload.
                LogFile.LogErr(string.Format("SendEventHisConginue:{0}", ex.ToString()));
            }
        }
        #endregion
                
        /// <summary>
        /// 是否允许多路启动
        /// </summary>
        public bool AllowParalAlll
        {
            // This is one of three gates in this file that never look at SvrVersion; the others
            // are AllowZwjFunc and AllowNotSaveZwjLog. The build date parsed by SvrData is the
            // only thing that decides.
            get
            {
                try
                {
                    // Every gate here subtracts the cut-off from the build date. TotalDays >= 0
                    // means the build is on or after the cut-off: a build on the cut-off day gives
                    // 0.0 and passes, and one a day earlier gives -1.0 and fails.
                    DateTime dtAllow = new DateTime(2022, 11, 17);
                    // This feature is gated only by build date, whatever the server version is. A
                    // date that can't be parsed gives MinValue, so the result is false.
                    if ((this.SvrData - dtAllow).TotalDays >= 0.0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (System.Exception)
                {
                    // Reached when the parsed year, month and day don't form a real date and
                    // SvrData's constructor throws. The feature then reads as unavailable.
                    return false;
                }
            }
        }
        /// <summary>
        /// 是否允许要求调用 82 启动确认
        /// </summary>
        public bool AllowStartConfirm82
        {
            // The version is tested before the try. A server newer than Ver_2_0_728 therefore
            // never has SvrVerStr parsed, and needs no bracketed date in it at all.
            get
            {
                // Any version above 2.0.728 is allowed outright. Older versions fall back to the
                // build-date check.
                if(this.SvrVersion > SysVersion.Ver_2_0_728)
                {
                    return true;
                }
                try
                {
                    // The strict greater-than above sends Ver_2_0_728 itself down this path, so
                    // that exact version needs a build on or after this cut-off.
                    DateTime dtAllow = new DateTime(2020, 1, 1);
                    if ((this.SvrData - dtAllow).TotalDays >= 0.0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (System.Exception)
                {
                    // A build date that throws when constructed makes the gate false, and the
                    // exception doesn't reach the caller.
                    return false;
                }
            }
        }

        /// <summary>
        /// SetMapEx命令
        /// </summary>
        public bool AllowMapEx
        {
            // Same two-step gate as AllowStartConfirm82 but with an earlier cut-off. A version
            // above Ver_2_0_728 passes at once; anything else must show a build date at or after
            // the cut-off.
            get
            {
                if(this.SvrVersion > SysVersion.Ver_2_0_728)
                {
                    return true;
                }
                try
                {
                    // A server whose SvrVerStr has no bracketed date gets MinValue from SvrData,
                    // which is far before this cut-off. For such a server only the version bypass
                    // above can enable the feature.
                    DateTime dtAllow = new DateTime(2018, 4, 8);
                    if ((this.SvrData - dtAllow).TotalDays >= 0.0)    
                    {
                        return true;
                    }
                    return false;
                }
                catch (System.Exception)
                {
                    // Constructor failures inside SvrData end here as false.
                    return false;
                }
            }
        }

        /// <summary>
        /// 是否允许刷新df
        /// </summary>
        private bool AllowFlushDf
        {
            // Private, so only Client itself reads it. Its shape matches AllowMapEx with a
            // different cut-off.
            get
            {
                if(this.SvrVersion > SysVersion.Ver_2_0_728)
                {
                    return true;
                }

                try
                {
                    // Reached for any version not above Ver_2_0_728, including that version
                    // itself.
                    DateTime dtAllow = new DateTime(2018, 9, 18);
                    if ((this.SvrData - dtAllow).TotalDays >= 0.0)    //2018/09/18
                    {
                        return true;
                    }
                    return false;
                }
                catch (System.Exception)
                {
                    // An exception while building the date gives false.
                    return false;
                }
            }
        }

        /// <summary>
        /// 是否存在启动确认
        /// </summary>
        private bool HasConfirm
        {
            // Private gate with the same bypass for versions above Ver_2_0_728. At or below that
            // version, the build date decides.
            get
            {
                if(this.SvrVersion > SysVersion.Ver_2_0_728)
                {
                    return true;
                }

                try
                {
                    // With SvrVerStr empty, SvrData returns MinValue and the difference is hugely
                    // negative. HasConfirm is then false unless the version bypass already
                    // applied.
                    DateTime dtAllow = new DateTime(2018, 11, 5);
                    if ((this.SvrData - dtAllow).TotalDays >= 0.0)    //2018/11/05
                    {
                        return true;
                    }
                    return false;
                }
                catch (System.Exception)
                {
                    // Date construction failures give false.
                    return false;
                }
            }
        }
        
        /// <summary>
        /// 是否允许启动工步自动循环
        /// </summary>
        public bool AllowCycleStart
        {
            // Same pattern again: versions above Ver_2_0_728 skip the date test, and the rest need
            // a build on or after the cut-off.
            get
            {
                if(this.SvrVersion > SysVersion.Ver_2_0_728)
                {
                    return true;
                }
                try
                {
                    // Ver_2_0_728 and older servers need a build date on or after this cut-off.
                    DateTime dtAllow = new DateTime(2019, 10, 24);
                    if ((this.SvrData - dtAllow).TotalDays >= 0.0)    //2019/10/24
                    {
                        return true;
                    }
                    return false;
                }
                catch (System.Exception)
                {
                    // Returns false if SvrData throws.
                    return false;
                }
            }
        }  

        /// <summary>
        /// 是否允许下载nentform.dat
        /// </summary>
        public bool AllowDownloadNdc
        {
            // Here the version both sets a floor and picks the cut-off. Unlike the bypass gates,
            // even the newest version still needs a parseable build date.
            get
            {
                try
                {
                    // Version 2.0.728 needs a build from 2020-03-31 onward, while newer versions
                    // need only 2020-01-09. Older versions are never allowed.
                    if(this.SvrVersion < SysVersion.Ver_2_0_728)
                    {
                        // Returned without reading SvrData, so older servers are refused whatever
                        // their build date.
                        return false;
                    }
                    else if(this.SvrVersion == SysVersion.Ver_2_0_728)
                    {
                        // The exact Ver_2_0_728 build gets the later of the two cut-offs in this
                        // getter.
                        DateTime dtAllow = new DateTime(2020, 3, 31);
                        if ((this.SvrData - dtAllow).TotalDays >= 0.0)
                        {
                            return true;
                        }
                        return false;
                    }
                    else
                    {
                        // Any version above Ver_2_0_728 gets this earlier cut-off. Without a
                        // bracketed date it still fails, because SvrData gives MinValue.
                        DateTime dtAllow = new DateTime(2020, 1, 9);
                        if ((this.SvrData - dtAllow).TotalDays >= 0.0)
                        {
                            return true;
                        }
                        return false;
                    }                    
                }
                catch (System.Exception)
                {
                    // Any exception from the date parse or the version comparisons gives false,
                    // because both sit inside this try.
                    return false;
                }
            }
        }

        /// <summary>
        /// 是否允许smbus一分为二设备升级
        /// </summary>
        public bool AllowUpgradeSmbus
        {
            get
            {
                // The version is a minimum here, not a bypass. Even the newest server must also
                // report a build on or after the cut-off, and one whose SvrVerStr lacks a
                // bracketed date is refused.
                try
                {
                    // Versions below 2.0.728 are never allowed. At or above it, the build date
                    // decides.
                    if(this.SvrVersion < SysVersion.Ver_2_0_728)
                    {
                        return false;
                    }                    
                    // Ver_2_0_728 and every later version share this single cut-off.
                    DateTime dtAllow = new DateTime(2020, 5, 20);
                    if ((this.SvrData - dtAllow).TotalDays >= 0.0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (System.Exception)
                {
                    // Failures in the version comparison or the date parse both end here as false.
                    return false;
                }
            }
        }

        /// <summary>
        /// 是否允许升级时停止运行
        /// </summary>
        public bool AllowUpgradeBmsDataBin
        {
            // Minimum-version gate shaped like AllowUpgradeSmbus, with a later cut-off.
            get
            {
                try
                {
                    // The comparison is a strict less-than, so Ver_2_0_728 goes on to the date
                    // test.
                    if(this.SvrVersion<SysVersion.Ver_2_0_728)
                    {
                        return false;
                    }                    
                    // From Ver_2_0_728 upward, only builds on or after this cut-off qualify.
                    DateTime dtAllow = new DateTime(2021, 2, 1);
                    if ((this.SvrData - dtAllow).TotalDays >= 0.0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (System.Exception)
                {
                    // An exception gives false.
                    return false;
                }
            }
        }

        /// <summary>
        /// 是否允许 挖位
        /// </summary>
        public bool AllowUpgradeBmsCommTimeAdjacentInterval
        {
            // Same minimum-version-plus-date shape as the two gates above; only the cut-off
            // differs.
            get
            {
                try
                {
                    if(this.SvrVersion < SysVersion.Ver_2_0_728)
                    {
                        return false;
                    }                    
                    // Every version that passed the floor shares this cut-off.
                    DateTime dtAllow = new DateTime(2021, 6, 17);
                    if ((this.SvrData - dtAllow).TotalDays >= 0.0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (System.Exception)
                {
                    // An exception gives false.
                    return false;
                }
            }
        }

        /// <summary>
        /// 是否允许使用256个自定义过程量
        /// </summary>
        public bool Allow256Zwj
        {
            // The floor here is Ver_4_0_pre, not Ver_2_0_728. A server that fails the version test
            // is refused without SvrVerStr being parsed.
            get
            {
                try
                {
                    // This feature needs at least version 4.0 pre, plus the date check.
                    if(this.SvrVersion < SysVersion.Ver_4_0_pre)
                    {
                        return false;
                    }
                    // Ver_4_0_pre and anything ordered above it must still have a build on or
                    // after this cut-off.
                    DateTime dtAllow = new DateTime(2020, 10, 07);
                    if ((this.SvrData - dtAllow).TotalDays >= 0.0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (System.Exception)
                {
                    // An exception gives false.
                    return false;
                }
            }
        }

        /// <summary>
        /// 是否允许下载定量记录
        /// </summary>
        public bool AllowDfUpload
        {
            // Same Ver_4_0_pre floor as Allow256Zwj, with its own cut-off.
            get
            {
                try
                {
                    if(this.SvrVersion < SysVersion.Ver_4_0_pre)
                    {
                        return false;
                    }
                    // Checked for every version that passed the Ver_4_0_pre floor.
                    DateTime dtAllow = new DateTime(2020, 10, 26);
                    if ((this.SvrData - dtAllow).TotalDays >= 0.0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (System.Exception)
                {
                    // An exception gives false.
                    return false;
                }
            }
        }

        /// <summary>
        /// 是否允许自定义过程量函数
        /// </summary>
        public bool AllowZwjFunc
        {
            // A date-only gate: with no version test, a server of any version with a new enough
            // build date qualifies.
            get
            {
                try
                {
                    DateTime dtAllow = new DateTime(2020, 11, 18);
                    if ((this.SvrData - dtAllow).TotalDays >= 0.0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (System.Exception)
                {
                    // An exception gives false.
                    return false;
                }
            }
        }

        /// <summary>
        /// 是否允许不保存自定义过程量明细至操作记录
        /// </summary>
        public bool AllowNotSaveZwjLog
        {
            // Also date-only, and it needs a later build than AllowZwjFunc. So a server passing
            // this gate also passes that one.
            get
            {
                try
                {
                    DateTime dtAllow = new DateTime(2020, 12, 11);
                    if ((this.SvrData - dtAllow).TotalDays >= 0.0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (System.Exception)
                {
                    // An exception gives false.
                    return false;
                }
            }
        }

        /// <summary>
        /// 是否允许使用负量程
        /// </summary>
        public bool AllowNegativeRange
        {
            // Three version branches, each tested before any date is read, so SvrData is parsed
            // only for the two exact versions named below.
            get
            {
                try
                {
                    // Versions above 4.0 pre are always allowed. Version 4.0 pre and version
                    // 2.0.728 each have their own cut-off date. Any other version is refused.
                    if(this.SvrVersion > SysVersion.Ver_4_0_pre)
                    {
                        return true;
                    }
                    else if(this.SvrVersion == SysVersion.Ver_4_0_pre)
                    {
                        // Worked case: a Ver_4_0_pre server whose build date equals this cut-off
                        // gives TotalDays 0.0, so the result is true.
                        DateTime dtAllow = new DateTime(2020, 6, 9);
                        if ((this.SvrData - dtAllow).TotalDays >= 0.0)
                        {
                            return true;
                        }
                        return false;
                    }
                    else if(this.SvrVersion == SysVersion.Ver_2_0_728)
                    {
                        // Ver_2_0_728 has its own cut-off, later than the one for Ver_4_0_pre.
                        DateTime dtAllow = new DateTime(2020, 6, 15);
                        if ((this.SvrData - dtAllow).TotalDays >= 0.0)
                        {
                            return true;
                        }
                        return false;
                    }
                    // Reached by any version that is neither above Ver_4_0_pre nor equal to one of
                    // the two named versions. SvrData isn't read on this path, so the build date
                    // doesn't matter.
                    return false;
                }
                catch (System.Exception)
                {
                    // An exception gives false.
                    return false;
                }
            }
        }
        /// <summary>
        /// 是否允许CanFD
        /// </summary>
        public bool AllowCanFD
        {
            // Ver_2_0_728 floor plus a build-date cut-off. A server below the floor never has its
            // date parsed.
            get
            {
                try
                {
                    if(this.SvrVersion < SysVersion.Ver_2_0_728)
                    {
                        return false;
                    }
                    // Every version at or above Ver_2_0_728 shares this cut-off.
                    DateTime dtAllow = new DateTime(2022, 03, 03);
                    if ((this.SvrData - dtAllow).TotalDays >= 0.0)
                    {
                        return true;
                    }
                    return false;
                }
                catch(Exception)
                {
                    // An exception gives false.
                    return false;
                }
            }
        }
        /// <summary>
        /// 服务器版本的日期
        /// </summary>
        private DateTime SvrData
        {
            // Parses the build date from the parenthesised part of SvrVerStr, which must be split
            // by dots as year.month.day, for example "x(2021.4.16)". An empty string, a missing
            // bracket, a bracket at index 0, a ")" before the "(", a part count other than three,
            // or a non-numeric part gives DateTime.MinValue. That value sorts before every cut-off
            // date, so each feature gated on it reads as unsupported.
            get
            {
                // Nothing is cached. Each gate read runs this parse again, so a change to
                // SvrVerStr takes effect on the very next read.
                if (string.IsNullOrWhiteSpace(this.SvrVerStr))
                {
                    return DateTime.MinValue;
                }
                // IndexOf finds the first of each bracket. With several pairs, only the text
                // between the first "(" and the first ")" is used.
                int nPre = this.SvrVerStr.IndexOf('(');
                int nSuf = this.SvrVerStr.IndexOf(')');
                if (nPre <= 0 || nSuf <= 0 || nPre >= nSuf)
                {
                    return DateTime.MinValue;
                }
                // Worked example: "v(1.2.3)" has "(" at 1 and ")" at 7, so the substring starts at
                // 2 with length 7 - 1 - 1 = 5. That gives "1.2.3", which splits into three parts.
                string[] sArray = this.SvrVerStr.Substring(nPre + 1, nSuf - nPre - 1).Split('.');
                // Split keeps empty parts, so "v(1..3)" still yields three parts and then fails on
                // the empty middle part in TryParse.
                if (sArray.Count() != 3)
                {
                    return DateTime.MinValue;
                }
                int nYear = 0;
                // int.TryParse with default styles allows surrounding spaces and a sign. So " 1"
                // parses, and "-1" passes here only to throw in the constructor below.
                if (!int.TryParse(sArray[0], out nYear))
                {
                    return DateTime.MinValue;
                }
                int nMonth = 0;
                // The month is only checked for being an integer here; its 1 to 12 range is left
                // to the DateTime constructor.
                if (!int.TryParse(sArray[1], out nMonth))
                {
                    return DateTime.MinValue;
                }
                int nDay = 0;
                // The same holds for the day, whose valid range the constructor checks against the
                // month and year.
                if (!int.TryParse(sArray[2], out nDay))
                {
                    return DateTime.MinValue;
                }
                // Out-of-range numbers such as month 13 pass TryParse but make this constructor
                // throw. The feature getters catch that and return false.
                return new DateTime(nYear, nMonth, nDay);

            }
        }

        /// <summary>
        /// 是否允许PRT+
        /// </summary>
        public bool AllowGlobalPrtPlus
        {
            // Ver_4_0_pre floor plus a build-date cut-off, like AllowDfUpload.
            get
            {
                try
                {
                    if(this.SvrVersion < SysVersion.Ver_4_0_pre)
                    {
                        return false;
                    }
                    // Any version from Ver_4_0_pre upward must be built on or after this cut-off.
                    DateTime dtAllow = new DateTime(2021, 1, 20);
                    if ((this.SvrData - dtAllow).TotalDays >= 0.0)
                    {
                        return true;
                    }
                    return false;
                }
                catch(Exception)
                {
                    // An exception gives false.
                    return false;
                }
            }
        }

        /// <summary>
        /// Needs at least Ver_2_0_728 and a build date on or after the cut-off below. A server that
        /// fails the version test never has its date parsed.
        /// </summary>
        public bool AllowGetLastDfTime
        {
            get
            {
                try
                {
                    if(this.SvrVersion < SysVersion.Ver_2_0_728)
                    {
                        return false;
                    }
                    // Every version that passed the floor shares this cut-off.
                    DateTime dtAllow = new DateTime(2021, 1, 26);
                    if ((this.SvrData - dtAllow).TotalDays >= 0.0)
                    {
                        return true;
                    }
                    return false;
                }
                catch(Exception)
                {
                    // An exception gives false.
                    return false;
                }
            }
        }

        /// <summary>
        /// The same two conditions as AllowGetLastDfTime, with a later cut-off.
        /// </summary>
        public bool AllowFreeData
        {
            get
            {
                try
                {
                    if(this.SvrVersion < SysVersion.Ver_2_0_728)
                    {
                        return false;
                    }
                    // Checked for Ver_2_0_728 and later.
                    DateTime dtAllow = new DateTime(2021, 4, 16);
                    if ((this.SvrData - dtAllow).TotalDays >= 0.0)
                    {
                        return true;
                    }
                    return false;
                }
                catch(Exception)
                {
                    // An exception gives false.
                    return false;
                }
            }
        }

        /// <summary>
        /// This uses the same gate as the properties, at least version 2.0.728 with a build from
        /// 2021-11-23 onward, but it is exposed as an override method.
        /// </summary>
        public override bool AllowSimRealUnit()
        {
            // Because this is an override, calls made through a base-class reference also reach
            // this gate.
            try
            {
                if(this.SvrVersion < SysVersion.Ver_2_0_728)
                {
                    return false;
                }
                // Versions from Ver_2_0_728 upward must still be built on or after this cut-off.
                DateTime dtAllow = new DateTime(2021, 11, 23);
                if ((this.SvrData - dtAllow).TotalDays >= 0.0)
                {
                    return true;
                }
                return false;
            }
            catch(Exception)
            {
                // An exception gives false.
                return false;
            }
        }

        /// <summary>
        /// 是否支持备机掉电数据
        /// </summary>
        public bool AllowBackup
        {
            // Ver_2_0_728 floor, then a build-date cut-off.
            get
            {
                try
                {
                    if(this.SvrVersion < SysVersion.Ver_2_0_728)
                    {
                        return false;
                    }
                    // Shared by every version that passed the floor.
                    DateTime dtAllow = new DateTime(2021, 12, 24);
                    if ((this.SvrData - dtAllow).TotalDays >= 0.0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (System.Exception)
                {
                    // An exception gives false.
                    return false;
                }
            }
        }

        /// <summary>
        /// 是否支持高度规
        /// </summary>
        public bool AllowHeightGuage
        {
            // Same floor-plus-date shape, with its own cut-off.
            get
            {
                try
                {
                    if(this.SvrVersion < SysVersion.Ver_2_0_728)
                    {
                        return false;
                    }
                    // Every version from Ver_2_0_728 upward is measured against this cut-off.
                    DateTime dtAllow = new DateTime(2022, 01, 11);
                    if ((this.SvrData - dtAllow).TotalDays >= 0.0)
                    {
                        return true;
                    }
                    return false;
                }
                catch(Exception)
                {
                    // An exception gives false.
                    return false;
                }
            }
        }

        /// <summary>
        /// 是否允许2000V模块
        /// </summary>
        public bool AllowDBC2000
        {
            // Ver_2_0_728 floor plus a build-date cut-off.
            get
            {
                try
                {
                    if(this.SvrVersion < SysVersion.Ver_2_0_728)
                    {
                        return false;
                    }
                    // Any qualifying version must also be built on or after this cut-off.
                    DateTime dtAllow = new DateTime(2022, 08, 26);
                    if ((this.SvrData - dtAllow).TotalDays >= 0.0)
                    {
                        return true;
                    }
                    return false;
                }
                catch(Exception)
                {
                    // An exception gives false.
                    return false;
                }
            }
        }

        /// <summary>
        /// 是否允许0V试验的模式对应曲线
        /// </summary>
        public bool AllowTempModeMap
        {
            // Same floor-plus-date shape as the gates above.
            get
            {
                try
                {
                    if(this.SvrVersion < SysVersion.Ver_2_0_728)
                    {
                        return false;
                    }
                    // Shared cut-off for Ver_2_0_728 and later.
                    DateTime dtAllow = new DateTime(2022, 12, 27);
                    if ((this.SvrData - dtAllow).TotalDays >= 0.0)
                    {
                        return true;
                    }
                    return false;
                }
                catch(Exception)
                {
                    // An exception gives false.
                    return false;
                }
            }
        }

        /// <summary>
        /// 是否允许电池循环多储设置历史记录起点
        /// </summary>
        private bool AllowHisContinueCustom
        {
            // Private, so only Client reads it. It needs the Ver_2_0_728 floor and a build on or
            // after the cut-off.
            get
            {
                try
                {
                    if(this.SvrVersion < SysVersion.Ver_2_0_728)
                    {
                        return false;
                    }
                    // Checked for every version that passed the floor.
                    DateTime dtAllow = new DateTime(2023, 10, 13);
                    if ((this.SvrData - dtAllow).TotalDays >= 0.0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception)
                {
                    // An exception gives false.
                    return false;
                }
            }
        }

        /// <summary>
        /// 是否支持moc口hash
        /// </summary>
        public bool AllowAdapter
        {
            // Ver_2_0_728 floor plus a build-date cut-off.
            get
            {
                try
                {
                    if(this.SvrVersion < SysVersion.Ver_2_0_728)
                    {
                        return false;
                    }
                    // Every version from the floor upward shares this cut-off.
                    DateTime dtAllow = new DateTime(2023, 10, 27);
                    if ((this.SvrData - dtAllow).TotalDays >= 0.0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception)
                {
                    // An exception gives false.
                    return false;
                }
            }
        }

        /// <summary>
        /// Ver_4_0_pre floor plus a build date. Its test has the same shape as UserGroup255's, with
        /// an earlier cut-off.
        /// </summary>
        public bool AllowMultContinue
        {
            get
            {
                try
                {
                    if(this.SvrVersion < SysVersion.Ver_4_0_pre)
                    {
                        return false;
                    }
                    // Applies to Ver_4_0_pre and later.
                    DateTime dtAllow = new DateTime(2023, 12, 26);
                    if ((this.SvrData - dtAllow).TotalDays >= 0.0)
                    {
                        return true;
                    }
                    return false;
                }
                catch(Exception)
                {
                    // An exception gives false.
                    return false;
                }
            }
        }

        /// <summary>
        /// 是否允许用户组DevID=0xFF
        /// </summary>
        public bool UserGroup255
        {
            // Ver_4_0_pre floor plus the latest cut-off among the gates in this file.
            get
            {
                try
                {
                    if(this.SvrVersion < SysVersion.Ver_4_0_pre)
                    {
                        return false;
                    }
                    // Every version that passed the floor is measured against this cut-off.
                    DateTime dtAllow = new DateTime(2024, 04, 09);
                    if ((this.SvrData - dtAllow).TotalDays >= 0.0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception)
                {
                    // An exception gives false.
                    return false;
                }
            }
        }

        /// <summary>
        /// 查找所有设备
        /// </summary>
        /// <param name="devType"></param>
        /// <returns></returns>
        public List<Device> LookForAllDev(DevType.type devType = DevType.type.Undefine)
        {
            // A new list is built on every call, so the caller may change it without touching
            // _dicDev. The Device objects inside it are the stored ones, not copies.
            List<Device> listDev = new List<Device>();
            try
            {
                // Sorting by the DevUid key gives a stable order. An InvalidOperationException,
                // for example from the dictionary changing during enumeration, is swallowed, and
                // the caller gets the partial list.
                foreach (KeyValuePair<uint, Device> table in _dicDev.OrderBy(table => table.Key))
                {
                    // Undefine acts as "all types" and adds every device. Any other value keeps
                    // only devices whose DevType equals it.
                    if (devType == DevType.type.Undefine)
                    {
                        listDev.Add(table.Value);
                    }
                    else if (devType == table.Value.DevType)
                    {
                        listDev.Add(table.Value);
                    }
                }
            }
            catch (System.InvalidOperationException)
            {

            }
            catch (System.Exception ex)
            {
                // Other exceptions are error-logged, and the devices gathered up to that point are
                // still returned.
                LogErr(string.Format("查找所有设备异常:{0}", ex.ToString()));
            }
            // Never null: an empty list means no match or an early failure.
            return listDev;
        }
        /// <summary>
        /// 返回所有在线设备
        /// </summary>
        /// <param name="devType"></param>
        /// <returns></returns>
        public List<Device> LookForAllOnlineDev(DevType.type devType = DevType.type.Undefine)
        {
            // Like LookForAllDev, but it reads IsOnline on each stored device and skips offline
            // ones before applying the type filter.
            List<Device> listDev = new List<Device>();
            try
            {
                // Results are ordered by DevUid key, as in LookForAllDev.
                foreach (KeyValuePair<uint, Device> table in _dicDev.OrderBy(table => table.Key))
                {
                    // Offline devices are dropped whatever their type.
                    if (table.Value.IsOnline)
                    {
                        if (devType == DevType.type.Undefine)
                        {
                            listDev.Add(table.Value);
                        }
                        else if (devType == table.Value.DevType)
                        {
                            listDev.Add(table.Value);
                        }
                    }

                }
            }
            catch (System.InvalidOperationException)
            {

            }
            catch (System.Exception ex)
            {
                // Error-logged with the same message text as LookForAllDev. The partial list is
                // returned.
                LogErr(string.Format("查找所有设备异常:{0}", ex.ToString()));
            }
            return listDev;
        }
        /// <summary>
        /// 删除设备的所有脱机信息
        /// </summary>
        /// <param name="sDevType"></param>
        /// <param name="sDevID"></param>
        public void RemoveOfflineDev(DevType.type devType, ushort sDevID)
        {
            // Removal goes by type and ID alone; the device's IsOnline state is not consulted.
            try
            {
                // Channel entries of this device at every grade are removed from _listChl first,
                // while _lockListChl is held.
                lock (this._lockListChl)
                {
                    // ToList takes a snapshot first, because removing from _listChl while the
                    // filtered query is still enumerating it would throw.
                    foreach (Common.Channel chl in this._listChl.Where(p => p.DevType == devType && p.DevID == sDevID).ToList())
                    {
                        this._listChl.Remove(chl);
                    }
                }
                // The same DevUid key indexes _dicDev, _dicChls, _dicChlInDev and _dicChlReal. All
                // four are cleared so no lookup still finds the removed device.
                uint uiDevID = ValueValidate.MakeDevUid((byte)devType, (int)sDevID);
                // Each of the four dictionaries is checked on its own. A device missing from
                // _dicDev doesn't stop its channel dictionaries from being cleared.
                if (_dicDev != null && _dicDev.ContainsKey(uiDevID))
                {
                    Device dev = _dicDev[uiDevID];
                    // The adapter entry is keyed by IP. It is removed only when it belongs to this
                    // device's DevUid, so an entry owned by another device at the same IP is kept.
                    if(_dicAdapterZwj != null && _dicAdapterZwj.ContainsKey(dev.IP) && _dicAdapterZwj[dev.IP].DevUid == dev.DevUid)
                    {
                        _dicAdapterZwj.Remove(dev.IP);
                    }
                    // The device entry goes only after its adapter entry has been looked at,
                    // because that check needs the device's IP and DevUid.
                    _dicDev.Remove(uiDevID);
                }
                // _dicChls holds the per-device map used by LookForChl, so after this the device's
                // channels can no longer be found there.
                if (_dicChls != null && _dicChls.ContainsKey(uiDevID))
                {
                    _dicChls.Remove(uiDevID);
                }
                // This removes the per-device channel list that LookForChls returns.
                if (_dicChlInDev != null && _dicChlInDev.ContainsKey(uiDevID))
                {
                    _dicChlInDev.Remove(uiDevID);
                }
                // This removes the real-channel map used by LookForChlByRealChlID.
                if (_dicChlReal != null && _dicChlReal.ContainsKey(uiDevID))
                {
                    _dicChlReal.Remove(uiDevID);
                }
            }
            catch (System.InvalidOperationException)
            {

            }
            catch (System.Exception ex)
            {
                // Anything removed before the failure stays removed; the collections are not
                // rolled back.
                LogErr(string.Format("删除脱机设备信息异常:{0}", ex.ToString()));
            }
        }
        /// <summary>
        /// 查找所有设备ID
        /// </summary>
        /// <param name="devType"></param>
        /// <returns></returns>
        public List<int> LookForAllDevID(DevType.type devType = DevType.type.Undefine)
        {
            // A new list is built on every call and is never null.
            List<int> listDevID = new List<int>();
            try
            {
                // For combined channels the IDs come from the combination map keys, not from real
                // devices.
                if (devType == DevType.type.BTSChlMap)
                {
                    //通道组合ID
                    foreach (KeyValuePair<int, List<BTSCS.CombMap>> table in this._dicCombMap)
                    {
                        // These are the keys of _dicCombMap, taken in whatever order it enumerates
                        // them, with no sort. Unlike the device path, no online or type filter
                        // applies.
                        listDevID.Add(table.Key);
                    }
                    return listDevID;
                }

                // This reuses LookForAllDev, so the IDs are ordered by DevUid key and include
                // offline devices.
                foreach (Device dev in LookForAllDev(devType))
                {
                    // DevID is cast to int to fit the list type.
                    listDevID.Add((int)dev.DevID);
                }
            }
            catch (System.InvalidOperationException)
            {

            }
            catch (System.Exception ex)
            {
                LogErr(string.Format("查找所有设备异常:{0}", ex.ToString()));
            }
            return listDevID;
        }
        /// <summary>
        /// 根据设备类型和设备ID 查找设备信息
        /// </summary>
        /// <param name="sDevType"></param>
        /// <param name="sDevID"></param>
        /// <returns></returns>
        public Device LookForDev(DevType.type devType, ushort sDevID)
        {
            // A missing key, or any exception, falls through to the null return.
            try
            {
                // It uses the same key function as RemoveOfflineDev, so a device removed there is
                // no longer found here.
                uint uiDevUid = ValueValidate.MakeDevUid((byte)devType, sDevID);
                // The key combines the device type and ID, so the same ID under another type is a
                // different device.
                if (_dicDev.ContainsKey(uiDevUid))
                {
                    return _dicDev[uiDevUid];
                }
            }
            catch (System.InvalidOperationException)
            {

            }
            catch (System.Exception ex)
            {
                LogErr(string.Format("查找设备异常:{0}", ex.ToString()));
            }
            // Null means the device is unknown or the lookup failed; callers can't tell which.
            return null;
        }

        /// <summary>
        /// 返回一份指定类型的在线设备列表
        /// </summary>
        /// <param name="devType">指定设备类型，0表示所有类型</param>
        /// <returns></returns>
        public List<Device> LookForOnlineDev(DevType.type devType)
        {
            // This reads ListAllChl, not _dicDev, so which devices count as online depends on the
            // channel objects held there.
            List<Device> listRet = new List<Device>();
            // 查找在线的设备，这里设备的等级应该等于通道的等级
            try
            {
                if (devType == DevType.type.Undefine)
                {
                    // Only channel objects whose grade equals their device grade stand for a whole
                    // device, so those are the ones cast to Device.
                    foreach (Channel chl in this.ListAllChl.Where(p => p.IsOnline && p.DevGrade == p.Grade).ToList())
                    {
                        // Each matching channel is cast to Device. If an entry isn't a Device, the
                        // cast throws, the general catch logs it, and the list so far is returned.
                        listRet.Add((Device)chl);
                    }
                    return listRet;
                }
                // With a type given, the same online and grade filter applies, plus an exact
                // DevType match.
                foreach (Channel chl in this.ListAllChl.Where(p => p.IsOnline && p.DevType == devType && p.DevGrade == p.Grade).ToList())
                {
                    listRet.Add((Device)chl);
                }
            }
            catch (System.InvalidOperationException)
            {

            }
            catch (System.Exception ex)
            {
                LogErr(string.Format("查找在线设备异常:{0}", ex.ToString()));
            }
            // Never null: the list may be empty or partial after an exception.
            return listRet;
        }
        /// <summary>
        /// 根据标识查找通道
        /// </summary>
        /// <param name="nDevID"></param>
        /// <param name="nUnitID"></param>
        /// <param name="nChlID"></param>
        /// <returns></returns>
        public Channel LookForChl(DevType.type devType, int nDevID, int nUnitID, int nChlID)
        {           
            try
            {
                // Combined channels are resolved through the combination maps; every other type
                // goes straight to _dicChls.
                if(devType == DevType.type.BTSChlMap)
                {
                    // For combined channels, nDevID is the combination ID. The requested combined
                    // unit and channel are mapped to the real channel, and only the first matching
                    // entry is used.
                    List<BTSCS.CombMap> listMap = LookForCombMap(nDevID).Where(table => table.CombDevID == nDevID && table.CombUnitID == nUnitID && table.CombChlID == nChlID).ToList();
                    // An unknown combination ID, unit or channel returns null here, before any
                    // real channel is searched.
                    if (listMap.Count <= 0)
                    {
                        return null;
                    }
                    // When several map entries match, only the first one is used.
                    BTSCS.CombMap btsMap = listMap[0];
                    // The real channel found here is the shared object from the channel
                    // dictionaries, so writing the combined IDs onto it changes what every other
                    // holder of that channel sees.
                    Channel chl = LookForChl((DevType.type)btsMap.DevType, btsMap.RealDevID, btsMap.RealUnitID, btsMap.RealChlID);
                    if (chl == null)
                    {
                        // If the real channel isn't present, a placeholder built from the map
                        // entry is returned instead of null, so callers still get a channel for a
                        // combination that is listed.
                        chl = GetNullRealChl(btsMap);
                    }
                    else
                    {
                        chl.CombUnitID = (int)btsMap.CombUnitID;
                        chl.CombChlID = (int)btsMap.CombChlID;
                    }
                    // This is either the real channel, now carrying the combined IDs, or a
                    // placeholder for a real channel that is missing.
                    return chl;
                }
                else
                {
                    // _dicChls maps each DevUid to a per-device dictionary keyed by a unit-channel
                    // value.
                    uint uiDevUid = ValueValidate.MakeDevUid((byte)devType, nDevID);
                    if (_dicChls.ContainsKey(uiDevUid))
                    {
                        uint uiUnitChlID;
                        if(DevType.IsPlus(devType) && nUnitID!=0)
                        {
                            // Plus devices with a nonzero unit number use a flat key counting 8
                            // channels per unit. For example, unit 3 channel 5 gives 5 + (3 - 1) *
                            // 8 = 21. Unit 0, and every other device type, uses the key built by
                            // MakeUnitChl. Both sides of the lookup must use the same scheme.
                            uiUnitChlID = (uint)(nChlID + (nUnitID - 1) * 8);
                        }
                        else
                        {
                            uiUnitChlID = ValueValidate.MakeUnitChl((uint)nUnitID, (uint)nChlID);
                        }                        
                        // A missing device or a missing unit-channel key both fall through to the
                        // null return.
                        if (_dicChls[uiDevUid].ContainsKey(uiUnitChlID))
                        {
                            return _dicChls[uiDevUid][uiUnitChlID];
                        }
                    }
                }                    
            }
            catch (System.InvalidOperationException)
            {

            }
            catch (System.Exception ex)
            {
                LogErr(string.Format("查找通道异常:{0}", ex.ToString()));
            }
            // Null for unknown identifiers and after any exception.
            return null;
        }

        /// <summary>
        /// 根据真实通道找
        /// </summary>
        /// <param name="btDevType"></param>
        /// <param name="btDevID"></param>
        /// <param name="nRealChlID"></param>
        /// <returns></returns>
        public ChlBase LookForChlByRealChlID(byte btDevType, ushort sDevID, int nRealChlID)
        {
            try
            {
                // Unlike LookForChl, this needs no unit number: _dicChlReal keys each device's
                // channels by a single real channel number.
                uint uiDevUid = ValueValidate.MakeDevUid(btDevType, sDevID);
                // Both the device entry and the real channel number must be present, otherwise the
                // result is null.
                if (this._dicChlReal.ContainsKey(uiDevUid) && this._dicChlReal[uiDevUid].ContainsKey(nRealChlID))
                {
                    return this._dicChlReal[uiDevUid][nRealChlID];
                }

            }
            catch (System.InvalidOperationException)
            {

            }
            catch (System.Exception ex)
            {
                LogErr(string.Format("查找真实通道异常:{0}", ex.ToString()));
            }
            // Returns null when either key is missing or the lookup throws.
            return null;

        }

        /// <summary>
        /// 根据设备类型和设备ID 查找所有通道
        /// </summary>
        /// <param name="sDevType"></param>
        /// <param name="sDevID"></param>
        /// <returns></returns>
        public List<Channel> LookForChls(DevType.type devType, ushort sDevID)
        {
            List<Channel> listChl = new List<Channel>();
            try
            {
                // The combination path builds a new list in the order LookForCombMap returns
                // entries. Every entry adds exactly one item, so the list length equals the entry
                // count.
                if(devType == DevType.type.BTSChlMap)
                {
                    foreach (BTSCS.CombMap table in LookForCombMap(sDevID))
                    {
                        //通道执行转义
                        
                        Channel chl = LookForChl((DevType.type)table.DevType, table.RealDevID, table.RealUnitID, table.RealChlID);
                        // A real channel that is found has the combined unit and channel IDs
                        // written onto the shared object, as LookForChl does.
                        if(chl!=null)
                        {
                            chl.CombUnitID = (int)table.CombUnitID;
                            chl.CombChlID = (int)table.CombChlID;
                        }
                        else
                        {
                            // A missing real channel is replaced by a placeholder built from the
                            // map entry, so the list has no null items.
                            chl = GetNullRealChl(table);
                        }
                        //赋值虚拟ID
                        listChl.Add(chl);
                    }
                    // Unlike LookForChl, this path doesn't filter entries by CombDevID; it takes
                    // everything LookForCombMap returns for the ID.
                    return listChl;
                }                
                // For real devices the list comes from _dicChlInDev, keyed by MakeDevUid of type
                // and ID.
                uint uiDevUid = ValueValidate.MakeDevUid((byte)devType, (int)sDevID);
                if (_dicChlInDev.ContainsKey(uiDevUid))
                {
                    // This returns the stored list itself, not a copy, so changes the caller makes
                    // are seen by every other user of _dicChlInDev.
                    listChl = _dicChlInDev[uiDevUid];
                }
            }
            catch (System.InvalidOperationException)
            {

            }
            catch (System.Exception ex)
            {
                // Error-logged; whatever list was built or fetched so far is returned.
                LogErr(string.Format("查找所有通道异常:{0}", ex.ToString()));
            }
            // An unknown device gives the empty list created at the start.
            return listChl;
        }

        /// <summary>
        /// 返回所有通道
        /// </summary>
        /// <param name="gradeType"></param>
        /// <returns></returns>
        public List<Channel> LookForAllChls(DevType.type devType = DevType.type.Undefine)
        {
            // Both branches build a new list with ToList, so the caller's list doesn't share
            // storage with _listChl.
            List<Channel> listChls = new List<Channel>();
            try
            {
                // Undefine selects by grade alone, so device-level entries of every type are
                // returned.
                if (devType == DevType.type.Undefine)
                {
                    // With no type given, only device-level entries are returned. With a type
                    // given, every entry of that type is returned except those whose ChlType is
                    // int.MaxValue.
                    listChls = _listChl.Where(table => table.Grade==table.DevGrade).ToList();
                }
                else
                {
                    // This filter ignores grade, so device-level and channel-level entries of the
                    // type are both included.
                    listChls = _listChl.Where(table => ((int)table.ChlType != int.MaxValue) && (table.DevType == devType)).ToList();
                }
                
            }
            catch (System.InvalidOperationException)
            {

            }
            catch (System.Exception ex)
            {
                // Error-logged; an empty or partial result is returned.
                LogErr(string.Format("查找所有通道异常2:{0}", ex.ToString()));
            }
            // Never null.
            return listChls;
        }
    }
}
