/*
 * impuesto_3001h is a string code here, unlike the decimal impuesto fields of E_reg3001e and
 * E_reg3023, and the numeric amount sits in valor_3001h. valor_por_3001h is a string, so any
 * branch on it compares text.
 */
using System;

namespace WSV001
{
    public class E_reg3001h
    {
        public string compania_3001h = "";
        public string impuesto_3001h = "";
        public string descr_3001h = "";
        public string grupo_3001h = "";
        public string moneda_3001h = "";
        public string statu_3001h = "";
        public string ante_desp_3001h = "";
        public string valor_por_3001h = "";
        public decimal valor_3001h = 0;
        public string creado_por_3001h = "";
        public DateTime fecha_cre_3001h = new DateTime(1900, 1, 1);
        public string modifi_por_3001h = "";
        public DateTime fecha_mod_3001h = new DateTime(1900, 1, 1);
    }
}
