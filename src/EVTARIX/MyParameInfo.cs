/*
 * Holds one name/value string pair, initialised to empty strings.
 */
namespace EVTARIX
{
    public class MyParameInfo
    {
        public MyParameInfo()
        {
        }
        public string Name = string.Empty;
        public string Value = string.Empty;
    }
}
