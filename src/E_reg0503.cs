/*
 * Holds one message with a date, a usuario, a tipo_msg, a dirigido_a value and text, plus audit
 * fields. Strings start empty and dates at 1900-01-01.
 */
using System;
using System.Web;

namespace WSV001
{
	public class E_reg0503
	{
    public string compania_0503 = "";
    public DateTime fecha_0503 = new DateTime(1900, 1, 1);
    public string usuario_0503 = "";
    public string tipo_msg_0503 = "";
    public string dirigido_a_0503 = "";
    public string descr_0503 = "";

    public string creado_por_0503 = "";
    public DateTime fecha_cre_0503 = new DateTime(1900, 1, 1);
    public string modifi_por_0503 = "";
    public DateTime fecha_mod_0503 = new DateTime(1900, 1, 1);
  }
}
