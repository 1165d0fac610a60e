namespace CLTS
{
    /// <summary>
    /// 화면이 여는 TCP 링크 (상위서버, 하역장 PLC, 충돌방지 PLC)
    /// </summary>
    public interface IChatPeer
    {
        bool Start(string IPAddr, int PortNo);
        bool SocketClose();
    }
}
