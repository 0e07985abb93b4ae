/*
 * Bundles an order as header, line, tax, discount, description, comment, payment, commission,
 * charge, signature and client records with the common command and reply strings.
 */
using System.Collections.Generic;

namespace WSV001
{
    /// <summary>
    /// Summary description for E_Pedido
    /// </summary>
    public class E_Pedido
    {
        /// <summary>
        /// E_reg3203 also holds sec_cot and doc_cot, the consecutive and number of a quotation
        /// shaped like those in E_Cotizacion.
        /// </summary>
        public List<E_reg3203> Lreg3203 = null;
        public List<E_reg3203h> Lreg3203h = null;
        public List<E_reg3203a> Lreg3203a = null;
        public List<E_reg3203b> Lreg3203b = null;
        public List<E_reg3203c> Lreg3203c = null;
        public List<E_reg3203g> Lreg3203g = null;
        public List<E_reg3203k> Lreg3203k = null;
        public List<E_reg3203kc> Lreg3203kc = null;
        public List<E_reg3203p> Lreg3203p = null;
        /// <summary>
        /// Signature bytes live in firma_3204x and default to null.
        /// </summary>
        public List<E_reg3204x> Lreg3204x = null;
        public List<E_reg3203ss> Lreg3203ss = null;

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
