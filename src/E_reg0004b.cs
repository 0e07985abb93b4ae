/*
 * Has the same layout as E_reg0004a, with tipo_0004b in place of the clasifica field. Strings
 * default to empty and dates to 1900-01-01.
 */
using System;
using System.Data.SqlClient;
using System.Web;

namespace WSV001
{
    public class  E_reg0004b
    {
       public string compania_0004b = "";
       public string tipo_0004b= "";		
	     public string descr_0004b = "";		
	     public string statu_0004b = "";		
	     public string creado_por_0004b = "";
       public DateTime fecha_cre_0004b = new DateTime(1900, 01, 01);
	     public string modifi_por_0004b = "";
       public DateTime fecha_mod_0004b = new DateTime(1900, 01, 01);

    }
}
