// Stand-in for the protector's part of DelegateProxyResolver: the delegate field that its
// constructor calls, which the protected build fills in.
namespace FreeImageConvertAndResize.Runtime
{
    internal partial class DelegateProxyResolver
    {
        internal static ProxyDelegate ConstructorProxy;
    }
}
