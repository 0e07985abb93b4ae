using System.Web;

namespace WSV001
{
    /// <summary>
    /// Common request header sent by the mobile client: the command, the device serial, credentials
    /// and company, with the payload carried as the encrypted string in s_data.
    /// </summary>
    public class E_Base
    {
       public string cmd = "";       // insert_tem
       public string tipo= "";       // Base
       public string serial = "";    // propio del movil o telefono movil
       public string usuario= "";    // usuario
       public string password = "";  // password
       public string compania = "";  // compania
       public string vendedor = "";  // comentario del vendedor a supervisor
       public string s_data = "";    // la EM_RG encryptada
    }

    /// <summary>
    /// Reply envelope; respuesta holds the result and descr_respu the text shown with it.
    /// </summary>
    public class E_Respuesta
    {
       public string respuesta = "";
       public string descr_respu = "";
    }
}
