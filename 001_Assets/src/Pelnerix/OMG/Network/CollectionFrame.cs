/*
 * Message frame bound to an OMG connection that adds nothing to the MessageFrame base.
 */
namespace Pelnerix.OMG.Network
{
    public class CollectionFrame : MessageFrame
    {
        public CollectionFrame(IOmgConnection connection) : base(connection)
        {
        }
    }
}
