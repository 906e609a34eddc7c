/*
 * Product line identity, given as a display name plus a flags enum value. Enum members carry
 * display text in Description attributes, and every nonzero member is a single bit except 0x0120,
 * which is the union of the 0x0100 and 0x0020 bits.
 */
using System.ComponentModel;
using System;

namespace Sage.PL.App.Interfaces
{
    public interface IProductLineInfo
    {
        /// <summary>
        /// Gets name of Product Line. 
        /// </summary>
        string ProductLineName { get; }

        SageProductLine ProductLine { get; }
    }

    [Flags]
    public enum SageProductLine
    {
        [Description("")]
        Unknown = 0x0,

        [Description("Symfonia ERP 2014.1")]
        SymfoniaERP2014 = 0x0004,
        [Description("Symfonia Start")]
        SymfoniaStart = 0x0010,
        [Description("Symfonia Start 2.0")]
        SymfoniaStart20 = 0x0020,
        [Description("Symfonia")]
        Symfonia = 0x0100,
        /// <summary>
        /// Because this value holds both bits, HasFlag checks for 0x0100 or for 0x0020 alone also
        /// succeed on it.
        /// </summary>
        [Description("Symfonia 2.0")]
        Symfonia20 = 0x0120,
        [Description("Symfonia Pro")]
        SymfoniaPro = 0x0400,
        [Description("Symfonia")]
        Sage50c = 0x0800,
        [Description("Symfonia ERP")]
        SymfoniaERP = 0x1000,
        [Description("Symfonia ERP Standard")]
        SymfoniaERPStandard = 0x4000,
        [Description("Symfonia ERP Extra")]
        SymfoniaERPExtra = 0x10000,
    }
}
