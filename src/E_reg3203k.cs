using System;

namespace WSV001
{
    public class E_reg3203k
    {
        /// <summary>
        /// Attached payment document for an order line.
        /// </summary>
        public string compania_3203k = "";                                                              //Char[19] Compania
        public string sec_ped_3203k = "";                                                               //Char[19] Consecutivo
        public string doc_ped_3203k = "";                                                               //Char[11] Numero de documento
        public Int32 n_linea_3203k = 0;                                                                 //Int32    Numero de linea
        public string tipo_doc_3203k = "";                                                              //Char[3]  Tipo documento
        /// <summary>
        /// Holds 21 characters, wider than the 11 used by internal document numbers.
        /// </summary>
        public string doc_num_3203k = "";                                                               //Char[21] Numero de documento
        public decimal valor_3203k = 0;                                                                 //decimal  Valor del documento
        public string descr_3203k = "";                                                                 //Char[60] Descripcion
        /// <summary>
        /// Defaults to 1900-01-01 when the date is not set.
        /// </summary>
        public DateTime fecha_3203k = new DateTime(1900, 1, 1);                                         //date     Fecha
        /// <summary>
        /// These two flags are Char[1] here, but Char[2] in the matching 2009k record.
        /// </summary>
        public string auditada_3203k = "";                                                              //Char[1]  Auditada por Contabilidad
        public string depositada_3203k = "";                                                            //Char[1]  Deposito en Banco
    }
}
