/*
 * Holds one period row bounded by fecha_ini_0033 and fecha_fin_0033, with a status, a comment, a
 * currency and a decimal value.
 */
using System;
using System.Web;

namespace WSV001
{
  public class E_reg0033
  {
    public string compania_0033     = "";
    /// <summary>
    /// Both bounds default to 1900-01-01, and the class does not check that the start comes before
    /// the end.
    /// </summary>
    public DateTime fecha_ini_0033  = new DateTime(1900, 1, 1);
    public DateTime fecha_fin_0033  = new DateTime(1900, 1, 1);
    public string statu_0033        = "";
    public string comentario_0033   = "";
    public string moneda_0033       = "";
    public decimal valor_0033       = 0;

    public string creado_por_0033   = "";
    public DateTime fecha_cre_0033  = new DateTime(1900, 1, 1);
    public string modifi_por_0033   = "";
    public DateTime fecha_mod_0033  = new DateTime(1900, 1, 1);

  }
}
