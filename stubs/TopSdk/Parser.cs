// Stands in for the TOP SDK (TopSdk.dll): parser contract.
using System;

namespace Top.Api.Parser
{
    public interface ITopParser<T>
    {
        T Parse(string body);
        T Parse(string body, Type type);
    }
}
