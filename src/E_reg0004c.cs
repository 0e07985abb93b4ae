/*
 * Has the same layout as E_reg0004a and E_reg0004b, keyed by grupo_0004c, plus two decimal
 * commission fields that start at zero.
 */
using System;
using System.Data.SqlClient;
using System.Web;

namespace WSV001
{
    public class  E_reg0004c
    {
       public string compania_0004c = "";
       public string grupo_0004c = "";		
	     public string descr_0004c = "";		
	     public string statu_0004c = "";
       /// <summary>
       /// Both commission fields can be set at once, and nothing here decides which one applies
       /// when both are non-zero.
       /// </summary>
       public decimal por_comi_0004c = 0;  //Porciento de comision de venta
       public decimal valor_comi_0004c = 0; // Unidad de comision de venta

       public string creado_por_0004c = "";
       public DateTime fecha_cre_0004c = new DateTime(1900, 01, 01);
	     public string modifi_por_0004c = "";
       public DateTime fecha_mod_0004c = new DateTime(1900, 01, 01);

    }
}
