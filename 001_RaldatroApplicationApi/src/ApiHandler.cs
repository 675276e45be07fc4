using System.IO;
using System.Text;
using System.Web;
using Raldatro.Application.Api.FormatOutput;
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.GpsModel.Responses;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// The class the web server calls (registered in Web.config): reads <c>method</c>, takes its
    /// handler from <see cref="ApiServersMapping"/>, hands it every query and form value and every
    /// posted file, and writes what the handler outputs.
    /// </summary>
    public class ApiHandler : IHttpHandler
    {
        // Creating the mapping runs its static constructor, which registers every method.
        static readonly ApiServers Servers = new ApiServersMapping();

        public bool IsReusable { get { return true; } }

        public void ProcessRequest(HttpContext context)
        {
            var request = context.Request;
            var response = new DataSimpleFactory();
            var method = request["method"];
            IHandleResponse handle;
            if (string.IsNullOrEmpty(method) || !Servers.TryGetValue(method, out handle))
            {
                Write(context, response.Fail(method, (int)ApiErrEnum.Error500).ToJson());
                return;
            }
            foreach (var values in new[] { request.QueryString, request.Form })
            {
                foreach (string key in values)
                {
                    if (key != null) handle.AddParameter(key, values[key]);
                }
            }
            foreach (string name in request.Files)
            {
                var file = request.Files[name];
                using (var data = new MemoryStream())
                {
                    file.InputStream.CopyTo(data);
                    handle.AddParamFileData(name, new ParametFileData { FileName = file.FileName, FileData = data.ToArray() });
                }
            }
            handle.SetResponse(response);
            Write(context, handle.Output());
        }

        static void Write(HttpContext context, object result)
        {
            var file = result as OutpuFile;
            if (file != null)
            {
                context.Response.ContentType = file.ContentType;
                context.Response.AddHeader("Content-Disposition", "attachment; filename=" + HttpUtility.UrlPathEncode(file.FileName));
                context.Response.BinaryWrite(file.FileData ?? new byte[0]);
                return;
            }
            context.Response.ContentType = "application/json";
            context.Response.ContentEncoding = Encoding.UTF8;
            if (result != null) context.Response.Write(result.ToString());
        }
    }
}
