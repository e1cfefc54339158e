// Stands in for Qimen.Api.QimenResponse of the TOP SDK; StringDecrypter is the obfuscator's hook hung on it
// and returns its argument unchanged (it decodes nothing).
namespace Qimen.Api
{
    public class QimenResponse
    {
        public string Body { get; set; }
        public static string StringDecrypter(string s) { return s; }
    }
}
