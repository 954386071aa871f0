namespace BTSPLUS {
  /// <summary>
  /// What a Plus packet needs of the message it carries (CmdToSvrPlus.SetSubCmd, PacketPlus): its size and
  /// its bytes. Every generated message gets both from pb::GeneratedMessage.
  /// </summary>
  public interface ProtoInterface {
    int SerializedSize { get; }
    void WriteTo(global::System.IO.Stream output);
  }
}
