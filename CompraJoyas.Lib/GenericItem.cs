/*
 * Pairs an integer value with a description for list entries; the constructor leaves Code null
 * until it is set.
 */
using System;

namespace CompraJoyas
{
    public class GenericItem 
    {
        public Int32 Value
        { get; set; }
        public String Description
        { get; set; }
        public string Code { get; set; }

        public GenericItem(Int32 value, String description)
        {
            this.Value = value;
            this.Description = description;
        }

    }
}
