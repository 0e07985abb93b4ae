/*
 * Holds one com_fis definition with classification strings, a status, an int max_len_0131 and a
 * decimal counter numero_0131, plus audit fields.
 */
using System;
using System.Web;

namespace WSV001
{
  public class E_reg0131
  {
    public string compania_0131 = "";
    public string com_fis_0131 = "";
    public string descr_0131 = "";
    public string empleado_0131 = "";
    public string clasifica_0131 = "";
    public string tipo_0131 = "";
    public string categoria_0131 = "";
    public string grupo_0131 = "";

    public string statu_0131 = "";
    /// <summary>
    /// Both fields start at zero, and the class enforces no relation between the counter and the
    /// length.
    /// </summary>
    public int max_len_0131 = 0;
    public decimal numero_0131 = 0;

    public string creado_por_0131 = "";
    public DateTime fecha_cre_0131 = new DateTime(1900, 1, 1);
    public string modifi_por_0131 = "";
    public DateTime fecha_mod_0131 = new DateTime(1900, 1, 1);

  }
}
