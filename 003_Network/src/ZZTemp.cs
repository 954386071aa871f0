namespace Network {
 public class CmdUpgradeMovePlus : CmdToSvr { public CmdUpgradeMovePlus():base(null){} }
 public class CmdUpgradeMove83 : CmdToSvr { public CmdUpgradeMove83():base(null){} }
 public class CmdMovePlus : CmdToSvr { public CmdMovePlus():base(null){} }
 public class CmdMove : CmdToSvr { public CmdMove():base(null){} }
 public class CmdHisContinue83 : CmdStart76 { public CmdHisContinue83():base(null){} }
 public class CmdHisContinue : CmdToSvr { public CmdHisContinue():base(null){} }
 public class CmdStart85 : CmdToSvr { public CmdStart85():base(null){} }
 public class CmdResetStep85 : CmdToSvr { public CmdResetStep85():base(null){} }
 public class CmdChlMove9 : CmdToSvr { public CmdChlMove9():base(null){} }
}
