/*
 * Holds one row that ties a proveedor to two secuencia codes, dev and nc, with status, comment and
 * audit fields. All its strings default to empty.
 */
using System;
using System.Web;

namespace WSV001
{
	public class E_reg0121
	{
		public string compania_0121 = "";
		public string secuencia_dev_0121 = "";
		public string secuencia_nc_0121 = "";
		public string proveedor_0121 = "";
		public string statu_0121 = "";
		public string comentario_0121 = "";
		public string creado_por_0121 = "";
		public DateTime fecha_cre_0121 = new DateTime(1900, 1, 1);
		public string modifi_por_0121 = "";
		public DateTime fecha_mod_0121 = new DateTime(1900, 1, 1);
	}
}
