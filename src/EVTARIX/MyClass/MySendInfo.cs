/*
 * Holds a list of untyped objects that starts empty; the setter replaces it outright and may store
 * null.
 */
using System;
using System.Collections.Generic;

#pragma warning disable 169
#pragma warning disable 1591

namespace EVTARIX.MyClass
{

    public class MySendInfo
    {
        private List<Object> sendListData = new List<Object>();

        public List<Object> SendListData
        {
            get { return sendListData;}
            set {sendListData = value; }
        }
    }
}
