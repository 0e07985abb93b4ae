/*
 * Receives a text frame through a single SOAP web method, checks that it is wrapped as "@...%",
 * strips that wrapper and passes the body to a new WWS_DB object. IniciaConection fills a header
 * record (cmd, tipo) and a response record from the body, and it may also set the two date fields.
 * The header then picks a handler: command "01" runs a Pasa_ method for incoming data, and "11"
 * runs a Lee_ method for requests, both chosen by tipo. Every handler gets the header and the
 * unwrapped body, and most read handlers also get both dates. An exception in a handler, or an
 * empty final result, is turned into an "01" reply built by Pasa_Respuesta_C.
 */
using System;
using System.Web.Services;
using WSV001;

namespace WSV001
{
    /// <summary>
    /// Descripción breve de Service
    /// </summary>
    [WebService(Namespace = "http://localhost/sys_TORVADEX/WEB_TORVADEX")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class WSVP : System.Web.Services.WebService
    {
        /// <summary>
        /// Passed by reference into IniciaConection, so whatever value that call leaves here is
        /// what the read handlers receive as their first date; before that call it holds whatever
        /// the instance already had, which is DateTime.MinValue on a fresh instance.
        /// </summary>
        public DateTime aa_Fecha_Ult;
        /// <summary>
        /// Set from the server date before IniciaConection, which receives it by reference and may
        /// replace it; the read handlers get the resulting value as their second date.
        /// </summary>
        public DateTime aa_Fecha_Temp;


        /// <summary>
        /// Exposed as a SOAP operation; the caller always gets a string back, either a handler's
        /// result or an error reply.
        /// </summary>
        [WebMethod]
        public string EnviarDoc(String ii_Entrada)
        {
            String ls_Retorno = "";
            String ls_Mensaje = "";
            // Trimming happens before the frame check, so surrounding spaces or line breaks do not
            // make an otherwise valid frame fail.
            String li_Comando = ii_Entrada.ToString().Trim();
            // The length test comes first so the index checks never run on an empty string; a
            // frame needs at least "@" and "%", and "@%" passes with an empty body.
            if (li_Comando.Length == 0 || li_Comando[0] != '@' || li_Comando[li_Comando.Length - 1] != '%')
            {
                // Rejected frames get this fixed reply directly, without creating the database
                // class.
                ls_Retorno = "@01#No Entiende Esta Trama%";
                Console.WriteLine(ls_Retorno);
                return ls_Retorno;
            }
            // Drops the first and last characters, so "@ab#cd%" becomes "ab#cd"; this same
            // unwrapped body is later passed to every handler.
            li_Comando = li_Comando.Substring(1, li_Comando.Length - 2);

            WWS_DB v_Coneccion_A_EmpressaDB = new WWS_DB();
            // Read before IniciaConection so that call starts from the current server date.
            aa_Fecha_Temp = v_Coneccion_A_EmpressaDB.Lee_Fecha_Servidor();


            E_Base v_Registro_EncabezadoMensaje = new E_Base();
            E_Respuesta v_Registro_DeRespuesta = new E_Respuesta();

            // IniciaConection returns a reply and fills both records; that reply stays in
            // ls_Retorno whenever no handler below replaces it. Exceptions thrown here are outside
            // the try, so they are not turned into an "01" reply.
            ls_Retorno = v_Coneccion_A_EmpressaDB.IniciaConection(li_Comando, ref aa_Fecha_Temp, ref aa_Fecha_Ult, ref v_Registro_EncabezadoMensaje, ref v_Registro_DeRespuesta);
            // Command "20" or response code "01" ends the request with IniciaConection's own
            // reply, so the empty "20" case below is never reached.
            if (v_Registro_EncabezadoMensaje.cmd == "20" || v_Registro_DeRespuesta.respuesta == "01")
                return ls_Retorno;
            try
            {
                // Only "01" and "11" run a handler; "02", "03" and any other command leave the
                // IniciaConection reply unchanged.
                switch (v_Registro_EncabezadoMensaje.cmd)//Envio De Informacion
                {
                    case "01":
                        // A tipo not listed here leaves ls_Retorno as IniciaConection set it, and
                        // the same holds for the request switch below.
                        switch (v_Registro_EncabezadoMensaje.tipo)
                        {
                            case "UFED":
                                ls_Retorno = v_Coneccion_A_EmpressaDB.UpdateFechaEntDoc(v_Registro_EncabezadoMensaje, li_Comando);
                                break;
                            case "FOR":
                                ls_Retorno = v_Coneccion_A_EmpressaDB.Pasa_Formulario(v_Registro_EncabezadoMensaje, li_Comando);
                                break;
                            case "PED":
                                ls_Retorno = v_Coneccion_A_EmpressaDB.Pasa_Pedido(v_Registro_EncabezadoMensaje, li_Comando);
                                break;
                            case "FAC":
                                ls_Retorno = v_Coneccion_A_EmpressaDB.Pasa_Factura(v_Registro_EncabezadoMensaje, li_Comando);
                                break;
                            case "RI":
                                ls_Retorno = v_Coneccion_A_EmpressaDB.Pasa_RI(v_Registro_EncabezadoMensaje, li_Comando);
                                break;
                            case "DEV":
                                ls_Retorno = v_Coneccion_A_EmpressaDB.Pasa_DEV(v_Registro_EncabezadoMensaje, li_Comando);
                                break;
                            case "GEO":
                                ls_Retorno = v_Coneccion_A_EmpressaDB.Pasa_Geo(v_Registro_EncabezadoMensaje, li_Comando);
                                break;
                            case "EF":
                                ls_Retorno = v_Coneccion_A_EmpressaDB.Pasa_EF(v_Registro_EncabezadoMensaje, li_Comando);
                                break;
                            case "RG":
                                ls_Retorno = v_Coneccion_A_EmpressaDB.Pasa_RG(v_Registro_EncabezadoMensaje, li_Comando);
                                break;
                            case "EM":
                                ls_Retorno = v_Coneccion_A_EmpressaDB.Pasa_EM(v_Registro_EncabezadoMensaje, li_Comando);
                                break;
                            case "DES":
                                ls_Retorno = v_Coneccion_A_EmpressaDB.Pasa_DES(v_Registro_EncabezadoMensaje, li_Comando);
                                break;
                            case "INV":
                                ls_Retorno = v_Coneccion_A_EmpressaDB.Pasa_INV(v_Registro_EncabezadoMensaje, li_Comando);
                                break;
                            case "DEB":
                                ls_Retorno = v_Coneccion_A_EmpressaDB.Pasa_DEB(v_Registro_EncabezadoMensaje, li_Comando);
                                break;
                            case "COT":
                                ls_Retorno = v_Coneccion_A_EmpressaDB.Pasa_Cotizacion(v_Registro_EncabezadoMensaje, li_Comando);
                                break;
                            case "VIS":
                                ls_Retorno = v_Coneccion_A_EmpressaDB.Pasa_Visita_Cli(v_Registro_EncabezadoMensaje, li_Comando);
                                break;
                            case "DIC":
                                ls_Retorno = v_Coneccion_A_EmpressaDB.Pasa_Direcciones(v_Registro_EncabezadoMensaje, li_Comando);
                                break;
                            case "CDV":
                                ls_Retorno = v_Coneccion_A_EmpressaDB.Pasa_Cuadre_Ven(v_Registro_EncabezadoMensaje, li_Comando);
                                break;
                        }
                        break;
                    case "11"://Pedir Informacion

                        switch (v_Registro_EncabezadoMensaje.tipo)
                        {
                            case "PC":
                                // Unlike the other read handlers, this one gets a server date read
                                // at this moment instead of the two stored dates.
                                ls_Retorno = v_Coneccion_A_EmpressaDB.Lee_PC(v_Registro_EncabezadoMensaje, li_Comando, v_Coneccion_A_EmpressaDB.Lee_Fecha_Servidor());
                                break;
                            case "LED":
                                // This read handler takes neither stored date, only the header and
                                // the body.
                                ls_Retorno = v_Coneccion_A_EmpressaDB.Lee_FechaEntDoc(v_Registro_EncabezadoMensaje, li_Comando);
                                break;
                            case "PED":
                                // From here on each read handler receives aa_Fecha_Ult first and
                                // aa_Fecha_Temp second, in that order.
                                ls_Retorno = v_Coneccion_A_EmpressaDB.Lee_PED(v_Registro_EncabezadoMensaje, li_Comando, aa_Fecha_Ult, aa_Fecha_Temp);
                                break;
                            case "PPM":
                                ls_Retorno = v_Coneccion_A_EmpressaDB.Lee_Pais_Prov_Mun(v_Registro_EncabezadoMensaje, li_Comando, aa_Fecha_Ult, aa_Fecha_Temp);
                                break;
                            case "RG":
                                ls_Retorno = v_Coneccion_A_EmpressaDB.Lee_RG(v_Registro_EncabezadoMensaje, li_Comando, aa_Fecha_Ult, aa_Fecha_Temp);
                                break;
                            case "SEC":
                                ls_Retorno = v_Coneccion_A_EmpressaDB.Lee_Secuencia(v_Registro_EncabezadoMensaje, li_Comando, aa_Fecha_Ult, aa_Fecha_Temp);
                                break;
                            case "DEB":
                                ls_Retorno = v_Coneccion_A_EmpressaDB.Lee_DEB(v_Registro_EncabezadoMensaje, li_Comando, aa_Fecha_Ult, aa_Fecha_Temp);
                                break;
                            case "FAC":
                                ls_Retorno = v_Coneccion_A_EmpressaDB.Lee_Facturas(v_Registro_EncabezadoMensaje, li_Comando, aa_Fecha_Ult, aa_Fecha_Temp);
                                break;
                            case "REC":
                                ls_Retorno = v_Coneccion_A_EmpressaDB.Lee_RI(v_Registro_EncabezadoMensaje, li_Comando, aa_Fecha_Ult, aa_Fecha_Temp);
                                break;
                            case "DEV":
                                ls_Retorno = v_Coneccion_A_EmpressaDB.Lee_DEV(v_Registro_EncabezadoMensaje, li_Comando, aa_Fecha_Ult, aa_Fecha_Temp);
                                break;
                            case "DES":
                                ls_Retorno = v_Coneccion_A_EmpressaDB.Lee_DES(v_Registro_EncabezadoMensaje, li_Comando, aa_Fecha_Ult, aa_Fecha_Temp);
                                break;
                            case "CLI":
                                ls_Retorno = v_Coneccion_A_EmpressaDB.Lee_Cliente_Vendedor(v_Registro_EncabezadoMensaje, li_Comando, aa_Fecha_Ult, aa_Fecha_Temp);
                                break;
                            case "DCV":
                                ls_Retorno = v_Coneccion_A_EmpressaDB.Lee_Direcciones(v_Registro_EncabezadoMensaje, li_Comando, aa_Fecha_Ult, aa_Fecha_Temp);
                                break;
                            case "INV":
                                ls_Retorno = v_Coneccion_A_EmpressaDB.Lee_inv_3017(v_Registro_EncabezadoMensaje, li_Comando, aa_Fecha_Ult, aa_Fecha_Temp);
                                break;
                            case "PDV":
                                ls_Retorno = v_Coneccion_A_EmpressaDB.Lee_Precio_Venta(v_Registro_EncabezadoMensaje, li_Comando, aa_Fecha_Ult, aa_Fecha_Temp);
                                break;
                            case "ART":
                                ls_Retorno = v_Coneccion_A_EmpressaDB.Lee_Articulo(v_Registro_EncabezadoMensaje, li_Comando, aa_Fecha_Ult, aa_Fecha_Temp);
                                break;
                            case "VEH":
                                ls_Retorno = v_Coneccion_A_EmpressaDB.Lee_Vehiculos(v_Registro_EncabezadoMensaje, li_Comando, aa_Fecha_Ult, aa_Fecha_Temp);
                                break;
                            case "RAR":
                                ls_Retorno = v_Coneccion_A_EmpressaDB.Lee_Art_Record(v_Registro_EncabezadoMensaje, li_Comando, aa_Fecha_Ult, aa_Fecha_Temp);
                                break;
                            case "VEN":
                                ls_Retorno = v_Coneccion_A_EmpressaDB.Lee_Vendedores(v_Registro_EncabezadoMensaje, li_Comando, aa_Fecha_Ult, aa_Fecha_Temp);
                                break;
                            case "UND":
                                ls_Retorno = v_Coneccion_A_EmpressaDB.Lee_Unidad_Articulo(v_Registro_EncabezadoMensaje, li_Comando, aa_Fecha_Ult, aa_Fecha_Temp);
                                break;
                        }
                        break;
                    case "20":
                        break;
                    case "03":
                        break;
                    case "02":
                        break;
                    default:
                        break;

                }
            }
            catch (Exception ex)
            {
                // A fresh WWS_DB builds the error reply; Pasa_Respuesta_C writes it into
                // ls_Mensaje through the reference, with code "01" and the exception message as
                // its text.
                WWS_DB v_MyConeccion = new WWS_DB();
                v_MyConeccion.Pasa_Respuesta_C("01", ex.Message, ref ls_Mensaje);

                return ls_Mensaje;
            }

            // An empty result, whether from IniciaConection with no matching handler or from a
            // handler itself, gets code "01" and the same message as a bad frame, but built
            // through Pasa_Respuesta_C rather than the literal reply used above.
            if (ls_Retorno == "")
            {
                WWS_DB v_MyConeccion = new WWS_DB();
                v_MyConeccion.Pasa_Respuesta_C("01", "No Entiende Esta Trama", ref ls_Mensaje);

                return ls_Mensaje;
            }

            // Successful replies are written to the console, just as the rejected-frame reply is.
            Console.WriteLine(ls_Retorno);
            return ls_Retorno;
        }

        public string aa_MyMSG = "";
        public bool if_QuePaso = false;
    }
}
