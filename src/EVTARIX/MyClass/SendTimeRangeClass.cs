/*
 * Holds one send time range: an Id, start and end as strings, and start and end as separate int
 * minute values. Nothing here keeps the string and int forms in step or checks that the start
 * comes before the end.
 */
namespace EVTARIX.MyClass
{
    public class SendTimeRangeClass
    {
        /// <summary>
        /// The int fields read 0 and the string fields read null until they are set.
        /// </summary>
        private int endMinute;
        private string endTime;
        private int id;
        private int startMinute;
        private string startTime;

        public int EndMinute
        {
            get
            {
                return this.endMinute;
            }
            set
            {
                this.endMinute = value;
            }
        }

        public string EndTime
        {
            get
            {
                return this.endTime;
            }
            set
            {
                this.endTime = value;
            }
        }

        public int Id
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }

        public int StartMinute
        {
            get
            {
                return this.startMinute;
            }
            set
            {
                this.startMinute = value;
            }
        }

        public string StartTime
        {
            get
            {
                return this.startTime;
            }
            set
            {
                this.startTime = value;
            }
        }
    }
}
