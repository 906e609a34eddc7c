/*
 * Groups product-line enum values. Each predicate tests membership in a fixed set, the combined
 * one ORs two smaller sets, and the description lookup gives every member of one group the same
 * shared text.
 */
using Symfonia.Common.Defs;

namespace Sage.PL.App.Interfaces
{
    public static class SageProductLineExtensions
    {
        public static bool IsSymfonia(this SageProductLine prodLine)
        {
            return
                prodLine == SageProductLine.Symfonia
                ||
                prodLine == SageProductLine.Symfonia20
                ;
        }

        public static bool IsStart(this SageProductLine prodLine)
        {
            return
                prodLine == SageProductLine.SymfoniaStart
                ||
                prodLine == SageProductLine.SymfoniaStart20
                ;
        }

        public static bool IsSymfoniaOrSymfoniaStart(this SageProductLine prodLine)
        {
            // True for any of the four members accepted by the two checks above.
            return
                prodLine.IsSymfonia()
                ||
                prodLine.IsStart()
                ;
        }

        public static bool IsSymfoniaERP(this SageProductLine prodLine)
        {
            switch (prodLine)
            {
                case SageProductLine.SymfoniaERP:
                case SageProductLine.SymfoniaERPStandard:
                case SageProductLine.SymfoniaERPExtra:
                    return true;
                default:
                    return false;
            }
        }
        public static string GetLineDescription(this SageProductLine e)
        {
            switch (e)
            {
                case SageProductLine.SymfoniaERP:
                case SageProductLine.SymfoniaERPStandard:
                case SageProductLine.SymfoniaERPExtra:
                    // Each of these three members returns the first member's description, so the
                    // group shows one name; all other members use their own.
                    return SageProductLine.SymfoniaERP.GetDescription();
                default:
                    return e.GetDescription();
            }


        }
    }
}
