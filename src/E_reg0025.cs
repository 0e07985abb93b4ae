/*
 * Holds one rate row that links moneda_l_0025 and moneda_i_0025 on a date, together with an
 * employee. tasa_0025 is a decimal starting at 0, so an unset rate cannot be told from a zero
 * rate.
 */
using System;
using System.Web;

namespace WSV001
{
	public class E_reg0025
	{
		public string compania_0025 = "";
    public string moneda_l_0025 = "";
    public DateTime fecha_0025 = new DateTime(1900, 1, 1);
    public string empleado_0025 = "";
    public string moneda_i_0025 = "";
    public decimal tasa_0025 = 0; 

    public string creado_por_0025 = "";
    public DateTime fecha_cre_0025 = new DateTime(1900, 1, 1);
    public string modifi_por_0025 = "";
    public DateTime fecha_mod_0025 = new DateTime(1900, 1, 1);
  }
}
