/*
 * Pairs eight lists of 2009-series and 0602 records with the same ten string fields used by
 * E_Facturas and E_Inventario. The lists start null and the strings start empty.
 */
using System.Collections.Generic;

namespace WSV001
{
    public class E_RI
    {
        public List<E_reg2009> Lreg2009;
        public List<E_reg2009h> Lreg2009h;
        public List<E_reg2009a> Lreg2009a;
        public List<E_reg2009b> Lreg2009b;
        public List<E_reg2009c> Lreg2009c;
        public List<E_reg2009k> Lreg2009k;
        public List<E_reg2009kc> Lreg2009kc;
        public List<E_reg0602> Lreg0602;
        public string cmd = "";
        public string tipo = "";
        public string serial = "";
        public string usuario = "";
        public string password = "";
        public string compania = "";
        public string vendedor = "";
        public string s_data = "";
        public string respuesta = "";
        public string descr_respu = "";
    }
}
