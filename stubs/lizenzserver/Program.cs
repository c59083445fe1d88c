// Platzhalter für den Lizenz- und Preisanfrage-Server von Gekko3D (nicht der echte Server):
// beantwortet jede Anfrage mit einer Ablehnung: die Anforderung eines Freischaltcodes (php/f.php) mit "false",
// alles andere (z.B. das Hochladen einer Preisanfrage) mit 403.
// Start: mono lizenzserver.exe [http://127.0.0.1:8090/]  (die Adresse steht in gekko.xml unter <LizenzServer>)
using System;
using System.Net;
using System.Text;

namespace Lizenzserver
{
    class Program
    {
        static void Main(string[] args)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(args.Length > 0 ? args[0] : "http://127.0.0.1:8090/");
            listener.Start();
            Console.WriteLine("Lizenzserver (Platzhalter) lehnt alle Anfragen ab: " + string.Join(" ", listener.Prefixes));
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                Console.WriteLine(context.Request.HttpMethod + " " + context.Request.RawUrl + " -> abgelehnt");
                byte[] antwort = Encoding.UTF8.GetBytes("false");
                context.Response.StatusCode = context.Request.Url.AbsolutePath.EndsWith("/f.php") ? 200 : 403;
                context.Response.ContentLength64 = antwort.Length;
                context.Response.OutputStream.Write(antwort, 0, antwort.Length);
                context.Response.Close();
            }
        }
    }
}
