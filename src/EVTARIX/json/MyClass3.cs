using EVTARIX.MyClass;

namespace EVTARIX.json.MyClass3
{
    public class MyInfoClass
    {
        public class SendInfoClass
        {
            public Ali_New_Convert AliConvert;

            public Myclass2.DataInfo Di;

            public int Type;
        }
    }
}
