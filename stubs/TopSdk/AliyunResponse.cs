// Stands in for the TOP SDK's Aliyun.Api.AliyunResponse (base response of the Aliyun API calls).
namespace Aliyun.Api
{
    public abstract class AliyunResponse
    {
    }
}
