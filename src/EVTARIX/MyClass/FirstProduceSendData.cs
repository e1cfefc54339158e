namespace EVTARIX.MyClass
{
    public enum FirstProduceSendData
    {
        NoAuth,
        SelGroupList,
        ExcludeGroupList,
        NoSendDesc
    }
}
