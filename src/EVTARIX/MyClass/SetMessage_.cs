namespace EVTARIX.MyClass
{
    public delegate void SetMessage_(string str);
}
