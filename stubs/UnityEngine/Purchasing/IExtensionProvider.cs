// Stand-in for Unity IAP's IExtensionProvider.
namespace UnityEngine.Purchasing
{
    public interface IExtensionProvider
    {
        T GetExtension<T>();
    }
}
