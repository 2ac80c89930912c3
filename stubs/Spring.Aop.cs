// Stand-in for Spring.NET's Spring.Aop assembly (not served by NuGet here): only the types the library names.
namespace AopAlliance.Aop
{
    public interface IAdvice
    {
    }
}

namespace Spring.Aop
{
    public interface IThrowsAdvice : AopAlliance.Aop.IAdvice
    {
    }
}
