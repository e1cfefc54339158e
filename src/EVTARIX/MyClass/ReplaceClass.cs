namespace EVTARIX.MyClass
{
    public class ReplaceClass
    {
        public string source = string.Empty;
        public string target = string.Empty;
    }
}
