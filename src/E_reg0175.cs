/*
 * Pairs a sec_sal sequence with a sec_cas sequence for a company, with status, usage, restart and
 * reuse strings, a comment and audit fields.
 */
using System;
using System.Web;

namespace WSV001
{
	public class E_reg0175
  {
    public string compania_0175 = "";
    public string sec_sal_0175 = "";
    public string sec_cas_0175 = "";
    public string statu_0175 = "";
    public string usa_por_0175 = "";
    public string re_inicia_0175 = "";
    public string re_usa_casos_0175 = "";
    public string comentario_0175 = "";

    public string creado_por_0175 = "";
    public DateTime fecha_cre_0175 = new DateTime(1900, 1, 1);
    public string modifi_por_0175 = "";
    public DateTime fecha_mod_0175 = new DateTime(1900, 1, 1);
  }
}
