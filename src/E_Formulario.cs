/*
 * Groups form records with their visit photo and signature records under a shared base; every
 * member starts null.
 */
using System.Collections.Generic;

namespace WSV001
{
    /// <summary>
    /// Summary description for E_Formulario
    /// </summary>
    public class E_Formulario
    {
        public E_Base Base = null;
        public List<E_reg0603> Lreg0603 = null;
        public List<E_reg0603a> Lreg0603a = null;
        public List<E_reg0603x> Lreg0603x = null;
    }
}
