// Stand-in for Unity IAP's InitializationFailureReason (the stand-in store never fails to start).
namespace UnityEngine.Purchasing
{
    public enum InitializationFailureReason
    {
        PurchasingUnavailable
    }
}
