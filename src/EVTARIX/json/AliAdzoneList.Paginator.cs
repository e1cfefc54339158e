/*
 * Page-position numbers read from the paginator key, all int apart from the Slider array.
 * firstPage, lastPage, nextPage and previousPage are ints here, while Pagelist and AdzonesDO read
 * firstPage and lastPage as bool, so the same key names hold different JSON shapes in different
 * objects.
 */
using Newtonsoft.Json;

namespace EVTARIX.json
{


   public partial class AliAdzoneList
    {
        public class Paginator
        {
    
            /// <summary>
            /// Every int field reads 0 when its key is absent, and a JSON null fails the whole
            /// read. A 0 therefore cannot tell an absent value from a real zero.
            /// </summary>
            private int _beginIndex;
    
            private int _endIndex;
    
            private int _firstPage;
    
            private int _items;
    
            private int _itemsPerPage;
    
            /// <summary>
            /// Shares the lastPage key with the bool in Pagelist, so copying one into the other
            /// needs an explicit conversion, not an assignment.
            /// </summary>
            private int _lastPage;
    
            private int _length;
    
            private int _nextPage;
    
            private int _offset;
    
            private int _page;
    
            private int _pages;
    
            private int _previousPage;
    
            /// <summary>
            /// Stays null when slider is absent or null. Each element must be a whole number, or
            /// the read fails.
            /// </summary>
            private int[] _slider;
    
            [JsonProperty("beginIndex")]
            public int BeginIndex
            {
                get { return _beginIndex; }
                set { _beginIndex = value; }
            }
    
            [JsonProperty("endIndex")]
            public int EndIndex
            {
                get { return _endIndex; }
                set { _endIndex = value; }
            }
    
            [JsonProperty("firstPage")]
            public int FirstPage
            {
                get { return _firstPage; }
                set { _firstPage = value; }
            }
    
            [JsonProperty("items")]
            public int Items
            {
                get { return _items; }
                set { _items = value; }
            }
    
            [JsonProperty("itemsPerPage")]
            public int ItemsPerPage
            {
                get { return _itemsPerPage; }
                set { _itemsPerPage = value; }
            }
    
            [JsonProperty("lastPage")]
            public int LastPage
            {
                get { return _lastPage; }
                set { _lastPage = value; }
            }
    
            [JsonProperty("length")]
            public int Length
            {
                get { return _length; }
                set { _length = value; }
            }
    
            [JsonProperty("nextPage")]
            public int NextPage
            {
                get { return _nextPage; }
                set { _nextPage = value; }
            }
    
            [JsonProperty("offset")]
            public int Offset
            {
                get { return _offset; }
                set { _offset = value; }
            }
    
            [JsonProperty("page")]
            public int Page
            {
                get { return _page; }
                set { _page = value; }
            }
    
            [JsonProperty("pages")]
            public int Pages
            {
                get { return _pages; }
                set { _pages = value; }
            }
    
            [JsonProperty("previousPage")]
            public int PreviousPage
            {
                get { return _previousPage; }
                set { _previousPage = value; }
            }
    
            /// <summary>
            /// Returns the same array instance the field holds, so changes a caller makes to its
            /// elements show up in later reads.
            /// </summary>
            [JsonProperty("slider")]
            public int[] Slider
            {
                get { return _slider; }
                set { _slider = value; }
            }
        }
    }
}
