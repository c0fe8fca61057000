/*
 * Carries one setting for display: its label, the currently selected index and the names of all
 * choices in index order.
 */
using System;


namespace GenericUILib
{
    public class LoadOptions
    {
        public String Name { get;}
        public int LastIndex {get;}
        public String[] optionNames { get; private set; }
        public LoadOptions(string name, int lastIndex, string[] optionNames)
        {
            this.Name = name;
            this.LastIndex = lastIndex;
            this.optionNames = optionNames;
        }
    }
}
