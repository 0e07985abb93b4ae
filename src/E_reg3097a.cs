/*
 * Holds one sec_sec line under a sec_pri, with an int count, a decimal value range and an int
 * number, all starting at zero.
 */
using System.Web;

namespace WSV001
{
	public class E_reg3097a
	{
		public string compania_3097a = "";
		public string sec_pri_3097a = "";
		public string sec_sec_3097a = "";
		public int cantidad_3097a = 0;
		public decimal valor_ini_3097a = 0;
		public decimal valor_fin_3097a = 0;
		public int numero_3097a = 0;

	}
}
