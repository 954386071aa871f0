namespace Network {
 public class CmdUpgradeMovePlus : CmdToSvr { public CmdUpgradeMovePlus():base(null){} }
 public class CmdUpgradeMove83 : CmdToSvr { public CmdUpgradeMove83():base(null){} }
 public class CmdStart76 : CmdToSvr { public CmdStart76():base(null){} }
 public class CmdMovePlus : CmdToSvr { public CmdMovePlus():base(null){} }
 public class CmdMove : CmdToSvr { public CmdMove():base(null){} }
 public class CmdHisContinue83 : CmdToSvr { public CmdHisContinue83():base(null){} }
 public class CmdHisContinue : CmdToSvr { public CmdHisContinue():base(null){} }
}
