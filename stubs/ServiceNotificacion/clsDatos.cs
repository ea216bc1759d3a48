// Stand-in for the company's notification web service: its data, read from the XML file that
// datos.xml shows (format described at its top) on every call, so edits show without a restart.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace ServiceNotificacion
{
    public class clsDatos
    {
        public class clsUsuario
        {
            public string Nombre;
            public string Clave;
        }

        /// <summary>
        /// The data file; set once at start.
        /// </summary>
        public static string Ruta;

        /// <summary>
        /// The instant the service started: a notification's date is this minus its "dias", so
        /// dates stay fixed while the service runs.
        /// </summary>
        public static DateTime Inicio = DateTime.Now;

        public List<clsUsuario> Usuarios;
        public List<typNotificacion> Notificaciones;

        public static clsDatos Leer()
        {
            XElement raiz = XDocument.Load(Ruta).Root;
            return new clsDatos
            {
                Usuarios = raiz.Elements("usuario").Select(u => new clsUsuario
                {
                    Nombre = (string)u.Attribute("nombre"),
                    Clave = (string)u.Attribute("clave")
                }).ToList(),
                Notificaciones = raiz.Elements("notificacion").Select(n => new typNotificacion
                {
                    IDTabla = (double)n.Attribute("IDTabla"),
                    FechaEMail = Inicio.AddDays(-(double)n.Attribute("dias")),
                    AppToken = (string)n.Attribute("topico"),
                    EmailAsunto = (string)n.Element("asunto"),
                    TextoEMail = Contenido(n.Element("cuerpo")),
                    EmailFormato = eFormato.HTML,
                    PermiteRespuesta = ((bool?)n.Attribute("permiteRespuesta") ?? false) ? CheckState.Checked : CheckState.Unchecked,
                    NumeroRespuesta = (string)n.Attribute("numeroRespuesta") ?? ""
                }).ToList()
            };
        }

        /// <summary>
        /// The body as written: the text of a CDATA section, or the HTML elements themselves.
        /// </summary>
        static string Contenido(XElement cuerpo)
        {
            if (cuerpo == null)
            {
                return "";
            }
            return string.Concat(cuerpo.Nodes().Select(x => x is XText texto ? texto.Value : x.ToString(SaveOptions.DisableFormatting))).Trim();
        }
    }
}
