/*
 * Named sales channel that creates an offer for a given product id.
 */
namespace Sage.PL.App.Interfaces
{
    public interface ISellChannel
    {
        string ChannelName { get; }
        void CreateOffer(int productId);
    }
}
