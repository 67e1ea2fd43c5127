// Stand-in for Unity IAP's PurchaseEventArgs (the unpaid store never sends one).
namespace UnityEngine.Purchasing
{
    public sealed class PurchaseEventArgs
    {
        public Product purchasedProduct { get; private set; }
    }
}
