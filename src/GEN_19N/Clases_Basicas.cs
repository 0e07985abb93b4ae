/*
 * Plain data holders with preset defaults: a time split into hours, minutes and seconds, database
 * connection settings, a numbered week with start and end dates, and coordinate pairs grouped into
 * point sets and an indexed distance. None has methods, so callers read and write the public
 * fields directly.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Security.Cryptography;
using Newtonsoft.Json;
using System.Data.SqlClient;

public class ty_EHora_L
{
    public int Hora = 0;
    public int Min = 0;
    public int Seg = 0;    
}


public class Sdb_disponible_C
{
    public string compania = "", descripcion = "", s_server = "", s_db_name = "";
    public string s_fecha_graba = "m", s_fecha_lee = "m";
    public string s_TipoConnection = "O", TipoQuery = "O", UProcAlmacenados="";
    public long IConnectionTimeout = 15, IDBCommandTimeout = 30, ICmdCommandTimeout = 30;

    public string SInsert = "insert", SDuplicate = "duplicate";
    public string Stransaction = "Transaction", SDeadLocked = "DeadLock";
    public int TimpoMaxAnularRecarga = 600;

}
public class E_Semana
{
    public int Num = 0;
    /// <summary>
    /// Both dates start at 1 January 1900, so an unfilled week carries that date.
    /// </summary>
    public DateTime Fecha_Ini = new DateTime(1900, 1, 1);
    public DateTime Fecha_Fin = new DateTime(1900, 1, 1);

}
namespace GEN_19N
{
    public class E_LacLon
    {
        public decimal Lt = 0;
        public decimal Lg = 0;
    }
    public class E_CPuntos
    {
        public string conductor = "";
        /// <summary>
        /// Holds exactly three slots, each null until assigned.
        /// </summary>
        public E_LacLon[] ATraslado = new E_LacLon[3];
        public List<E_LacLon> LPolygon = new List<E_LacLon>();
        public List<E_LacLon> LPerimetro = new List<E_LacLon>();
        
    }
    public class E_Distacia
    {
        /// <summary>
        /// Starts at -1, which is outside every valid list position.
        /// </summary>
        public int index = -1;
        public decimal distancia = 0;
    }
}
