// Part of the stand-in server (see Program.cs): the web API that stands in for the SMS and mail gateways.
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace StandInServer
{
    /// <summary>
    /// OnMarkWinEVal/SendAllottedSMS and SendAllottedEmail: composes the allotment message from
    /// the posted valuator row and appends it, with the number or address, to the outbox file.
    /// </summary>
    static class WebApi
    {
        static readonly object outboxLock = new object();

        public static void Handle(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath;
            string channel = path.EndsWith("/OnMarkWinEVal/SendAllottedSMS") ? "SMS" : path.EndsWith("/OnMarkWinEVal/SendAllottedEmail") ? "Email" : null;
            if (channel == null || context.Request.HttpMethod != "POST")
            {
                context.Response.StatusCode = 404;
                context.Response.Close();
                return;
            }

            string body;
            using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }
            DataTable dtResult = new DataTable("result");
            dtResult.Columns.Add("Status", typeof(string));
            foreach (DataRow dr in JsonConvert.DeserializeObject<DataTable>(body).Rows)
            {
                string address = dr[channel == "SMS" ? "mvli_mobile_no" : "mvli_email_id"].ToString();
                if (address.Trim() == "")
                {
                    dtResult.Rows.Add("Error");
                    continue;
                }
                string message = string.Format("Dear {0}, you are allotted {1} for valuation from {2:dd-MM-yyyy}, {3} scripts per day.",
                    dr["mvli_name"], dr["msbi_subject_name"], Convert.ToDateTime(dr["mvsi_allot_date"]), dr["mvsi_max_per_day"]);
                lock (outboxLock)
                {
                    File.AppendAllText(ConfigurationManager.AppSettings["Outbox"], channel + "\t" + address + "\t" + message + Environment.NewLine);
                }
                dtResult.Rows.Add("Sent");
            }

            byte[] answer = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(dtResult));
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(answer, 0, answer.Length);
            context.Response.Close();
        }
    }
}
