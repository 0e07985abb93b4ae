/*
 * Has the same fields as E_reg0025 with _0026 suffixes, so a rate row can be copied field by field
 * from one type to the other.
 */
using System;
using System.Web;

namespace WSV001
{
	public class E_reg0026
	{
		public string compania_0026 = "";
		public string moneda_l_0026 = "";
		public DateTime fecha_0026 = new DateTime(1900, 1, 1);
		public string empleado_0026 = "";
		public string moneda_i_0026 = "";
		public decimal tasa_0026 = 0;
		
		public string creado_por_0026 = "";
		public DateTime fecha_cre_0026 = new DateTime(1900, 1, 1);
		public string modifi_por_0026 = "";
		public DateTime fecha_mod_0026 = new DateTime(1900, 1, 1);
	}
}
