/*
 * Field-only attribute holding a Mandatory flag and a PropertyName, with no behaviour of its own.
 */
using System;

namespace QopsModule
{
    [AttributeUsage(AttributeTargets.Field)]
    class PowershellParamsAttribute : Attribute
    {
        public bool Mandatory { get; set; }
        public string PropertyName { get; set; }

        public PowershellParamsAttribute() { }
    }
}
