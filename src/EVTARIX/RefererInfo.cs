namespace EVTARIX
{
    public class RefererInfo
    {
        public string Url { get; set; }
        public string ResData { get; set; }
    }
}
