using System;
using System.Collections.Generic;
using System.Linq;
using BTS9;
using Common;
using Network;

namespace BtsServer.Bts9
{
    /// <summary>
    /// The answers to Client9's calls on channels and their tests: the step program in pieces and
    /// the start (CmdStart9), stop, continue (which also ends a program loaded again, CmdResetStep9,
    /// and a move, CmdChlMove9), jump, clear alarm, disable / set status, reset, barcodes, aux maps,
    /// a moved test's source and image, and the upload check. Each changes the channels' state (and
    /// bts902) before it is answered.
    /// </summary>
    public partial class Handlers9
    {
        private void RegisterTests9()
        {
            Register(PacketBase.Cmds.SendStep, OnSetStep);
            Register(PacketBase.Cmds.Start, OnStart);
            Register(PacketBase.Cmds.Stop, OnStop);
            Register(PacketBase.Cmds.Continue, OnContinue);
            Register(PacketBase.Cmds.Jump, OnJump);
            Register(PacketBase.Cmds.ClearAlarm, OnClearAlarm);
            Register(PacketBase.Cmds.SetChlStaus, OnSetChlStatus);
            Register(PacketBase.Cmds.ResetChlStatus, OnResetChlStatus);
            Register(PacketBase.Cmds.ChlReBarcode, OnReBarcode);
            Register(PacketBase.Cmds.SetAuxChlMap, OnSetAuxChlMap);
            Register(PacketBase.Cmds.SetChlTestInfoSrc, OnSetTestInfoSrc);
            Register(PacketBase.Cmds.SetChlImage, OnSetChlImage);
            Register(PacketBase.Cmds.CheckChlUploadDF, OnCheckChlUploadDF);
            Register(PacketBase.Cmds.GetExportList, (s, f) => s.Send(Answer(new PacketGetExportList(), Read(f, new PacketEmpty(PacketBase.Cmds.GetExportList)))));
        }

        /// <summary>
        /// A piece of a step program for the channels (none of them working); the first piece starts
        /// the program afresh.
        /// </summary>
        private void OnSetStep(Session session, byte[] frame)
        {
            PacketSetStep req = Read<PacketSetStep>(frame);
            List<Chl9> listChl = State.LookForChls(req);
            bool bOk = listChl != null && listChl.All(p => p.WorkType != WorkType.type.WT_CHG && !p.Disabled)
                && req.PacketIndex >= 1 && req.PacketIndex <= req.PacketCount && req.StepBuf.Length == req.StepLen;
            if (bOk)
            {
                Dev9 dev = State.LookForDev(req.NUID);
                if (req.PacketIndex == 1 || dev.StepPieceCount != req.PacketCount)
                {
                    dev.ClearStep();
                    dev.StepPieceCount = req.PacketCount;
                }
                dev.StepPieces[req.PacketIndex] = req.StepBuf;
            }
            session.Send(Answer(new PacketSetStepResp { SubPacketIndex = req.PacketIndex, PacketCount = req.PacketCount }, req, bOk));
        }

        /// <summary>
        /// Starts the program sent before on the channels: each must be known, enabled and without a
        /// test, and the program whole.
        /// </summary>
        private void OnStart(Session session, byte[] frame)
        {
            PacketStart req = Read<PacketStart>(frame);
            List<Chl9> listChl = State.LookForChls(req);
            Dev9 dev = State.LookForDev(req.NUID);
            byte[] program = dev?.StepProgram;
            Step9 step = program == null ? null : State9.ReadProgram(program);
            bool bOk = listChl != null && step != null && listChl.All(p => !p.HasTest && !p.Disabled && p.Chl.State != ChlRunState.Running);
            if (bOk)
            {
                byte[] testInfo = BodyOf(frame, req);
                DateTime now = DateTime.Now;
                foreach (Chl9 chl in listChl)
                {
                    PackBarcode barcode = req.ListBarcode.FirstOrDefault(p => p.DevNuid == chl.Nuid && p.ChlID == chl.Chl.RealChlID);
                    State.StartTest(chl, program, step, testInfo, barcode?.Barcode, now);
                }
                dev.ClearStep();
            }
            else
            {
                Console.Error.WriteLine("BtsServer: 9.x start on {0:X8} {1} refused", req.NUID, req.ChlStr());
            }
            session.Send(Answer(new PacketEmpty(PacketBase.Cmds.StartResp), req, bOk));
        }

        /// <summary>
        /// The body of a request: the bytes between its head and its tail.
        /// </summary>
        private static byte[] BodyOf(byte[] frame, BTS9.Packet req)
        {
            int nHead = 19 + req.ListChl.Count * 5;
            return frame.Skip(nHead).Take(frame.Length - nHead - PacketDefine.LEN_TAIL).ToArray();
        }

        /// <summary>
        /// Stops the tests of the channels; refused when a channel is unknown or none has a test.
        /// </summary>
        private void OnStop(Session session, byte[] frame)
        {
            PacketEmpty req = Read(frame, new PacketEmpty(PacketBase.Cmds.Stop));
            List<Chl9> listChl = State.LookForChls(req);
            bool bOk = listChl != null && listChl.Any(p => p.HasTest);
            if (bOk)
            {
                foreach (Chl9 chl in listChl.Where(p => p.HasTest))
                {
                    State.EndTest(chl, WorkType.type.WT_STOP, DateTime.Now);
                }
            }
            session.Send(Answer(new PacketEmpty(PacketBase.Cmds.StopResp), req, bOk));
        }

        /// <summary>
        /// Continues the channels: a program sent before (reset step) replaces the test's, a moved
        /// test (source, image, status pause) runs on from its source's information; a paused or
        /// protected test runs on.
        /// </summary>
        private void OnContinue(Session session, byte[] frame)
        {
            PacketContinue req = Read<PacketContinue>(frame);
            List<Chl9> listChl = State.LookForChls(req);
            Dev9 dev = State.LookForDev(req.NUID);
            byte[] program = dev?.StepProgram;
            Step9 step = program == null ? null : State9.ReadProgram(program);
            bool bOk = listChl != null && listChl.All(p => p.WorkType == WorkType.type.WT_PAUSE || p.WorkType == WorkType.type.WT_PROTECT
                || (step != null && p.MoveSrc == null && p.HasTest));
            if (bOk)
            {
                foreach (Chl9 chl in listChl)
                {
                    if (step != null)
                    {
                        chl.Step = step;
                        if (chl.MoveSrc == null)
                        {
                            State.Recorder.RecordStep(chl, chl.Chl.TestID, program, step);
                        }
                        if (chl.StepIndex >= step.ListStep.Count)
                        {
                            State.Jump(chl, step.ListStep.Count);
                        }
                    }
                    chl.MoveSrc = null;
                    chl.MoveImage.Clear();
                    chl.WorkType = WorkType.type.WT_CHG;
                    chl.Chl.State = ChlRunState.Running;
                }
                dev.ClearStep();
            }
            session.Send(Answer(new PacketEmpty(PacketBase.Cmds.ContinueResp), req, bOk));
        }

        private void OnJump(Session session, byte[] frame)
        {
            PacketJump req = Read<PacketJump>(frame);
            List<Chl9> listChl = State.LookForChls(req);
            bool bOk = listChl != null && listChl.All(p => p.HasTest && req.JumpStepID >= 1 && req.JumpStepID <= p.Step.ListStep.Count);
            if (bOk)
            {
                foreach (Chl9 chl in listChl)
                {
                    State.Jump(chl, req.JumpStepID);
                }
            }
            session.Send(Answer(new PacketEmpty(PacketBase.Cmds.JumpResp), req, bOk));
        }

        private void OnClearAlarm(Session session, byte[] frame)
        {
            PacketEmpty req = Read(frame, new PacketEmpty(PacketBase.Cmds.ClearAlarm));
            List<Chl9> listChl = State.LookForChls(req);
            foreach (Chl9 chl in listChl ?? new List<Chl9>())
            {
                chl.PrtCode = 0;
            }
            session.Send(Answer(new PacketEmpty(PacketBase.Cmds.ClearAlarmResp), req, listChl != null));
        }

        /// <summary>
        /// With a status byte (a channel move: WT_PAUSE) the target channel takes the moved test,
        /// paused, under a new test number; with the head alone (SendSetChlDisable) the channels are
        /// disabled, which a working channel refuses.
        /// </summary>
        private void OnSetChlStatus(Session session, byte[] frame)
        {
            PacketSetChlStatus req = new PacketSetChlStatus();
            bool bDisable = req.Decode(frame) < 0;
            BTS9.Packet head = bDisable ? (BTS9.Packet)Read(frame, new PacketEmpty(PacketBase.Cmds.SetChlStaus)) : req;
            List<Chl9> listChl = State.LookForChls(head);
            bool bOk = listChl != null;
            if (bOk && bDisable)
            {
                bOk = listChl.All(p => p.WorkType != WorkType.type.WT_CHG);
                foreach (Chl9 chl in bOk ? listChl : new List<Chl9>())
                {
                    chl.Disabled = true;
                }
            }
            else if (bOk)
            {
                Dev9 dev = State.LookForDev(req.NUID);
                byte[] program = dev.StepProgram;
                Step9 step = program == null ? null : State9.ReadProgram(program);
                bOk = req.ChlStatus == (byte)WorkType.type.WT_PAUSE && step != null
                    && listChl.All(p => p.MoveSrc != null && !p.HasTest && !p.Disabled && p.Chl.State != ChlRunState.Running);
                if (bOk)
                {
                    foreach (Chl9 chl in listChl)
                    {
                        State.StartTest(chl, program, step, chl.MoveSrc.StartInfo, chl.MoveSrc.SourceBarcode, DateTime.Now);
                        chl.WorkType = WorkType.type.WT_PAUSE;
                        chl.Chl.State = ChlRunState.Idle;
                    }
                }
            }
            session.Send(Answer(new PacketSetChlStatusResp(), head, bOk));
        }

        /// <summary>
        /// Frees the channels (enabled, no test); a working channel refuses.
        /// </summary>
        private void OnResetChlStatus(Session session, byte[] frame)
        {
            PacketResetChlStatus req = Read<PacketResetChlStatus>(frame);
            List<Chl9> listChl = State.LookForChls(req);
            bool bOk = listChl != null && listChl.All(p => p.WorkType != WorkType.type.WT_CHG);
            if (bOk)
            {
                foreach (Chl9 chl in listChl)
                {
                    if (chl.HasTest)
                    {
                        State.EndTest(chl, WorkType.type.WT_STOP, DateTime.Now);
                    }
                    chl.WorkType = (WorkType.type)req.EChlStat_Free;
                    chl.Disabled = false;
                    chl.PrtCode = 0;
                    chl.MoveSrc = null;
                    chl.MoveImage.Clear();
                }
            }
            session.Send(Answer(new PacketEmpty(PacketBase.Cmds.ResetChlStatus + (uint)PacketBase.Cmds.respTag), req, bOk));
        }

        /// <summary>
        /// New barcodes of the channels' tests, recorded in the month's barcode table.
        /// </summary>
        private void OnReBarcode(Session session, byte[] frame)
        {
            PacketModifyBarcode req = Read<PacketModifyBarcode>(frame);
            bool bOk = State.LookForChls(req) != null;
            if (bOk)
            {
                foreach (PackBarcode barcode in req.ListBarcode.Where(p => !string.IsNullOrWhiteSpace(p.Barcode)))
                {
                    PackTestID test = req.ListTestID.FirstOrDefault(p => p.ZwjNuid == barcode.DevNuid && p.RealChlID == barcode.ChlID);
                    Chl9 chl = State.LookForChl(barcode.DevNuid, barcode.ChlID);
                    uint nTestID = test != null && test.TestID != 0 ? test.TestID : chl?.Chl.TestID ?? 0;
                    State.Recorder.RecordBarcode(barcode.DevNuid, barcode.ChlID, nTestID, barcode.Barcode, DateTime.Now);
                }
            }
            session.Send(Answer(new PacketEmpty(PacketBase.Cmds.ChlReBarcodeResp), req, bOk));
        }

        /// <summary>
        /// The aux maps of a lower machine (the main one of the first map) replace its earlier ones.
        /// </summary>
        private void OnSetAuxChlMap(Session session, byte[] frame)
        {
            PacketSetAuxChlMap req = Read<PacketSetAuxChlMap>(frame);
            Dev9 dev = State.LookForDev(req.NUID);
            if (dev != null)
            {
                dev.ListAuxMap.Clear();
                dev.ListAuxMap.AddRange(req.ListAuxChlMaps);
            }
            session.Send(Answer(new PacketEmpty(PacketBase.Cmds.SetAuxChlMapResp), req, dev != null));
        }

        /// <summary>
        /// Where the test moved to the channel comes from; the channel must be free.
        /// </summary>
        private void OnSetTestInfoSrc(Session session, byte[] frame)
        {
            PacketSetChlTestInfoSrc req = Read<PacketSetChlTestInfoSrc>(frame);
            List<Chl9> listChl = State.LookForChls(req);
            bool bOk = listChl != null && listChl.All(p => !p.HasTest && !p.Disabled);
            foreach (Chl9 chl in bOk ? listChl : new List<Chl9>())
            {
                chl.MoveSrc = req;
                chl.MoveImage.Clear();
            }
            session.Send(Answer(new PacketEmpty(PacketBase.Cmds.SetChlTestInfoSrcResp), req, bOk));
        }

        /// <summary>
        /// A piece of a moved test's image, kept with the channel until the move's continue.
        /// </summary>
        private void OnSetChlImage(Session session, byte[] frame)
        {
            PacketSetChlImage req = Read<PacketSetChlImage>(frame);
            List<Chl9> listChl = State.LookForChls(req);
            bool bOk = listChl != null && listChl.All(p => p.MoveSrc != null);
            foreach (Chl9 chl in bOk ? listChl : new List<Chl9>())
            {
                chl.MoveImage.AddRange(req.StepBuf);
            }
            session.Send(Answer(new PacketSendChlImageResp { SubPacketIndex = req.PacketIndex, PacketCount = req.PacketCount }, req, bOk));
        }

        /// <summary>
        /// The channels asked about whose data file is still being written: those whose test works.
        /// </summary>
        private void OnCheckChlUploadDF(Session session, byte[] frame)
        {
            PacketCheckChlUploadDF req = Read<PacketCheckChlUploadDF>(frame);
            PacketCheckChlUploadDFResp resp = Answer(new PacketCheckChlUploadDFResp(), req);
            resp.ListChlInfo = req.ListChlInfo.Where(p =>
            {
                Chl9 chl = State.LookForChl(p.ZwjNuid, p.RealChlID);
                return chl != null && chl.WorkType == WorkType.type.WT_CHG;
            }).ToList();
            session.Send(resp);
        }
    }
}
