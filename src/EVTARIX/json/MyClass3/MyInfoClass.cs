using EVTARIX.MyClass;

namespace EVTARIX.json.MyClass3
{
    public class MyInfoClass
    {
        public class SendInfoClass
        {
            public Ali_New_Convert AliConvert;

            public GroupGoodsClass.DataInfo Di;

            public int Type;
        }
    }
}
