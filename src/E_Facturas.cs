/*
 * Holds seventeen lists of 3023 and 3024 record classes together with ten string fields that
 * repeat, name for name, the cmd-to-descr_respu fields of E_Inventario. The lists have no
 * initializer and stay null until assigned. Every string starts as an empty string, so an unset
 * value reads as empty, not null.
 */
using System.Collections.Generic;

namespace WSV001
{
    public class E_Facturas
    {
        public List<E_reg3023> Lreg3023;
        public List<E_reg3023h> Lreg3023h;
        public List<E_reg3023a> Lreg3023a;
        public List<E_reg3023b> Lreg3023b;
        public List<E_reg3023c> Lreg3023c;
        public List<E_reg3023d> Lreg3023d;
        public List<E_reg3023g> Lreg3023g;
        public List<E_reg3023i> Lreg3023i;
        public List<E_reg3023k> Lreg3023k;
        public List<E_reg3024d> Lreg3024d;
        public List<E_reg3024e> Lreg3024e;
        public List<E_reg3024f> Lreg3024f;
        public List<E_reg3024g> Lreg3024g;
        public List<E_reg3024h> Lreg3024h;
        public List<E_reg3024x> Lreg3024x;
        public List<E_reg3024z> Lreg3024z;
        public List<E_reg3023ss> Lreg3023ss;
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
