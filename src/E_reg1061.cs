using System;
using System.Web;

namespace WSV001
{
  /// <summary>
  /// Order or delivery document header; the _ante fields point to the earlier document in the chain
  /// when encadenado is S.
  /// </summary>
  public class E_reg1061
  {
    public string compania_1061 = "";
    public string sec_rvm_1061 = "";
    public string doc_rvm_1061 = "";
    public DateTime fecha_1061 = new DateTime(1900, 1, 1);
    public string tipo_doc_1061 = ""; //C pedido,  M Remisiones M),  D devoluciones a ventas
    public string sec_rvm_ante_1061 = ""; //Documento encadenado
    public string doc_rvm_ante_1061 = ""; //Documento encadenado
    public DateTime fecha_ante_1061 = new DateTime(1900, 1, 1);
    public string empleado_1061 = "";
    public string statu_1061 = ""; //S Sin confirmar, C confirmado, M Mecanografico con numero (impreso)
    public string encadenado_1061 = ""; //S si, N No
    public string paso_cnt_1061 = ""; //S, si N No
    public string audito_1061 = ""; //S si, N No
    public string impreso_1061 = ""; //S si eso opcional
    public string com_fis_1061 = "";
    public string moneda_1061 = "";
    /// <summary>
    /// Exchange rate of the day, stored next to the currency so the amounts can be converted again
    /// later.
    /// </summary>
    public decimal tasa_1061 = 0; // Tasa Cambio del Dia
    public decimal valor_p_1061 = 0; // Precio que se cobra
    public decimal valor_n_1061 = 0; // Precio de Venta
    public decimal valor_r_1061 = 0; // Costo o Precio de Compra

    public string creado_por_1061 = "";
    public DateTime fecha_cre_1061 = new DateTime(1900, 1, 1);
    public string modifi_por_1061 = "";
    public DateTime fecha_mod_1061 = new DateTime(1900, 1, 1);
  }
  /// <summary>
  /// Detail row that ties the document to a debit document (sec_deb/doc_deb) and records a rate
  /// difference and an amount.
  /// </summary>
  public class E_reg1061a
  {
    public string compania_1061a = "";
    public string sec_rvm_1061a = "";
    public string doc_rvm_1061a = "";
    public string sec_deb_1061a = "";
    public string doc_deb_1061a = "";
    public decimal dif_tasa_1061a = 0;
    public decimal valor_1061a = 0;

  }
}
