namespace Qimen.Api
{
    public class QimenResponse
    {
        public string Body { get; set; }
        public static string StringDecrypter(string s) { return s; }
    }
}
