/*
 * Holds one tipo_doc row for a company, with classification, module, currency, status, account and
 * flag strings plus audit fields. Strings default to empty and dates to 1900-01-01.
 */
using System;
using System.Web;


namespace WSV001
{
  public class E_reg0013
  {
    public string compania_0013 = "";
    public string tipo_doc_0013 = "";
    public string descr_0013 = "";
    public string clasifica_0013 = "";
    public string tipo_0013 = "";
    public string grupo_0013 = "";
    public string modulo_0013 = "";
    public string moneda_0013 = "";
    public string statu_0013 = "";
    public string d_o_c_0013 = "";
    public string impuesto_0013 = "";
    public string cuenta_cnt_0013 = "";
    public string d_o_c_cnt_0013 = "";
    public string apli_cuadre_caja_0013 = "";
    public string apli_comi_0013 = "";
    public string apli_punto_0013 = "";

    /// <summary>
    /// moneda_adi_0013 is a second currency field, separate from moneda_0013, and it is also empty
    /// by default.
    /// </summary>
    public string moneda_adi_0013 = "";

    public string creado_por_0013 = "";
    public DateTime fecha_cre_0013 = new DateTime(1900, 1, 1);
    public string modifi_por_0013 = "";
    public DateTime fecha_mod_0013 = new DateTime(1900, 1, 1);
  }
}
