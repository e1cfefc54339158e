/*
 * Stores a sent message's content and type as plain strings, both null until set.
 */
namespace EVTARIX.MyClass
{
    public class SentRecordClass
    {
        private string content;

        public string Content
        {
            get { return content; }
            set { content = value; }
        }
        private string sl_type;

        public string SlType
        {
            get { return sl_type; }
            set { sl_type = value; }
        }
    }
}
