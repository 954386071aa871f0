/*
 * Registers and answers the temperature chamber requests: each handler reads its packet, finds the
 * controller by NUID and then the chamber and area, changes that in-memory state only when the
 * target exists, and answers with success set to whether it was found. A bind must name at least
 * one known channel and adds only those not already bound. The list and run-data answers are built
 * from every controller.
 */
using System.Collections.Generic;
using System.Linq;
using BTS9;
using Common;

namespace BtsServer.Bts9
{
    /// <summary>
    /// The answers to Client9's temperature chamber calls: bind and unbind channels to an area, set a
    /// chamber's protocol, an area's temperature and humidity or operation, a controller's name, and
    /// the controller list and run data (the run data is also pushed each second). A request for a
    /// controller, chamber, area or channel the stand-in does not have is refused.
    /// </summary>
    public partial class Handlers9
    {
        private void RegisterTempBox9()
        {
            Register(PacketBase.Cmds.ChlBindTempBox, OnBindTempBox);
            Register(PacketBase.Cmds.ChlUnBindTempBox, OnUnBindTempBox);
            Register(PacketBase.Cmds.SetTempBoxCtrlProtocal, OnSetTempBoxProtocal);
            Register(PacketBase.Cmds.TempBoxCtrlCmd, OnTempBoxCmd);
            Register(PacketBase.Cmds.TempBoxCtrlOperationCmd, OnTempBoxOperation);
            Register(PacketBase.Cmds.SetTempBoxProperty, OnSetTempBoxProperty);
            Register(PacketBase.Cmds.sendTempBoxCtrlList, OnGetTempBoxCtrlList);
            Register(PacketBase.Cmds.sendTempBoxCtrlRunData, OnGetTempBoxRunData);
        }

        private TempBoxCtrl9 LookForCtrl(uint nNuid)
        {
            return State.ListTempBoxCtrl.FirstOrDefault(p => p.Nuid == nNuid);
        }

        private bool IsKnownChl(PackBindChl chl)
        {
            Chl9 found = State.LookForChl(chl.ZwjNuid, chl.RealChlID);
            return found != null && found.Chl.UnitID == chl.UnitID;
        }

        private void OnBindTempBox(Session session, byte[] frame)
        {
            PacketSetChlBindTempBox req = Read<PacketSetChlBindTempBox>(frame);
            TempArea9 area = LookForCtrl(req.TempBoxCtrlNuid)?.LookForArea(req.TempBoxIndex, req.TempboxArea);
            bool bOk = area != null && req.ListBindChl.Count > 0 && req.ListBindChl.All(IsKnownChl);
            if (bOk)
            {
                foreach (PackBindChl chl in req.ListBindChl.Where(c => !area.ListBindChl.Any(p => SameChl(p, c))))
                {
                    area.ListBindChl.Add(chl);
                }
            }
            session.Send(Answer(new PacketEmpty(PacketBase.Cmds.BindChlTempBoxResp), req, bOk));
        }

        private static bool SameChl(PackBindChl a, PackBindChl b)
        {
            return a.ZwjNuid == b.ZwjNuid && a.RealChlID == b.RealChlID && a.UnitID == b.UnitID;
        }

        /// <summary>
        /// unBindAction 1 unbinds the listed channels, 2 all of the area's.
        /// </summary>
        private void OnUnBindTempBox(Session session, byte[] frame)
        {
            PacketSetChlUnBindTempBox req = Read<PacketSetChlUnBindTempBox>(frame);
            TempArea9 area = LookForCtrl(req.TempBoxCtrlNuid)?.LookForArea(req.TempBoxIndex, req.TempboxArea);
            bool bOk = area != null && (req.unBindAction == 2 || (req.unBindAction == 1 && req.ListUnBindChl.Count > 0));
            if (bOk)
            {
                area.ListBindChl.RemoveAll(p => req.unBindAction == 2 || req.ListUnBindChl.Any(c => SameChl(p, c)));
            }
            session.Send(Answer(new PacketEmpty(PacketBase.Cmds.UnBindChlTempBoxResp), req, bOk));
        }

        private void OnSetTempBoxProtocal(Session session, byte[] frame)
        {
            PacketSetTempBoxProtocal req = Read<PacketSetTempBoxProtocal>(frame);
            TempBox9 box = LookForCtrl(req.NUID)?.ListBox.FirstOrDefault(p => p.Index == req.TempBoxIndex);
            if (box != null)
            {
                box.Protocol = req.Config.Text;
            }
            session.Send(Answer(new PacketEmpty(PacketBase.Cmds.SetTempBoxProtocalResp), req, box != null));
        }

        private void OnTempBoxCmd(Session session, byte[] frame)
        {
            PacketSetTempBoxCtrlCmd req = Read<PacketSetTempBoxCtrlCmd>(frame);
            TempArea9 area = LookForCtrl(req.NUID)?.LookForArea(req.TempBoxIndex, req.TempboxArea);
            if (area != null)
            {
                area.SetTemp = req.TemptureValue;
                area.SetHumidity = req.HumidityValue;
            }
            session.Send(Answer(new PacketSetTempBoxCtrlCmdResp
            {
                TempBoxIndex = req.TempBoxIndex,
                TempboxArea = req.TempboxArea,
                TemptureValue = area?.SetTemp ?? 0,
                HumidityValue = area?.SetHumidity ?? 0,
            }, req, area != null));
        }

        /// <summary>
        /// The area's run state becomes the operation's number (0 stops it).
        /// </summary>
        private void OnTempBoxOperation(Session session, byte[] frame)
        {
            PacketTempBoxCtrlOperationCmd req = Read<PacketTempBoxCtrlOperationCmd>(frame);
            TempArea9 area = LookForCtrl(req.NUID)?.LookForArea(req.TempBoxIndex, req.TempboxArea);
            if (area != null)
            {
                area.RunState = (byte)req.OperationID;
            }
            session.Send(Answer(new PacketTempBoxCtrlOperationCmdResp
            {
                TempBoxIndex = req.TempBoxIndex,
                TempboxArea = req.TempboxArea,
                OperationID = req.OperationID,
            }, req, area != null));
        }

        private void OnSetTempBoxProperty(Session session, byte[] frame)
        {
            PacketSetTempBoxProperty req = Read<PacketSetTempBoxProperty>(frame);
            TempBoxCtrl9 ctrl = LookForCtrl(req.NUID);
            if (ctrl != null)
            {
                ctrl.Name = req.TempBoxCtrlName;
            }
            session.Send(Answer(new PacketSetTempBoxPropertyResp { TempBoxCtrlName = ctrl?.Name ?? string.Empty }, req, ctrl != null));
        }

        private void OnGetTempBoxCtrlList(Session session, byte[] frame)
        {
            PacketEmpty req = Read(frame, new PacketEmpty(PacketBase.Cmds.sendTempBoxCtrlList));
            session.Send(Answer(new PacketGetTempBoxCtrlListResp { ListTempBoxCtrl = State.ListTempBoxCtrl.Select(p => p.MakeInfo()).ToList() }, req));
        }

        private void OnGetTempBoxRunData(Session session, byte[] frame)
        {
            PacketEmpty req = Read(frame, new PacketEmpty(PacketBase.Cmds.sendTempBoxCtrlRunData));
            session.Send(Answer(MakeTempBoxRunData(), req));
        }

        private PacketSendTempBoxCtrlRunDataResp MakeTempBoxRunData()
        {
            return new PacketSendTempBoxCtrlRunDataResp { ListCtrlRunData = State.ListTempBoxCtrl.Select(p => p.MakeRunData()).ToList() };
        }
    }
}
