/*
 * Pairs an S2C_Header from the Protocol namespace with a request id.
 */
using Protocol;

public class AcReceiveHeader
{
    public S2C_Header Header;
    public uint RequestId;
}
