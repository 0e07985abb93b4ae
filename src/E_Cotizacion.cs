/*
 * Groups a quotation as a shared base plus lists of header and line records, each carrying
 * compania, sec_cot and doc_cot fields.
 */
using System.Collections.Generic;

namespace WSV001
{
    /// <summary>
    /// Summary description for E_Cotizacion
    /// </summary>

    public class E_Cotizacion
    {
        /// <summary>
        /// Every member starts null, so readers must null-check before iterating.
        /// </summary>
        public E_Base Base = null;
        public List<E_reg3201> Lreg3201 = null;
        public List<E_reg3201a> Lreg3201a = null;
        public List<E_reg3201b> Lreg3201b = null;
        public List<E_reg3201c> Lreg3201c = null;
        public List<E_reg3201g> Lreg3201g = null;
        public List<E_reg3201h> Lreg3201h = null;
        public List<E_reg3201p> Lreg3201p = null;
    }
}
