/*
 * Bundles an item name and Type, a list name and Type, and a reflection MethodInfo in one mutable
 * object with no logic of its own; all five start null, and whatever code fills them decides how
 * they relate.
 */
using System;

namespace Top.Api.Parser
{
    public class TopAttribute
    {
        private string itemName = null;

        public string ItemName
        {
            get { return itemName; }
            set { itemName = value; }
        }
        private Type itemType;

        public Type ItemType
        {
            get { return itemType; }
            set { itemType = value; }
        }

        private string listName = null;

        public string ListName
        {
            get { return listName; }
            set { listName = value; }
        }
        private Type listType;

        public Type ListType
        {
            get { return listType; }
            set { listType = value; }
        }

        private System.Reflection.MethodInfo method;

        public System.Reflection.MethodInfo Method
        {
            get { return method; }
            set { method = value; }
        }

    }
}
