namespace EVTARIX.MyClass
{
    public delegate void SetLog_(string str);
}
