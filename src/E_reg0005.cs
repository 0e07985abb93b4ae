/*
 * Holds one sequence-definition row with names ending in _0005: many short string settings, a
 * decimal counter, an int copy count and audit fields. Defaults are empty strings, zero numbers
 * and 1900-01-01 dates, so an unfilled setting reads as empty, not as any particular choice.
 */
using System;
using System.Web;

namespace WSV001
{
  public class E_reg0005
  {
    public string compania_0005 = "";
    public string secuencia_0005 = "";
    public string descr_0005 = "";
    public string tipo_doc_0005 = "";
    public string almacen_0005 = "";
    public string clasifica_0005 = "";
    public string tipo_0005 = "";
    public string grupo_0005 = "";
    public string modulo_0005 = "";
    public string para_uso_de_0005 = "";
    public string t_precio_0005 = "";
    public string statu_0005 = "";
    public string fija_automa_0005 = "";
    public string apli_impuesto_0005 = "";
    public string deta_impuesto_0005 = "";
    public string contado_0005 = "";
    public string encadena_0005 = "";
    public string traspaso_0005 = "";
    public string cheque_pieza_0005 = "";
    public string cheque_sec_0005 = "";
    public string obligatorio_0005 = "";

    /// <summary>
    /// numero_0005 is a decimal rather than an int, so it can hold values beyond int range without
    /// overflow. It starts at 0.
    /// </summary>
    public decimal numero_0005 = 0;
    public string formato_impre_0005 = "";
    public string titulo_reporte_0005 = "";
    public string apli_cuadre_caja_0005 = "";
    public string exije_forma_pago_0005 = "";
    /// <summary>
    /// comando_0005 is a free string, and nothing in the class restricts its content.
    /// </summary>
    public string comando_0005 = "";
    public string no_extrae_imp_precio_0005 = "";
    public string exije_rnc_o_cedula_0005 = "";
    public int num_copias_0005 = 0;
    public string almacen_adi_0005 = "";
    public string puede_cambiar_prec_art_0005 = "";

    public string creado_por_0005 = "";
    public DateTime fecha_cre_0005 = new DateTime(1900, 1, 1);
    public string modifi_por_0005 = "";
    public DateTime fecha_mod_0005 = new DateTime(1900, 1, 1);
  }
}
